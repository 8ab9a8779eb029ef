using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Generic localizer that shows the vni or the eng string set in the Inspector.
/// </summary>
public class translateLanguage : MonoBehaviour
{
    public string vni;
    public string eng;
    // Start is called before the first frame update
    void Start()
    {
        if(Application.systemLanguage == SystemLanguage.Vietnamese)
        {
            gameObject.GetComponent<Text>().text = vni;
        }
        else
        {
            gameObject.GetComponent<Text>().text = eng;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
