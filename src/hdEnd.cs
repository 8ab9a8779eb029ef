/*
 * Sets the fourth child's text to a Vietnamese or English guide message, depending on the system
 * language.
 */
using UnityEngine;
using UnityEngine.UI;

public class hdEnd : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Child index 3 must be the Text holder. Every language other than Vietnamese gets
        // English.
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            transform.GetChild(3).GetComponent<Text>().text = "Hãy cùng tôi xây dựng một nông trại thật lớn nhé!";
        }
        else
        {
            transform.GetChild(3).GetComponent<Text>().text = "let's to build a big lucky farm!";
        }

    }

}
