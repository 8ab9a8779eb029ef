/*
 * Sets the fourth child's text to a Vietnamese or English shop guide message, depending on the
 * system language.
 */
using UnityEngine;
using UnityEngine.UI;
public class muavatnuoi : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Child index 3 must hold a Text component. Every language other than Vietnamese gets
        // English.
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            transform.GetChild(3).GetComponent<Text>().text = "Bạn có thể mua vật nuôi và các nhà máy chế biến nông sản trong cửa hàng!";
        }
        else
        {
            transform.GetChild(3).GetComponent<Text>().text = "you can buy animals and factories in shop";
        }

    }


  
}
