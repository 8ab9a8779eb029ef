using UnityEngine;

/// <summary>
/// Draws this sprite one above its parent building; also set when it is added.
/// </summary>
public class setoderNongSan : MonoBehaviour
{
    void Awake()
    {
        set();
    }
    public void set()
    {
        GetComponent<SpriteRenderer>().sortingOrder = transform.parent.GetComponent<SpriteRenderer>().sortingOrder + 1;
    }
}
