using UnityEngine;

/// <summary>
/// Sorting order from height, so what stands lower draws in front; also set when it is added.
/// </summary>
public class setOder : MonoBehaviour
{
    void Awake()
    {
        SetOrderGO();
    }
    public void SetOrderGO()
    {
        GetComponent<SpriteRenderer>().sortingOrder = -(int)(transform.position.y * 100);
    }
}
