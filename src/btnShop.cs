/*
 * Switches the shop's four tabs (house, animal, seed and tree) by showing one page and hiding the
 * other three. The chosen tab button gets its normal sprite and the rest get the lock sprites.
 * Opening the shop or the gift dialog turns camera panning off. The shop and gift dialogs are
 * hidden with SetActive, while the warehouse, produce house, market, trade market and order
 * dialogs are hidden by scaling to zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shop tab switching plus close handlers for the other dialogs; every close handler turns camera
/// panning back on and hides its backdrop, "nenden2" for the order board and "nenden" for the rest.
/// </summary>
public class btnShop : MonoBehaviour
{
    /// <summary>
    /// Dialog roots assigned in the Inspector; the first four are the tab pages switched below.
    /// </summary>
    public GameObject dialoghouse;
    public GameObject dialogvatnuoi;
    public GameObject dialoghatgiong;
    public GameObject dialogtree;
    public GameObject dialogshop;
    public GameObject dialogGift;
    public GameObject dialogwarehouse;
    public GameObject dialogNhaNongSan;
    public GameObject dialogmarket;
    public GameObject dialogtrademarket;
    public GameObject dialogdonhang;


    /// <summary>
    /// Tab button sprites: the lock variants mark unselected tabs, the plain ones mark the selected
    /// tab.
    /// </summary>
    public Sprite houselock;
public Sprite vatnuoilock;
public Sprite hatgionglock;
public Sprite treelock;
    public Sprite house;
    public Sprite vatnuoi;
    public Sprite hatgiong;
    public Sprite tree;

    public void buttontree()
    {
        Sound.instance.clickbtn();
        dialogvatnuoi.SetActive(false);
        dialoghouse.SetActive(false);
        dialoghatgiong.SetActive(false);
    // GameObject.Find only returns active objects, so these buttons must be active and named
    // exactly like this when a tab is chosen.
    GameObject.Find("btncay").GetComponent<Image>().sprite = tree;
    GameObject.Find("btnvatnuoi").GetComponent<Image>().sprite = vatnuoilock;
    GameObject.Find("btnNha").GetComponent<Image>().sprite = houselock;
    GameObject.Find("btnhatgiong").GetComponent<Image>().sprite = hatgionglock;
    
        dialogtree.SetActive(true);
    }
    public void buttonhouse()
    {
        Sound.instance.clickbtn();
        dialogtree.SetActive(false);
        dialogvatnuoi.SetActive(false);
        dialoghouse.SetActive(true);
        dialoghatgiong.SetActive(false);
        GameObject.Find("btncay").GetComponent<Image>().sprite = treelock;
        GameObject.Find("btnvatnuoi").GetComponent<Image>().sprite = vatnuoilock;
        GameObject.Find("btnNha").GetComponent<Image>().sprite = house;
        GameObject.Find("btnhatgiong").GetComponent<Image>().sprite = hatgionglock;
    }

    public void buttonhatgiong()
    {
        Sound.instance.clickbtn();
        dialogtree.SetActive(false);
        dialogvatnuoi.SetActive(false);
        dialoghouse.SetActive(false);
        dialoghatgiong.SetActive(true);
        
        GameObject.Find("btncay").GetComponent<Image>().sprite = treelock;
        GameObject.Find("btnvatnuoi").GetComponent<Image>().sprite = vatnuoilock;
        GameObject.Find("btnNha").GetComponent<Image>().sprite = houselock;
        GameObject.Find("btnhatgiong").GetComponent<Image>().sprite = hatgiong;
    }

    public void buttonvatnuoi()
    {
        Sound.instance.clickbtn();
        dialogtree.SetActive(false);
        dialogvatnuoi.SetActive(true);
        dialoghouse.SetActive(false);
        dialoghatgiong.SetActive(false);
        GameObject.Find("btncay").GetComponent<Image>().sprite = treelock;
        GameObject.Find("btnvatnuoi").GetComponent<Image>().sprite = vatnuoi;
        GameObject.Find("btnNha").GetComponent<Image>().sprite = houselock;
        GameObject.Find("btnhatgiong").GetComponent<Image>().sprite = hatgionglock;
    }



    /// <summary>
    /// Always opens on the house tab, whatever tab was shown last.
    /// </summary>
    public void  buttonshop()
    {
        Sound.instance.clickbtn();
        TouchCamera.instance.cam = false;
        dialogshop.SetActive(true);
        dialoghouse.SetActive(true);
        dialogtree.SetActive(false);
        dialogvatnuoi.SetActive(false);
        dialoghatgiong.SetActive(false);
        GameObject.Find("btncay").GetComponent<Image>().sprite = treelock;
        GameObject.Find("btnvatnuoi").GetComponent<Image>().sprite = vatnuoilock;
        GameObject.Find("btnNha").GetComponent<Image>().sprite = house;
        GameObject.Find("btnhatgiong").GetComponent<Image>().sprite = hatgionglock;
    }

    public void buttoncancel()
    {
        Sound.instance.clickbtn();
        // Panning resumes at once, while the dialog stays up for the one second of its closing
        // animation.
        TouchCamera.instance.cam=true;
        StartCoroutine(cancel());
    }
    IEnumerator cancel()
    {
        // Starts the closing animation through the animra parameter; the dialog is deactivated one
        // second later.
        dialogshop.GetComponent<Animator>().SetBool("animra",true);
        yield return new WaitForSeconds(1f);
        dialogshop.SetActive(false);
    }

    
    public void btngift()
    {TouchCamera.instance.cam = false;
        Sound.instance.clickbtn();
        dialogGift.SetActive(true);
        // The shared backdrop is shown by scaling it to one and hidden by scaling it to zero, so
        // it stays active and Find can still reach it.
        GameObject.Find("nenden").transform.localScale = new Vector3(1,1,1);
    }
    public void btnexitgift()
    {
        TouchCamera.instance.cam = true;
        Sound.instance.clickbtn();
        dialogGift.SetActive(false);
        GameObject.Find("nenden").transform.localScale = new Vector3(0,0,0);
    }
    

    public void btnexitwarehouse()
    {
        Sound.instance.clickbtn();
        TouchCamera.instance.cam = true;
        // Scaling to zero hides the dialog but leaves it active, so its components keep running.
        dialogwarehouse.transform.localScale = new Vector3(0,0,0);
        GameObject.Find("nenden").transform.localScale = new Vector3(0,0,0);
    }

      public void btnexitnhaNS()
    {
        Sound.instance.clickbtn();
        TouchCamera.instance.cam = true;
        dialogNhaNongSan.transform.localScale = new Vector3(0,0,0);
        GameObject.Find("nenden").transform.localScale = new Vector3(0,0,0);
    }
     public void btnexitmarket()
    {
        Sound.instance.clickbtn();
        TouchCamera.instance.cam = true;
        dialogmarket.transform.localScale = new Vector3(0,0,0);
        GameObject.Find("nenden").transform.localScale = new Vector3(0,0,0);
    }
     public void btnexittrademarket()
    {
        Sound.instance.clickbtn();
        TouchCamera.instance.cam = true;
        dialogtrademarket.transform.localScale = new Vector3(0,0,0);
        GameObject.Find("nenden").transform.localScale = new Vector3(0,0,0);
    }
     public void btnexitdonhang()
    {
        Sound.instance.clickbtn();
        TouchCamera.instance.cam = true;
        dialogdonhang.transform.localScale = new Vector3(0,0,0);
        // The order board has its own backdrop, so closing it leaves nenden as it was.
        GameObject.Find("nenden2").transform.localScale = new Vector3(0,0,0);
    }
}
