/*
 * Moves a building by press-and-hold dragging on a 0.9 by 0.52 world grid and writes each snapped
 * position to PlayerPrefs under keys built from i and j. The trigger callbacks track any layer-8
 * overlap through check and a red tint. On release, an overlap restores the pressed position and
 * its saved keys; otherwise setOder re-sorts the draw order. Camera panning stays off while the
 * pointer is still and after the one-second hold.
 */
using UnityEngine;
using UnityEngine.UI;
public class DiChuyenOb : MonoBehaviour
{
    Vector2 vitriCu;
    bool duocKeo;
    bool checkeoNhaMay;
    public Vector3 vt1;
    public Vector3 vt2;

    float downTime;
    public bool check;
    public bool kiemtradat;
    public int i;
    public int j;
    public int id;
    public bool kiemtra;
    float waitTime = 1f;
    void Start()
    {
        checkeoNhaMay = true;
        check = false;
        duocKeo = true;
    }

    void OnMouseDown()
    {
       // A press that starts over UI leaves duocKeo false, so the drag branch never moves the
       // building.
       if(!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject()){ 
        vt1 = Input.mousePosition;
        // This is always false inside the outer check, so duocKeo is always set to true here.
        if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
        {
            duocKeo = false;
        }
        else
        {
            duocKeo = true;
        }
        
        downTime = Time.time;
        vitriCu = transform.position;
        gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
       } else {
        duocKeo = false;
       }
        
    }
    void OnMouseDrag()
    {
        if(!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject()){
        vt2 = Input.mousePosition;
        // vt1 and vt2 are screen pixels; moving the pointer a pixel or more before the hold ends
        // hands the drag back to camera panning.
        if (System.Math.Abs(Vector3.Distance(vt1, vt2)) < 1)
        {
            TouchCamera.instance.cam = false;
        }
        else
        {
            TouchCamera.instance.cam = true;
        }
        if ((Time.time > downTime + waitTime) && duocKeo == true)
        {
            TouchCamera.instance.cam = false;
            Vector2 targetPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // x 2.0 gives floor(2.22)=2, so 1.8; y 1.2 gives floor(2.31)=2, so 1.04.
            Vector3 pos = new Vector3(Mathf.FloorToInt(targetPosition.x / 0.9f) * 0.9f, Mathf.FloorToInt(targetPosition.y / 0.52f) * 0.52f, 0.0f);
            transform.position = pos;
            // The key joins the numbers as text, so i 2 and j 3 write "xnha23".
            PlayerPrefs.SetFloat("xnha" + i +j, pos.x);
            PlayerPrefs.SetFloat("ynha" + i +j, pos.y);



        }
         checkeoNhaMay = false;
        }
       
        
        

    }

    void OnMouseUp()
    {
        Debug.Log(id);

        if (check == true)
        {

            GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
            // vitriCu is the position from the press, so the saved keys return to it as well.
            transform.position = vitriCu;
            PlayerPrefs.SetFloat("xnha" + i +j, vitriCu.x);
            PlayerPrefs.SetFloat("ynha" + i +j, vitriCu.y);
            





        }else if(id ==3){
           // Buildings with id 3 draw their produce, the first two children (setoderNongSan), one
           // above the building's order at its new place.
           GetComponent<setOder>().SetOrderGO();
           transform.GetChild(0).gameObject.GetComponent<setoderNongSan>().set();
           transform.GetChild(1).gameObject.GetComponent<setoderNongSan>().set();
        }

        check = false;
        TouchCamera.instance.cam = true;
        Destroy(gameObject.GetComponent<Rigidbody2D>());
        // Runs on every release, after the overlap and id 3 branches.
        GetComponent<setOder>().SetOrderGO();
        
    }
    void OnTriggerExit2D(Collider2D target)
    {
        
        if (target.gameObject.layer == 8)
        {
            GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
            check = false;
        }
    }
    void OnTriggerStay2D(Collider2D target)
    {
        if (target.gameObject.layer == 8)
        {
            GetComponent<SpriteRenderer>().color = new Color32(255, 120, 120, 255);
            check = true;
        }
    }
}
