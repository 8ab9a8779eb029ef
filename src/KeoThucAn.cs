/*
 * Drag handler for a UI food item. Begin drag spawns doituongtha under the pointer, and each drag
 * step moves it. While the pointer is still over UI, the dialog is scaled to zero. Once the
 * pointer leaves all UI, the item is re-spawned and followed in world mode at z -2. Pointer up
 * restores the dialog scale, resets the mode, destroys the dragged object and hides the dialog.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class KeoThucAn : MonoBehaviour, IPointerDownHandler, IBeginDragHandler, IDragHandler, IPointerUpHandler {
    public GameObject doituongtha;
    public GameObject obj;
    public bool check;
    public GameObject dialog;

    /// <summary>
    /// Unity's event system sends pointer up only to objects that also handle pointer down, so this
    /// empty handler keeps OnPointerUp working.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData){
        
    }
    public void OnBeginDrag(PointerEventData eventData){
        Vector3 targetPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // ScreenToWorldPoint keeps the camera's z, so z is reset to place the item on the sprite
        // plane.
        targetPosition.z = 0;
        obj = (GameObject)Instantiate(doituongtha,targetPosition,Quaternion.identity);
         

    }
    public void OnDrag(PointerEventData eventData){
        
        if(check == false){
            // Scaling to zero hides the dialog without deactivating it, which would stop this
            // drag.
            dialog.transform.localScale = new Vector3(0,0,0);
            Vector3 targetPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            targetPosition.z = 0;
            obj.transform.position = targetPosition;   
            // Once the pointer leaves every UI element, the item is re-created in the world and
            // check switches to world-drag mode until OnPointerUp ends the drag.
            if(eventData.pointerEnter == null){
                check = true;
                Destroy(obj);
                obj = (GameObject)Instantiate(doituongtha,targetPosition,Quaternion.identity);
            }
        } else if(check == true){
      
      Vector3 targetPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                    // In world mode the item sits at z -2.
                    targetPosition.z = -2;
                    obj.transform.position =targetPosition;
        }             
            
        }
        
    public void OnPointerUp(PointerEventData eventData){
        dialog.transform.localScale = new Vector3(1,1,1);
        check = false;
        Destroy(obj); 
        dialog.SetActive(false);
    }
   
}
