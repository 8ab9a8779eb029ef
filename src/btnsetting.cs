/*
 * Opens the settings dialog and the shared nenden backdrop by scaling both to one with camera
 * panning off; cancel scales both to zero and turns panning back on.
 */
using UnityEngine;

public class btnsetting : MonoBehaviour
{
    public GameObject dialogsetting;
    public void setting()
    {
        TouchCamera.instance.cam = false;
        dialogsetting.transform.localScale = new Vector3(1,1,1);
        GameObject.Find("nenden").transform.localScale = new Vector3(1,1,1);
        Sound.instance.clickbtn();
    }
    public void cancel()
    {
        TouchCamera.instance.cam = true;
        Sound.instance.clickbtn();
        dialogsetting.transform.localScale = new Vector3(0,0,0);
        GameObject.Find("nenden").transform.localScale =  Vector3.zero;
    }
}
