/*
 * Localizes the settings panel by setting the title sprite on child 0 and the music and sound
 * labels on children 7 and 8 to Vietnamese or English, depending on the system language.
 */
using UnityEngine;
using UnityEngine.UI;

public class setting : MonoBehaviour
{
    public Sprite settingvni;
    public Sprite settingeng;
    // Start is called before the first frame update
    void Start()
    {
        // Any language other than Vietnamese takes the English branch.
        if (Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            transform.GetChild(0).GetComponent<Image>().sprite = settingvni;
            transform.GetChild(7).GetComponent<Text>().text = "Nhạc";
            transform.GetChild(8).GetComponent<Text>().text = "Âm thanh";
        }
        else
        {
            transform.GetChild(0).GetComponent<Image>().sprite = settingeng;
            transform.GetChild(7).GetComponent<Text>().text = "Music";
            transform.GetChild(8).GetComponent<Text>().text = "Sound";
        }
    }

}
