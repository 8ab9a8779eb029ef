/*
 * Holds the five growth-stage sprite arrays, indexed by tree id, for cayLauNam to read through
 * instance.
 */
using UnityEngine;

public class mangCayLauNam : MonoBehaviour
{
    public static mangCayLauNam instance;
    public Sprite[] cay1;
    public Sprite[] cay2;
    public Sprite[] cay3;
    public Sprite[] cay4;
    public Sprite[] cay5;
    public void Awake(){
        instance = this;
    }
    
}
