/*
 * Sets the fourth child's text to a Vietnamese or English growing-time guide message, depending on
 * the system language.
 */
using UnityEngine;
using UnityEngine.UI;
public class trongcay2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Child index 3 must hold a Text component. Every language other than Vietnamese gets
        // English.
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            transform.GetChild(3).GetComponent<Text>().text = "Cây trồng sẽ cần thời gian để phát triển. Bạn có thể dùng kim cương để rút ngắn thời gian lại!";
        }
        else
        {
            transform.GetChild(3).GetComponent<Text>().text = "Seeds need time to grow. You can use diamonds to speed growing time!";
        }
    }


}
