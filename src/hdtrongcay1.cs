/*
 * Sets the fourth child's text to a Vietnamese or English planting guide, depending on the system
 * language.
 */
using UnityEngine;
using UnityEngine.UI;

public class hdtrongcay1 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Child index 3 must hold a Text component. Every language other than Vietnamese gets
        // English.
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            transform.GetChild(3).GetComponent<Text>().text = "Bạn hãy nhấn vào ô đất và kéo hạt giống qua ô đất để trồng!";
        }
        else
        {
            transform.GetChild(3).GetComponent<Text>().text = "Click the lands and then drag the seed on lands to grow up";
        }
    }


  
}
