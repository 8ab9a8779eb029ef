using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets this Text to the word for "new" based on the system language.
/// </summary>
public class TuMoi : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if(Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            gameObject.GetComponent<Text>().text = "Mới";
         
        }
        else
        {
            gameObject.GetComponent<Text>().text = "New";
        }
    }

}
