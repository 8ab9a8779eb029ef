/*
 * Tints child 0 red while a layer-8 collider stays in this object's trigger and white again when
 * it leaves, exposing the overlap through check; the last instance started becomes instance.
 */
using UnityEngine;

public class Checktrungtree : MonoBehaviour
{
     public static Checktrungtree instance;
    public bool check;
    void Start()
    {
        check = false;
         instance = this;
    }

    void OnTriggerExit2D(Collider2D target)
    {if(target.gameObject.layer == 8){
         transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
        check = false;}
       
    }
    void OnTriggerStay2D(Collider2D target)
    {
        if(target.gameObject.layer == 8){
         transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color32(255, 120, 120, 255);
        check = true;}
    }
}
