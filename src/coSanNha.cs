/*
 * Gives a single-sprite object the same grid drag as the multi-part version. The player holds for
 * more than a second before it moves. Its position persists in PlayerPrefs keyed by the
 * GameObject's name. A temporary kinematic Rigidbody2D lets layer 8 overlaps tint the object's own
 * SpriteRenderer red and set check. On release, a blocked spot sends it back to where the press
 * began. On a free drop, SetOrderGO is called on a setOder component that must already be attached
 * to the object.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class coSanNha : MonoBehaviour
{

    private Vector2 vitriCu;
    private bool duocKeo;
    private bool checkeoNhaMay;
    public Vector3 vt1;
    public Vector3 vt2;
    private float downTime;
    private float waitTime = 1f;
    public bool check;
    public bool kiemtradat;
    void Start()
    {
        checkeoNhaMay = true;
        check = false;
        duocKeo = true;
        // The "batdau" key marks that a position has been stored; without it the current scene
        // position becomes the saved one.
        if (!PlayerPrefs.HasKey("batdau" + gameObject.name))
        {

            PlayerPrefs.SetInt("batdau" + gameObject.name, 1);
            PlayerPrefs.SetFloat("x" + gameObject.name, transform.position.x);
            PlayerPrefs.SetFloat("y" + gameObject.name, transform.position.y);
        }
        else
        {
            transform.position = new Vector3(PlayerPrefs.GetFloat("x" + gameObject.name), PlayerPrefs.GetFloat("y" + gameObject.name), 0);
        }

    }
    void OnMouseDown()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            vt1 = Input.mousePosition;
            if (EventSystem.current.IsPointerOverGameObject())
            {
                duocKeo = false;
            }
            else
            {
                duocKeo = true;
            }

            // Pressed at t = 2.5, movement begins only when Time.time passes 3.5.
            downTime = Time.time;
            vitriCu = transform.position;
            TouchCamera.instance.cam = false;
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
            if (Mathf.Abs(Vector3.Distance(vt1, vt2)) < 1)
            {
                TouchCamera.instance.cam = false;
            }
            else
            {
                TouchCamera.instance.cam = true;
            }

            if (Time.time > downTime + waitTime)
            {
                if (duocKeo)
                {
                    TouchCamera.instance.cam = false;
                    Vector2 targetPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                    // y = 1.0 gives 1.0 / 0.52 ≈ 1.92, which floors to 1, so the object snaps to y
                    // = 0.52.
                    Vector3 pos = new Vector3(Mathf.FloorToInt(targetPosition.x / 0.9f) * 0.9f, Mathf.FloorToInt(targetPosition.y / 0.52f) * 0.52f, 0);
                    transform.position = pos;
                    PlayerPrefs.SetFloat("x" + gameObject.name, pos.x);
                    PlayerPrefs.SetFloat("y" + gameObject.name, pos.y);
                }
            }
            checkeoNhaMay = false;


        }
    }
    void OnMouseUp()
    {
        // check comes from OnTriggerStay2D during the drag; a blocked drop restores and re-saves
        // the press position.
        if (check)
        {
            GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
            transform.position = vitriCu;
            PlayerPrefs.SetFloat("x" + gameObject.name, vitriCu.x);
            PlayerPrefs.SetFloat("y" + gameObject.name, vitriCu.y);
        }
        else
        {
            // Throws if no setOder component is attached, because GetComponent returns null.
            GetComponent<setOder>().SetOrderGO();
        }
        // Always reset, with the camera re-enabled and the temporary rigidbody removed.
        check = false;
        TouchCamera.instance.cam = true;
        Destroy(gameObject.GetComponent<Rigidbody2D>());

    }
    void OnTriggerExit2D(Collider2D target)
    {


        // Layer 8 colliders are the ones treated as blocking placement.
        if (target.gameObject.layer == 8)
        {
            transform.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
            check = false;

        }
    }
    void OnTriggerStay2D(Collider2D target)
    {
        if (target.gameObject.layer == 8)
        {
            // Reapplied on each physics step while the overlap lasts.
            transform.GetComponent<SpriteRenderer>().color = new Color32(255, 120, 120, 255);
            check = true;
        }
    }
}
