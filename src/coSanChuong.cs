/*
 * Lets the player move a placed multi-part object by pressing and holding for more than a second,
 * then dragging it on a fixed grid. Its position is kept in PlayerPrefs under keys built from the
 * GameObject's name. While the object is held, a temporary kinematic Rigidbody2D lets trigger
 * callbacks fire. Any layer 8 collider it touches tints children 4 and 5 red and sets check. On
 * release, a blocked spot sends the object back to where the press began. A free spot aligns the
 * sorting order of children 0 to 3 with child 4. TouchCamera.instance.cam is switched off during
 * the drag so the camera does not pan, and back on at release.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class coSanChuong : MonoBehaviour
{

    /// <summary>
    /// Position captured at press, used as the fallback when the drop spot is blocked.
    /// </summary>
    private Vector2 vitriCu;
    private bool duocKeo;
    private bool checkeoNhaMay;
    public Vector3 vt1;
    public Vector3 vt2;
    /// <summary>
    /// Time of the press; dragging starts only after waitTime seconds have passed since it.
    /// </summary>
    private float downTime;
    private float waitTime = 1f;
    /// <summary>
    /// True while overlapping a layer 8 collider; set by OnTriggerStay2D and read in OnMouseUp.
    /// </summary>
    public bool check;
    public bool kiemtradat;
    void Start()
    {
        checkeoNhaMay = true;
        check = false;
        duocKeo = true;
        // On first run the scene position is saved; later runs restore the saved one. Objects
        // sharing a name share these keys.
        if (!PlayerPrefs.HasKey("batdau" + gameObject.name))
        {

            PlayerPrefs.SetInt("batdau" + gameObject.name, 1);
            PlayerPrefs.SetFloat("x" + gameObject.name, transform.position.x);
            PlayerPrefs.SetFloat("y" + gameObject.name, transform.position.y);
        }
        else
        {
            // The z coordinate is always reset to 0 on restore.
            transform.position = new Vector3(PlayerPrefs.GetFloat("x" + gameObject.name), PlayerPrefs.GetFloat("y" + gameObject.name), 0);
        }

    }
    void OnMouseDown()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            vt1 = Input.mousePosition;
            // This repeats the outer test, so duocKeo is always set to true here.
            if (EventSystem.current.IsPointerOverGameObject())
            {
                duocKeo = false;
            }
            else
            {
                duocKeo = true;
            }

            downTime = Time.time;
            vitriCu = transform.position;
            TouchCamera.instance.cam = false;
            // Unity sends trigger messages only when a rigidbody is involved, so this body makes
            // the overlap checks work during the drag. OnMouseUp destroys it.
            gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
        }
        else
        {
            duocKeo = false;
        }
    }
    void OnMouseDrag()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            vt2 = Input.mousePosition;
            // Less than one pixel of pointer travel keeps camera panning off; more turns it on
            // until the hold time is reached.
            if (Mathf.Abs(Vector3.Distance(vt1, vt2)) < 1)
            {
                TouchCamera.instance.cam = false;
            }
            else
            {
                TouchCamera.instance.cam = true;
            }

            // Pressed at t = 3.0, the object starts following the pointer only once Time.time
            // exceeds 4.0.
            if (Time.time > downTime + waitTime)
            {
                if (duocKeo)
                {
                    TouchCamera.instance.cam = false;
                    Vector2 targetPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                    // Snaps down to a 0.9 by 0.52 grid, e.g. x = 2.0 gives floor(2.22) = 2, so
                    // 1.8; negative values round down as well.
                    Vector3 pos = new Vector3(Mathf.FloorToInt(targetPosition.x / 0.9f) * 0.9f, Mathf.FloorToInt(targetPosition.y / 0.52f) * 0.52f, 0);
                    transform.position = pos;
                    // Saved on every drag frame, so the stored position tracks the object even
                    // before release.
                    PlayerPrefs.SetFloat("x" + gameObject.name, pos.x);
                    PlayerPrefs.SetFloat("y" + gameObject.name, pos.y);
                }
            }
            checkeoNhaMay = false;


        }
    }
    void OnMouseUp()
    {
        if (check)
        {
            // Clears the red tint before snapping back, since leaving the overlap this way may not
            // raise OnTriggerExit2D.
            transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
            transform.GetChild(5).GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);

            // Restores and re-saves the press position, overwriting the blocked spot written
            // during the drag.
            transform.position = vitriCu;
            PlayerPrefs.SetFloat("x" + gameObject.name, vitriCu.x);
            PlayerPrefs.SetFloat("y" + gameObject.name, vitriCu.y);
        }
        else
        {
            // Only on a free drop do children 4 and 5 get a setOder component, and children 0 to 3
            // take child 4's sorting order.
            transform.GetChild(4).gameObject.AddComponent<setOder>();
            transform.GetChild(5).gameObject.AddComponent<setOder>();
            transform.GetChild(0).GetComponent<Renderer>().sortingOrder = transform.GetChild(4).GetComponent<SpriteRenderer>().sortingOrder;
            transform.GetChild(1).GetComponent<Renderer>().sortingOrder = transform.GetChild(4).GetComponent<SpriteRenderer>().sortingOrder;
            transform.GetChild(2).GetComponent<Renderer>().sortingOrder = transform.GetChild(4).GetComponent<SpriteRenderer>().sortingOrder;
            transform.GetChild(3).GetComponent<Renderer>().sortingOrder = transform.GetChild(4).GetComponent<SpriteRenderer>().sortingOrder;
        }
        // Reset for the next press whatever the outcome; the temporary rigidbody is removed.
        check = false;
        TouchCamera.instance.cam = true;
        Destroy(gameObject.GetComponent<Rigidbody2D>());

    }
    void OnTriggerExit2D(Collider2D target)
    {


        // Leaving one layer 8 collider clears check even if another still overlaps; the next
        // OnTriggerStay2D step sets it again.
        if (target.gameObject.layer == 8)
        {
            transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
            transform.GetChild(5).GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
            check = false;

        }
    }
    void OnTriggerStay2D(Collider2D target)
    {
        if (target.gameObject.layer == 8)
        {
            // Red tint (255, 120, 120) marks a blocked spot; it is reapplied on every physics step
            // of the overlap.
            transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color32(255, 120, 120, 255);
            transform.GetChild(5).GetComponent<SpriteRenderer>().color = new Color32(255, 120, 120, 255);
            check = true;
        }
    }
}
