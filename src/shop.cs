/*
 * Sets this object's Image to the Vietnamese or English shop sprite, depending on the system
 * language.
 */
using UnityEngine;
using UnityEngine.UI;
public class shop : MonoBehaviour
{
    public Sprite vni;
    /// <summary>
    /// Used for every language except Vietnamese.
    /// </summary>
    public Sprite eng;
    // Start is called before the first frame update
    void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            gameObject.GetComponent<Image>().sprite = vni;
        }
        else
        {
            gameObject.GetComponent<Image>().sprite = eng;
        }
    }

  
}
