/*
 * Writes a Vietnamese or English trading market unlock notice into the Text of the assigned
 * object, depending on the system language.
 */
using UnityEngine;
using UnityEngine.UI;
public class motradingmarket : MonoBehaviour
{
    /// <summary>
    /// Must carry a Text component.
    /// </summary>
    public GameObject Text;
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            Text.GetComponent<Text>().text = "Chợ giao dịch được mở ở cấp độ 3";
        }
        else
        {
            Text.GetComponent<Text>().text = "trading market is opened at level 3";
        }
    }

  
}
