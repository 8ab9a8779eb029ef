using UnityEngine;

/// <summary>
/// Experience, kept in PlayerPrefs "kinhnghiem". Crossing a level bound opens the level-up popup,
/// the reverse of dialogUplevel.tat().
/// </summary>
public class KinhNghiem : MonoBehaviour
{
    public static KinhNghiem instance;
    public GameObject dialogUplevel;
    // The upper bounds of dialogUplevel's experience bands.
    int[] moccap = { 100, 250, 550, 920, 1370, 1890, 2490, 3190, 4020, 5000 };
    void Awake()
    {
        instance = this;
    }
    public void tangexp(int n)
    {
        int cu = PlayerPrefs.GetInt("kinhnghiem");
        PlayerPrefs.SetInt("kinhnghiem", cu + n);
        foreach (int moc in moccap)
        {
            if (cu <= moc && cu + n > moc)
            {
                dialogUplevel.SetActive(true);
                GameObject.Find("nenden").transform.localScale = new Vector3(1, 1, 1);
                TouchCamera.instance.cam = false;
                break;
            }
        }
    }
}
