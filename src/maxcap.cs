/*
 * Sets the first child's text to a Vietnamese or English max level notice, depending on the system
 * language.
 */
using UnityEngine;
using UnityEngine.UI;
public class maxcap : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Any language other than Vietnamese falls to English.
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            transform.GetChild(0).GetComponent<Text>().text = "Đã max cấp!";
        }
        else
        {
            transform.GetChild(0).GetComponent<Text>().text = "maximized level";
        }
    }


}
