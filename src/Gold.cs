using UnityEngine;

/// <summary>
/// Diamonds and gold of the player, kept in PlayerPrefs under "tongkimcuong" and "tongvang".
/// </summary>
public class Gold : MonoBehaviour
{
    public static Gold instance;
    public int tongkimcuong;
    public int tongvang;
    void Awake()
    {
        instance = this;
        tongkimcuong = PlayerPrefs.GetInt("tongkimcuong");
        tongvang = PlayerPrefs.GetInt("tongvang");
    }
    public void giamkimcuong(int n)
    {
        tongkimcuong -= n;
        PlayerPrefs.SetInt("tongkimcuong", tongkimcuong);
    }
    public void tangvang(int n)
    {
        tongvang += n;
        PlayerPrefs.SetInt("tongvang", tongvang);
    }
}
