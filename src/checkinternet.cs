/*
 * Sets the first child's text to a Vietnamese or English message, depending on the system
 * language.
 */
using UnityEngine;
using UnityEngine.UI;

public class checkinternet : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Every language other than Vietnamese gets the English text.
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            transform.GetChild(0).GetComponent<Text>().text= "Kiểm tra kết nối internet của bạn!";
        }
        else
        {
            transform.GetChild(0).GetComponent<Text>().text = "Check internet connection!";
        }
    }

   
}
