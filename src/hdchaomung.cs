/*
 * Sets the fourth child's text to a Vietnamese or English welcome guide line, depending on the
 * system language.
 */
using UnityEngine;
using UnityEngine.UI;

public class hdchaomung : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
       
        
        // Child index 3 must hold a Text component. Every language other than Vietnamese falls to
        // the English line.
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
            {
                transform.GetChild(3).GetComponent<Text>().text = "Xin chào! Tôi là Natasha, chủ trang trại, tôi sẽ hướng dẫn bạn  xây dựng và phát triển một trang trại mới!";
            }
            else
            {
                transform.GetChild(3).GetComponent<Text>().text = "Hello! I'm Natasha, farm owner, I will guide you to build and develop a new farm";
            }
        
    }
 
}
