/*
 * On Start, waits a set number of seconds, then reports a timeout and prints LeanTest's overview
 * if its tests have not finished.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LeanTester : MonoBehaviour {

	public float timeout = 15f;
	// Use this for initialization
	public void Start(){
		StartCoroutine (timeoutCheck ());

	}
		IEnumerator timeoutCheck(){
			// Real time ignores Time.timeScale, so a paused or slowed game does not lengthen the
			// wait.
			var pauseEndTime = Time.realtimeSinceStartup + timeout;
		while (Time.realtimeSinceStartup < pauseEndTime)
				yield return 0;

				if (!LeanTest.testsFinished) {
						Debug.Log (LeanTest.formatB ("Tests timed out!"));
						LeanTest.overview ();
				}
		}



		
}
