/*
 * Writes a Vietnamese or English market unlock notice into the Text of the assigned txt object,
 * depending on the system language.
 */
using UnityEngine;
using UnityEngine.UI;
public class momarket : MonoBehaviour
{
    /// <summary>
    /// Must carry a Text component.
    /// </summary>
    public GameObject txt;
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            txt.GetComponent<Text>().text = "Chợ được mở ở cấp độ 3";
         
        }
        else
        {
            txt.GetComponent<Text>().text = "market is opened at level 3";
        }
    }

   
}
