using UnityEngine;

/// <summary>
/// Warehouse stock of duck feed and sugar, each kept in PlayerPrefs under its own name.
/// </summary>
public class managerWareHouse : MonoBehaviour
{
    public static managerWareHouse instance;
    public int foodduck;
    public int sugar;
    void Awake()
    {
        instance = this;
        foodduck = PlayerPrefs.GetInt("foodduck");
        sugar = PlayerPrefs.GetInt("sugar");
    }
    public void trufoodduck()
    {
        foodduck--;
        PlayerPrefs.SetInt("foodduck", foodduck);
    }
    public void giamduong()
    {
        sugar--;
        PlayerPrefs.SetInt("sugar", sugar);
    }
}
