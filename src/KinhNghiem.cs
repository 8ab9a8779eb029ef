using UnityEngine;

/// <summary>
/// Experience, kept in PlayerPrefs "kinhnghiem". Crossing a level bound opens the level-up popup,
/// the reverse of dialogUplevel.tat().
/// </summary>
public class KinhNghiem : MonoBehaviour
{
    public static KinhNghiem instance;
    public GameObject dialogUplevel;
    // The lower edges of dialogUplevel's reward bands, so each level-up shows its band's rewards.
    int[] moccap = { 100, 550, 920, 1370, 1890, 2490, 3190, 4020 };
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
