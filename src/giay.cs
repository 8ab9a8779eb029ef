using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Localizes the minute and second labels. These are expected at child indexes 2 and 3.
/// </summary>
public class giay : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            transform.GetChild(2).gameObject.GetComponent<Text>().text = "phút";
            transform.GetChild(3).gameObject.GetComponent<Text>().text = "giây";
        }
        else
        {
            transform.GetChild(2).gameObject.GetComponent<Text>().text = "min";
            transform.GetChild(3).gameObject.GetComponent<Text>().text = "sec";
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
