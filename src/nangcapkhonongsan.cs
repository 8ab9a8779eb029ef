/*
 * Sets the first child's text to a Vietnamese or English produce storage upgrade question,
 * depending on the system language.
 */
using UnityEngine;
using UnityEngine.UI;
public class nangcapkhonongsan : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Child index 0 must hold a Text component. Every language other than Vietnamese gets
        // English.
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            transform.GetChild(0).GetComponent<Text>().text = "Bạn có muốn nâng cấp sức chứa của kho nông sản?";
        }
        else
        {
            transform.GetChild(0).GetComponent<Text>().text = "Do you want to upgrade the storage's capability?";
        }
    }


  
}
