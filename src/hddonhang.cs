using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Sets this Text to the word for "order" based on the system language.
/// </summary>
public class hddonhang : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            gameObject.GetComponent<Text>().text = "Đơn hàng";
        }
        else
        {
            gameObject.GetComponent<Text>().text = "Order";
        }

    }

 
}
