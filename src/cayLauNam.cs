/*
 * Runs a fruit tree's grow-and-harvest cycle, where ids 0, 1 and 2 grow for 100, 200 and 300
 * seconds. A once-a-second coroutine counts down, saves the remaining time with a timestamp,
 * updates the timer text and steps through five stage sprites from mangCayLauNam. When the tree is
 * ripe, touching the object tagged gio harvests the fruit into managerNhaNongSan if its total is
 * under the tongnongsan cap. Harvesting grants experience and restarts growth. Tapping the tree
 * shows the timer while it grows, or places the basket on it once ripe.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
public class cayLauNam : MonoBehaviour
{
    public static cayLauNam instance;
    public SpriteRenderer spr;

    public GameObject dialogtime;
    public int timelive;
    public int timelon;
    public int id;
    public   Text min,sec;

    public Sprite tao, le, dao;
    public GameObject hieuung, star;
    public GameObject dialogGio;
    void Awake()
    {
        spr = GetComponent<SpriteRenderer>();
    }

    void Start()
    {
        dialogGio = GameObject.Find("Gio");
        instance = this;
        if (id == 0)
        {
            timelive = timelon = 100;


        }
        if (id == 1)
        {
            timelon = timelive = 200;

        }
        if (id == 2)
        {
            timelive = timelon = 300;
        }
      
        // Saves are keyed by the GameObject's name, so trees that share a name share one saved
        // timer.
        if (PlayerPrefs.HasKey("timecayanqua" + this.gameObject.name))
        {
            // The saved value is UTC seconds since 2020 (an int until 2088), so time offline is
            // subtracted.
            timelive = PlayerPrefs.GetInt("timelivecayanqua" + this.gameObject.name) - ((int)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds - PlayerPrefs.GetInt("timecayanqua" + this.gameObject.name));
        }
        // Stage one shows until the first tick picks the sprite for the restored time.
        spr.sprite = mangCayLauNam.instance.cay1[id];



        StartCoroutine(caylon());
    }
    


    public void clickdiamon()
    {
        // The speed-up costs two diamonds.
        if (timelive > 1 && Gold.instance.tongkimcuong > 1)
        {
            Gold.instance.giamkimcuong(2);
            // Setting 1 lets the running tick chain take the tree to ripe on its next step.
            timelive = 1;
        }
    }


    void OnTriggerEnter2D(Collider2D target)
    {
        // Harvest needs a ripe tree and room in storage; otherwise the basket passes through with
        // no effect.
        if (target.tag == "gio" && timelive < 1 && managerNhaNongSan.instance.tong < PlayerPrefs.GetInt("tongnongsan"))
        {
            if (id == 0)
            {
                // The sprite is set on the hieuung template before it is copied, so the spawned
                // effect shows this fruit.
                hieuung.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = tao;
                Instantiate(hieuung, this.gameObject.transform.position, Quaternion.identity);
                Instantiate(star, this.gameObject.transform.position, Quaternion.identity);
                managerNhaNongSan.instance.tangtao();
                 KinhNghiem.instance.tangexp(5);
            }
            if (id == 1)
            {
                hieuung.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = dao;
                Instantiate(hieuung, this.gameObject.transform.position, Quaternion.identity);
                Instantiate(star, this.gameObject.transform.position, Quaternion.identity);
                managerNhaNongSan.instance.tangdao();
                KinhNghiem.instance.tangexp(6);
            }
            if (id == 2)
            {
                hieuung.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = le;
                Instantiate(hieuung, this.gameObject.transform.position, Quaternion.identity);
                Instantiate(star, this.gameObject.transform.position, Quaternion.identity);
                managerNhaNongSan.instance.tangle();
                KinhNghiem.instance.tangexp(7);
            }
            // The tree grows again from its own time.
            timelive = timelon;
            spr.sprite = mangCayLauNam.instance.cay2[id];
            StartCoroutine(caylon());
        }
    }

    void OnMouseUp()
    {
        if (timelive > 0)
        {
            StartCoroutine(hientime());
        }
        else
        {
            dialogGio.transform.position = this.gameObject.transform.position;
            dialogGio.transform.localScale = new Vector3(1, 1, 1);
        }

    }
    IEnumerator caylon()
    {
        yield return new WaitForSeconds(1f);


        PlayerPrefs.SetInt("timelivecayanqua" + this.gameObject.name, timelive);
        PlayerPrefs.SetInt("timecayanqua" + this.gameObject.name, (int)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds);

        // The text shows the value before this tick's decrement, so 125 shows 2 and 5.
        min.text = Mathf.FloorToInt(timelive / 60).ToString();
        sec.text = Mathf.FloorToInt(timelive % 60).ToString();
        timelive--;
        // For timelon 300 the stages change below 200, 150, 100 and 1, and later checks override
        // earlier ones.
        if(timelive < timelon /1.5)
        {
            spr.sprite = mangCayLauNam.instance.cay2[id];
        }
        if(timelive < timelon /2)
        {
            spr.sprite = mangCayLauNam.instance.cay3[id];
        }
        if(timelive < timelon /3)
        {
            spr.sprite = mangCayLauNam.instance.cay4[id];
        }
        if(timelive < 1)
        {
            spr.sprite = mangCayLauNam.instance.cay5[id];
        }
       
       
        // Each tick starts the next one, so a single chain runs until the timer reaches zero.
        if (timelive > 0)
        {
            StartCoroutine(caylon());
        }
    }


    IEnumerator hientime()
    {
        dialogtime.SetActive(true);
        yield return new WaitForSeconds(2f);
        dialogtime.SetActive(false);
    }

}
