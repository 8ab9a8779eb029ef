/*
 * Treats a short press-and-release on the order board as a tap. When "huydh" and "xechay" are both
 * 2, it opens the order dialog over the "nenden2" backdrop. Otherwise it shows a message in the
 * device's language. The message either says the truck has not returned or gives the seconds until
 * the next order, read from donhangNew.instance.timehuy.
 */
using UnityEngine;
using UnityEngine.UI;

public class donhang : MonoBehaviour
{

    public GameObject dialog;
    public Vector3 vt1;
    public Vector3 vt2;
    public Text thongbao;
    void OnMouseDown()
    {
        vt1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }
    public void OnMouseUp()
    {
        vt2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Press and release points are compared in world units, so with a pointer travel of 0.1
        // world units or more the release counts as a drag and nothing happens.
        if (Vector3.Distance(vt1, vt2) < 0.1)
        {
            if (PlayerPrefs.GetInt("huydh")==2)
            {
                if (PlayerPrefs.GetInt("xechay") == 2)
                {
                    // Camera panning stays off while the dialog is open.
                    TouchCamera.instance.cam = false;
                    // Scale 1 makes the backdrop and dialog visible; both are hidden by scaling
                    // rather than deactivation.
                    GameObject.Find("nenden2").transform.localScale = new Vector3(1, 1, 1);
                    dialog.transform.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    if (Application.systemLanguage == SystemLanguage.Vietnamese)
                    {
                        thongbao.text = "Xe của bạn chưa trở về";
                    }
                    else
                    {
                        thongbao.text = "Your truck does not comeback. Please wait...";
                    }
                    thongbao.gameObject.SetActive(true);
                }
            }
            else
            {
                if (Application.systemLanguage == SystemLanguage.Vietnamese)
                {
                    // Shows timehuy as it is at the moment of the tap; the text does not update
                    // afterwards.
                    thongbao.text = "Đơn hàng kế tiếp đến trong " + (donhangNew.instance.timehuy).ToString()+" giây";
                }
                else
                {
                    thongbao.text = "Next oder available in " + (donhangNew.instance.timehuy).ToString() + " sec";
                }
                thongbao.gameObject.SetActive(true);
            }
        }
    }
}
