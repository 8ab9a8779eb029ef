/*
 * Sets the first child's text to a Vietnamese or English success message, depending on the system
 * language.
 */
using UnityEngine;
using UnityEngine.UI;

public class gdthanhcong : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Every language other than Vietnamese gets the English text.
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            transform.GetChild(0).GetComponent<Text>().text = "Giao dịch thành công!";
        }
        else
        {
            transform.GetChild(0).GetComponent<Text>().text = "transaction succeeds!";
        }
    }
}
