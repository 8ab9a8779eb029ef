/*
 * Makes a placed building draggable on a grid and keeps its position in PlayerPrefs under keys
 * that end with its name. A press records the pointer, time and old position and adds a kinematic
 * Rigidbody2D so trigger callbacks run while moving. Holding for waitTime seconds lets a drag snap
 * and save the position. Overlap with layer 8 tints the sprite red and sets check. On release, an
 * overlapping building goes back to its old position. Otherwise sorting helpers run. Then the
 * rigidbody is removed and camera panning is turned back on.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class coSan : MonoBehaviour
{
/// <summary>
/// Position at press time, restored on release if the building overlaps layer 8.
/// </summary>
Vector2 vitriCu;
/// <summary>
/// True while touching a layer 8 collider, set by OnTriggerStay2D and cleared by OnTriggerExit2D.
/// </summary>
public bool check;
bool duocKeo;
bool checkeoNhaMay;
 public Vector3 vt1;
public Vector3 vt2;

    float downTime;
    /// <summary>
    /// Seconds the press must last before dragging moves the building.
    /// </summary>
    float waitTime = 1;
public bool kiemtradat;
   
  void Start()
    {
        checkeoNhaMay = true;
        check = false;
        duocKeo = true;
        // First run stores the scene position. Later runs load the saved x and y, with z forced to
        // 0.
        if(!PlayerPrefs.HasKey("batdau"+gameObject.name)){
            PlayerPrefs.SetInt("batdau"+gameObject.name,1);
            PlayerPrefs.SetFloat("x"+gameObject.name,transform.position.x);
            PlayerPrefs.SetFloat("y"+gameObject.name,transform.position.y); 
        }
        else {
            transform.position= new Vector3(PlayerPrefs.GetFloat("x"+gameObject.name),PlayerPrefs.GetFloat("y"+gameObject.name),0);
         }
    }

    void OnMouseDown(){
        if(!EventSystem.current.IsPointerOverGameObject()){
            vt1 =Input.mousePosition;
            if(EventSystem.current.IsPointerOverGameObject()){
          duocKeo = false;
      }       else {
          duocKeo = true;
      }
          
         downTime = Time.time;
        vitriCu = transform.position;

        // Trigger messages need a Rigidbody2D on one side, and kinematic keeps physics from moving
        // the building. OnMouseUp destroys it.
        gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;

        
    } else {
        // A press over UI disables moving for this gesture.
        duocKeo = false;
    }
    }
    void OnMouseDrag(){
        if(!EventSystem.current.IsPointerOverGameObject()){
               vt2 = Input.mousePosition;
        // Pointer movement under 1 screen unit leaves camera panning off. Any larger movement
        // turns it on, until the hold time passes.
        if(Mathf.Abs(Vector3.Distance(vt1,vt2)) < 1){
            TouchCamera.instance.cam = false;
        }
        else {
            TouchCamera.instance.cam = true;
        }

        // After a one second hold, panning is forced off so the drag moves the building instead of
        // the view.
        if(Time.time > (downTime+waitTime)&&duocKeo){
            TouchCamera.instance.cam = false;
            Vector2 targetPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                // Snaps down to a 0.9 by 0.52 grid. Example: x 2.0 gives 1.8, and y -0.6 gives
                // -1.04.
                Vector3 pos = new Vector3( Mathf.FloorToInt(targetPosition.x/0.9f)*0.9f, Mathf.FloorToInt(targetPosition.y/0.52f)*0.52f,0);
                transform.position = pos;
                // Each snapped step is saved at once, so the position survives even without a
                // release.
                PlayerPrefs.SetFloat("x"+gameObject.name,pos.x);
                PlayerPrefs.SetFloat("y"+gameObject.name,pos.y);
                
        }
        checkeoNhaMay = false;
            
        }
        
        
    }

    void OnMouseUp()
    {
      
        if(check) {
            GetComponent<SpriteRenderer>().color =new Color32(255, 255, 255, 255);
                // Returns to the press position and overwrites the saved coordinates written
                // during the drag.
                transform.position = vitriCu;
            PlayerPrefs.SetFloat("x"+gameObject.name,vitriCu.x);
                PlayerPrefs.SetFloat("y"+gameObject.name,vitriCu.y);
        }
        else{
            // On a valid drop, the sorting order is refreshed and the first child gets a
            // setoderNongSan component.
            GetComponent<setOder>().SetOrderGO();
        transform.GetChild(0).gameObject.AddComponent<setoderNongSan>();

      

        }
       check = false;
       TouchCamera.instance.cam = true;
        Destroy(gameObject.GetComponent<Rigidbody2D>());
    }
    private void OnTriggerExit2D(Collider2D target) {
        if(target.gameObject.layer == 8) {
            transform.GetComponent<SpriteRenderer>().color =new Color32(255, 255, 255, 255);
            
                check = false;
            
            
        }
    }
    private void OnTriggerStay2D(Collider2D target) {
        
        // Layer 8 colliders mark spots the building may not overlap. The red tint shows the
        // blocked drop.
        if(target.gameObject.layer == 8) {
            transform.GetComponent<SpriteRenderer>().color =new Color32(255, 120, 120, 255);
        check = true;}
    }
}
