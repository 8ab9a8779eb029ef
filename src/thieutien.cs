/*
 * Sets the first child's text to a Vietnamese or English not-enough-gold message, depending on the
 * system language.
 */
using UnityEngine;
using UnityEngine.UI;
public class thieutien : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Every language other than Vietnamese gets English.
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            transform.GetChild(0).GetComponent<Text>().text = "Không đủ tiền!";
        }
        else
        {
            transform.GetChild(0).GetComponent<Text>().text = "not enough golds";
        }
    }

 
}
