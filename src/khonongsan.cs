/*
 * Picks Vietnamese or English sprites for the produce storage window's title image and its upgrade
 * button image, depending on the system language.
 */
using UnityEngine;
using UnityEngine.UI;
public class khonongsan : MonoBehaviour
{
    /// <summary>
    /// Title sprite for every language except Vietnamese.
    /// </summary>
    public Sprite titleeng;
    public Sprite titlevni;
    public Sprite upgrade;
    public Sprite nangcap;
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            // Child 0 holds the title image and child 4 holds the upgrade button image.
            transform.GetChild(0).GetComponent<Image>().sprite = titlevni;
            transform.GetChild(4).GetComponent<Image>().sprite = nangcap;
        }
        else
        {
            transform.GetChild(0).GetComponent<Image>().sprite = titleeng;
            transform.GetChild(4).GetComponent<Image>().sprite = upgrade;
        }
    }


    
}
