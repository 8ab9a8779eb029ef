/*
 * Shows the dialog object for half a second and then hides it again. The coroutine needs this
 * component's GameObject to be active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class dialogthieu : MonoBehaviour
{
    public static dialogthieu instance;
	public GameObject dialog;

	public void hientxt()
	{
		StartCoroutine (hien());
	}

	IEnumerator hien()
	{
		dialog.SetActive (true);
		// Scaled time is used, so a Time.timeScale of 0 keeps the dialog visible.
		yield return new WaitForSeconds (0.5f);
		dialog.SetActive (false);
	}
}
