using UnityEngine;

/// <summary>
/// Countdown of a building or an animal that one diamond ends, as ConVit.clickdiamond does.
/// </summary>
public class tangtoc : MonoBehaviour
{
    public int time;
    public void clickdiamond()
    {
        if (Gold.instance.tongkimcuong > 0 && time > 1)
        {
            time = 1;
            Gold.instance.giamkimcuong(1);
        }
    }
}
