/*
 * Shows a level-up dialog with a sprite chosen by the device's system language. Pressing it
 * reveals a number of reward images that depends on the experience value stored under
 * "kinhnghiem". Images are shown and hidden by setting their scale to one or zero rather than by
 * activating them. A press hides the dialog and shows nhanvat. tat hides nhanvat, all five images
 * and an object named "nenden", and re-enables camera panning.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class dialogUplevel : MonoBehaviour,IPointerDownHandler
{
    public GameObject nhanvat;
    public Image img1;
    public Image img2;
    public Image img3;
    public Image img4;
    public Image img5;
    public Sprite eng;
    public Sprite vni;
    void Start()
    {
        // Vietnamese selects the vni sprite and moves child 0 to child 2's position; any other
        // language uses eng and child 1's position.
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            gameObject.GetComponent<Image>().sprite = vni;
            transform.GetChild(0).transform.position = transform.GetChild(2).transform.position;
        }
        else
        {
            gameObject.GetComponent<Image>().sprite = eng;
            transform.GetChild(0).transform.position = transform.GetChild(1).transform.position;
        }
    }



    public void OnPointerDown(PointerEventData eventData)
    {
        // Each experience band shows a different number of reward icons; bounds are exclusive
        // below and inclusive above, so 550 falls in the first band and 551 in the second.
        if (PlayerPrefs.GetInt("kinhnghiem") <= 550 && PlayerPrefs.GetInt("kinhnghiem")>100)
        {
            // Images not scaled here keep their previous scale, so tat must run between presses to
            // clear earlier results.
            img1.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            img2.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            img3.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }
        if (PlayerPrefs.GetInt("kinhnghiem") <= 920 && PlayerPrefs.GetInt("kinhnghiem") > 550)
        {
            img1.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            img2.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            img3.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            img4.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }
        if (PlayerPrefs.GetInt("kinhnghiem") <= 1370 && PlayerPrefs.GetInt("kinhnghiem") > 920)
        {
            img1.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }

        if (PlayerPrefs.GetInt("kinhnghiem") <= 1890 && PlayerPrefs.GetInt("kinhnghiem") > 1370)
        {
            img1.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            img2.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            img3.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            img4.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            img5.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }

        if (PlayerPrefs.GetInt("kinhnghiem") <= 2490 && PlayerPrefs.GetInt("kinhnghiem") > 1890)
        {
            img1.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            img2.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }
        if (PlayerPrefs.GetInt("kinhnghiem") <= 3190 && PlayerPrefs.GetInt("kinhnghiem") > 2490)
        {
            img1.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            img2.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }
        if (PlayerPrefs.GetInt("kinhnghiem") <= 4020 && PlayerPrefs.GetInt("kinhnghiem") > 3190)
        {
            img1.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            img2.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }
        if (PlayerPrefs.GetInt("kinhnghiem") <= 5000 && PlayerPrefs.GetInt("kinhnghiem") > 4020)
        {
            img1.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }

        // Deactivating this object ends further pointer presses until it is activated again.
        gameObject.SetActive(false);
        nhanvat.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
    }
        public void tat()
    {
        TouchCamera.instance.cam = true;
        nhanvat.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
        // GameObject.Find returns null if no active object is named "nenden", which would throw
        // here.
        GameObject.Find("nenden").transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);

        img1.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
        img2.transform.localScale = new Vector3(0.0f, 0.0f,0.0f);
        img3.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
        img4.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
        img5.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
    }
}
