using System.Collections;
using UnityEngine;

/// <summary>
/// Countdown of a building or an animal that one diamond ends, as ConVit.clickdiamond does. Once a
/// second, while time is above 0, it goes down by one, as ConVit counts its meal.
/// </summary>
public class tangtoc : MonoBehaviour
{
    public int time;
    void Start()
    {
        StartCoroutine(demnguoc());
    }
    IEnumerator demnguoc()
    {
        yield return new WaitForSeconds(1);
        if (time > 0)
        {
            time--;
        }
        StartCoroutine(demnguoc());
    }
    public void clickdiamond()
    {
        if (Gold.instance.tongkimcuong > 0 && time > 1)
        {
            time = 1;
            Gold.instance.giamkimcuong(1);
        }
    }
}
