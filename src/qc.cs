/*
 * Sets this object's Image to the Vietnamese or English sprite, depending on the system language.
 */
using UnityEngine;
using UnityEngine.UI;

public class qc : MonoBehaviour
{
    // Start is called before the first frame update
    public Sprite eng;
    public Sprite vni;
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
