/*
 * Pans the camera with one finger and pinch-zooms its orthographic size with two, then keeps the
 * view inside the rectangle marked by mocLeft, mocRight, mocUp and mocDown. Everything is skipped
 * while cam is false, which the drag and dialog scripts set so they can take touches for
 * themselves. oldTouchPositions carries the previous frame's touches, and slot 1 is non-null only
 * during a pinch.
 */
using UnityEngine;
using UnityEngine.UI;

public class TouchCamera : MonoBehaviour
{
    public  static TouchCamera instance;
    Vector2?[] oldTouchPositions = {
        null,
        null
    };
    public float speedScreen = 2f;
    Vector2 oldTouchVector;
    float oldTouchDistance;
    public  Camera mcam;
    public Vector3 oldPos;
    public Vector3 panOrigin;
    public Transform mocLeft, mocRight, mocUp, mocDown;
    public bool cam;
    public float minZoom, maxZoom;
    private void Awake()
    {
        mcam = GetComponent<Camera>();
        cam = true;
        instance = this;
    }
    public void Start()
    {
        
    }

    void Update()
    {
        if (cam == true)
        {
            // Lifting all fingers clears both slots, so the next touch begins a new pan.
            if (Input.touchCount == 0)
            {
                oldTouchPositions[0]=null;
                oldTouchPositions[1]=null;
            }
            else if (Input.touchCount == 1)
            {
                // A finger left over from a pinch starts a new pan from where it stands.
                if (Input.GetTouch(0).phase == TouchPhase.Began || oldTouchPositions[1] != null)
                {
                    oldTouchPositions[0] = Input.GetTouch(0).position;
                    oldTouchPositions[1] = null;
                }
                
               if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    Vector2 newTouch = Input.GetTouch(0).position;

                    // World units per pixel are 2 times orthographicSize over pixelHeight, so with
                    // speedScreen 2 the scene follows the finger one to one. Old minus new moves
                    // the camera against the finger's motion.
                    transform.position += transform.TransformDirection(((oldTouchPositions[0] - newTouch) * mcam.orthographicSize / mcam.pixelHeight *speedScreen).GetValueOrDefault());
                    oldTouchPositions[0] = newTouch;
                }
                

            }
            else if (Input.touchCount == 2)
            {


                // Slot 1 is set only by the pinch branch, and any one-finger frame clears it, so a
                // pinch always starts fresh.
                if (oldTouchPositions[1] == null)
                {

                    oldTouchPositions[0] = Input.GetTouch(0).position;
                    oldTouchPositions[1] = Input.GetTouch(1).position;
                    oldTouchVector = (Vector2) (oldTouchPositions[0] - oldTouchPositions[1]);
                    oldTouchDistance = oldTouchVector.magnitude;
                }
                else
                {
                    Vector2 screen = new Vector2(mcam.pixelWidth, mcam.pixelHeight);

                    Vector2[] newTouchPositions = {
                            Input.GetTouch(0).position,
                            Input.GetTouch(1).position
                        };
                    Vector2 newTouchVector = newTouchPositions[0] - newTouchPositions[1];
                    float newTouchDistance = newTouchVector.magnitude;

                    // Spreading the fingers from 100 to 200 pixels halves the size and zooms in:
                    // size 5 becomes 2.5 before the clamp to minZoom and maxZoom.
                    mcam.orthographicSize *= (oldTouchDistance / newTouchDistance);
                    mcam.orthographicSize = Mathf.Clamp(mcam.orthographicSize, minZoom, maxZoom);


                    // Storing this frame's touches makes each frame scale by the change since the
                    // last frame, not since the pinch began.
                    oldTouchPositions[0] = newTouchPositions[0];
                    oldTouchPositions[1] = newTouchPositions[1];
                    oldTouchVector = newTouchVector;
                    oldTouchDistance = newTouchDistance;
                }
            }
            // Half the view width is orthographicSize times the aspect; the camera is pushed back
            // so the right edge sits on mocRight.
            if (transform.position.x + mcam.orthographicSize * ((float)Screen.width / Screen.height) - mocRight.position.x >= 0f)
            {
                // At size 5 on a 16:9 screen the half width is about 8.89, so the camera x becomes
                // mocRight x minus 8.89; each clamp also fixes z at -10.
                transform.position = new Vector3(mocRight.position.x - mcam.orthographicSize * ((float)Screen.width / Screen.height), transform.position.y, -10f);
            }
            // This clamp runs after the right one, so it wins when the view is wider than the
            // marked span.
            if (transform.position.x - mcam.orthographicSize * Screen.width / Screen.height - mocLeft.position.x <= 0f)
            {
                transform.position = new Vector3(mocLeft.position.x + mcam.orthographicSize * ((float)Screen.width / Screen.height), transform.position.y, -10f);
            }

            if (transform.position.y + mcam.orthographicSize - mocUp.position.y >= 0f)
            {
                transform.position = new Vector3(transform.position.x, mocUp.position.y - mcam.orthographicSize, -10f);
            }
            // Likewise the bottom clamp wins over the top one when the view is taller than the
            // marked span.
            if (transform.position.y - mcam.orthographicSize - mocDown.position.y <= 0f)
            {
                transform.position = new Vector3(transform.position.x, mocDown.position.y + mcam.orthographicSize, -10f);
            }




        }
    }
}
