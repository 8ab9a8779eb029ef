/*
 * Sets this object's Text to a Vietnamese or English level-up message, depending on the system
 * language.
 */
using UnityEngine;
using UnityEngine.UI;
public class lencap : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Every language other than Vietnamese gets English.
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            gameObject.GetComponent<Text>().text ="Chúc mừng bạn lên cấp!";
        }
        else
        {
            gameObject.GetComponent<Text>().text="Congratulations, you’ve passed level";
        }
        
    }

}
