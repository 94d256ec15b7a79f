/*
 * Runs a timed feeding cycle without a harvest limit. StartCattle shows the first child of child
 * 1, fires the "eat" trigger on child 2's Animator and hides child 6. After timeEnd seconds it
 * hides that child again, fires "relax", shows children 3 and 5 and sets finishCow. HarvestMilk
 * clears finishCow and hides child 3 only.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class CowshedManager : Singleton<CowshedManager> {
	[SerializeField] int timeRemaining;
	[SerializeField] int timeEnd;
	public bool doingCow;
	public bool finishCow;
	public void StartCattle(){
		doingCow = true;
		gameObject.transform.GetChild (1).gameObject.transform.GetChild (0).gameObject.SetActive (true);
		gameObject.transform.GetChild (2).GetComponent<Animator> ().SetTrigger ("eat");
		gameObject.transform.GetChild (6).gameObject.SetActive (false);

		// There is no halving here: each call starts the count at the full timeEnd.
		timeRemaining = timeEnd;
		StartCoroutine (delayTime ());
	}
	IEnumerator delayTime () {
		while (timeRemaining > 0) {
			yield return new WaitForSeconds (1);
			timeRemaining--;
			if (timeRemaining <= 0) {
				finishCow = true;
				doingCow = false;
				gameObject.transform.GetChild (1).gameObject.transform.GetChild (0).gameObject.SetActive (false);
				gameObject.transform.GetChild (2).GetComponent<Animator> ().SetTrigger ("relax");

				gameObject.transform.GetChild (3).gameObject.SetActive (true);
				gameObject.transform.GetChild (5).gameObject.SetActive (true);
			}
		}
	}
	public void HarvestMilk(){
		finishCow = false;
		gameObject.transform.GetChild (3).gameObject.SetActive (false);
	}
}
