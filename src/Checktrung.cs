/*
 * Lets the player press and, after a one-second hold, drag an object on a 0.25-unit grid. It tints
 * child 4 red while the object overlaps anything on layer 8, and if released there the object
 * snaps back to where the press began. Camera panning is off from press to release. A kinematic
 * Rigidbody2D exists only in that window, so the trigger callbacks fire during the drag.
 */
using UnityEngine;
using UnityEngine.UI;
public class Checktrung : MonoBehaviour
{
    public static Checktrung instance;
    public bool check;
    Vector2 vitriCu;
    bool duocKeo;
    bool checkeoNhaMay;
    float downTime;
    public bool kiemtradat;
    float waitTime = 1f;
    void Start()
    {
        instance = this;
        checkeoNhaMay = true;
        check = false;
        duocKeo = true;
    }

    void OnMouseDown()
    {
        if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
        {
            duocKeo = false;
        } else {
            duocKeo = true;
        }
        
        downTime = Time.time;
        vitriCu = transform.position;
        TouchCamera.instance.cam = false;
        // Unity raises 2D trigger callbacks only when a Rigidbody2D is involved; this body is
        // destroyed again in OnMouseUp.
        gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
    }
    void OnMouseDrag()
    {
        
        if((Time.time > downTime + waitTime) && duocKeo == true){
            TouchCamera.instance.cam =false;
        Vector2 targetPosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
        
        // Snaps down to the grid: x 1.37 gives floor(5.48)=5, so 1.25; x -0.1 gives
        // floor(-0.4)=-1, so -0.25.
        Vector3 pos = new Vector3(Mathf.FloorToInt(targetPosition.x/0.25f)*0.25f, Mathf.FloorToInt(targetPosition.y/0.25f)*0.25f , 0.0f);
        transform.position=pos;
        
           
        }
          checkeoNhaMay = false;
    }

    void OnMouseUp()
    {
        
        

        // check was last written by the trigger callbacks, so it reflects the overlap at the
        // moment of release.
        if (check == true)
        {

            transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
            transform.position = vitriCu;
        }
        check = false;
        TouchCamera.instance.cam = true;
        Destroy(gameObject.GetComponent<Rigidbody2D>());
    }
    void OnTriggerExit2D(Collider2D target)
    {
        if (target.gameObject.layer == 8)
        {
            transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
            check = false;
        }
    }
    void OnTriggerStay2D(Collider2D target)
    {
        if (target.gameObject.layer == 8)
        {
            transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color32(255, 120, 120, 255);
            check = true;
        }
    }
}
