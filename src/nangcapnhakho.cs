/*
 * Localizes the warehouse upgrade dialog by setting the question text on child 0 and the button
 * sprite on child 7 to Vietnamese or English, depending on the system language.
 */
using UnityEngine;
using UnityEngine.UI;
public class nangcapnhakho : MonoBehaviour
{
    /// <summary>
    /// Button sprite used only when the system language is Vietnamese.
    /// </summary>
    public Sprite nangcap;
    /// <summary>
    /// Button sprite used for all other languages.
    /// </summary>
    public Sprite upgrade;
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            transform.GetChild(0).GetComponent<Text>().text = "Bạn có muốn nâng cấp sức chứa của nhà kho?";
            transform.GetChild(7).GetComponent<Image>().sprite = nangcap;
        }
        else
        {
            transform.GetChild(0).GetComponent<Text>().text = "Do you want to upgrade the warehouse's capability?";
            transform.GetChild(7).GetComponent<Image>().sprite = upgrade;
        }
    }

}
