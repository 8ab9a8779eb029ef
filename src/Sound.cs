using UnityEngine;

/// <summary>
/// Plays the button click through the AudioSource on the same object.
/// </summary>
public class Sound : MonoBehaviour
{
    public static Sound instance;
    void Awake()
    {
        instance = this;
    }
    public void clickbtn()
    {
        GetComponent<AudioSource>().Play();
    }
}
