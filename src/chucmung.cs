/*
 * Sets the first child's text to a Vietnamese or English message, depending on the system
 * language.
 */
using UnityEngine;
using UnityEngine.UI;

public class chucmung : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Every language other than Vietnamese falls to English.
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
           transform.GetChild(0).GetComponent<Text>().text ="Chúc mừng! Bạn nhận được:" ;
         
        }
        else
        {
            transform.GetChild(0).GetComponent<Text>().text = "Congratulation, you've got:";
        }
    }

 
}
