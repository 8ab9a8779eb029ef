/*
 * Runs one duck's feeding cycle and keeps its countdown in PlayerPrefs under keys that end with
 * the object's name, so each duck resumes after a restart. Start picks hungry or feeding by
 * whether the saved timestamp key exists. A food trigger starts a 100 second countdown that the
 * choan coroutine ticks once a second, saving state and updating the minute and second texts. When
 * the countdown ends, a basket trigger collects meat: it clears the keys, adds meat and
 * experience, and returns the duck to hungry. A click shows the timer dialog for two seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class ConVit : MonoBehaviour
{

    /// <summary>
    /// Replaced in Awake by the Animator on this object, so any Inspector value is overwritten.
    /// </summary>
    public Animator anim;
    /// <summary>
    /// Remaining seconds of the feeding countdown. It is set to 100 on feeding, and a value below 1
    /// means ready to collect.
    /// </summary>
    public int time;
    public GameObject dialogtime;
    public Text min;
    public Text sec;
    /// <summary>
    /// True from feeding until collection. It blocks a second feeding and is required for
    /// collection.
    /// </summary>
    public bool check;
    public bool kiemtra;
    public GameObject thitvit;
    public GameObject star;
   
    public GameObject kduta;
    void Awake()
    {
        anim = GetComponent<Animator>();
    }
    void OnEnable()
    {
        // Copies the sorting order of the object named duck farm, so the duck draws on the same
        // layer as it.
        transform.GetComponent<Renderer>().sortingOrder = GameObject.Find("duck farm").transform.GetComponent<SpriteRenderer>().sortingOrder;
    }
    // Start is called before the first frame update
    void Start()
    {
        
        if(!PlayerPrefs.HasKey("timevit"+gameObject.name)){
            anim.SetBool("anno",false);
            anim.SetBool("doi",true);
            check = false;
           
        } else{
            // Remaining seconds = saved remaining time minus seconds elapsed since the last save.
            // Example: 100 saved, 30 elapsed, gives 70. The clock value is UTC seconds since 2020.
            time = PlayerPrefs.GetInt("timelivevit"+gameObject.name) - 
            ((int)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds -
            PlayerPrefs.GetInt("timevit"+gameObject.name));
            
            anim.SetBool("doi",false);
            anim.SetBool("choan",true);
            check = true;
            StartCoroutine(choan());
           
        }
    }

    IEnumerator choan(){
        yield return new WaitForSeconds(1);
        // Saves the value from before this tick's decrement, together with the current clock,
        // which Start uses to resume.
        PlayerPrefs.SetInt("timelivevit"+gameObject.name,time );
        PlayerPrefs.SetInt("timevit"+gameObject.name,(int)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds);
        time--;
        // Integer division and remainder. Example: time 95 shows 1 and 35.
        min.text = Mathf.FloorToInt(time/60).ToString();
        sec.text = Mathf.FloorToInt(time%60).ToString();
        // Each tick starts the next, so the chain ends on the tick where time reaches 0.
        if(time>0){
            StartCoroutine(choan());
        }
        if(time<1){
            anim.SetBool("choan",false);
            anim.SetBool("anno",true);
            kiemtra = true;
        }
    }
    IEnumerator hientime(){
        dialogtime.SetActive(true);
        yield return new WaitForSeconds(2);
        dialogtime.SetActive(false);
    }
    void OnMouseUp(){
        StartCoroutine(hientime());
    }
    public void clickdiamond(){
        // Needs at least one diamond and more than one second left. Setting 1 makes the next tick
        // reach 0 and finish.
        if(Gold.instance.tongkimcuong>0 && time>1){
            time = 1;
            Gold.instance.giamkimcuong(1);
        }
    }
    void OnTriggerEnter2D(Collider2D target){
        if(time<1){
           // Feeding is only accepted when the countdown has ended and the duck is not already fed
           // or waiting for collection.
           if(target.tag == "foodduck" && check == false){
            if(managerWareHouse.instance.foodduck >0){
                check = true;
                managerWareHouse.instance.trufoodduck();
                time = 100;
                anim.SetBool("doi",false);
                anim.SetBool("choan"  ,true);
                StartCoroutine(choan());}
                else {
                    // With no duck food in the warehouse, a kduta object is spawned at the duck
                    // instead.
                    Instantiate(kduta,gameObject.transform.position,Quaternion.identity);
                }
                }      
            
         // Collection also requires the produce storage total to be below the limit saved as
         // tongnongsan.
         if(target.tag == "gio" && check == true && managerNhaNongSan.instance.tong < PlayerPrefs.GetInt("tongnongsan") ){
                check = false;
               PlayerPrefs.DeleteKey("timevit"+gameObject.name) ;
                PlayerPrefs.DeleteKey("timelivevit"+gameObject.name) ;
            anim.SetBool("anno",false);
            anim.SetBool("doi",true);
             
                managerNhaNongSan.instance.tangmeatduck();
                KinhNghiem.instance.tangexp(7);
                Instantiate(thitvit,gameObject.transform.position,Quaternion.identity);
                Instantiate(star,gameObject.transform.position,Quaternion.identity);
                kiemtra = false;

            }
        }
       
    }
   
}
