/*
 * Runs a timed production cycle with a limit. StartMachine sets a countdown of timeEnd seconds,
 * halved when the farmer controller's updateTimeMachine flag is set, shows child 4, enables child
 * 2's Animator and starts delayTime. delayTime counts down once per second; at zero it increments
 * timesHarvest, sets finishCake and shows child 1. HarvestCake clears that finished state. Once
 * timesHarvest reaches timesHarvestMax, StartMachine or HarvestCake shows noticeErorr, and
 * errorMachine keeps it from being raised again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class CakeMachine : Singleton<CakeMachine> {
	FarmerController farmerController;
	[SerializeField] int timeRemaining;
	[SerializeField] int timeEnd;
	public int timesHarvest;
	[SerializeField]
	int timesHarvestMax;
	public bool doingCake;
	public bool finishCake;
	public bool errorMachine;
	public GameObject noticeErorr;
	void Start () {
		farmerController = Singleton<FarmerController>.Instance;
	}
	public void StartMachine(){
		//làm bánh (máy làm bánh)
		if (timesHarvest < timesHarvestMax) {
			doingCake = true;
			gameObject.transform.GetChild (4).gameObject.SetActive (true);
			gameObject.transform.GetChild (2).GetComponent<Animator> ().enabled = true;
			if (farmerController.updateTimeMachine) {
				// timeEnd / 2 is integer division: 7 gives 3, not 4.
				timeRemaining = timeEnd / 2;
			} else {
				timeRemaining = timeEnd;
			}
			StartCoroutine (delayTime ());
		} else {
			if (!errorMachine) {
				finishCake = false;
				noticeErorr.SetActive (true);
				errorMachine = true;
			}
		}
	}
	IEnumerator delayTime () {
		while (timeRemaining > 0) {
			yield return new WaitForSeconds (1);
			timeRemaining--;
			if (timeRemaining <= 0) {
				timesHarvest++;
				finishCake = true;
				doingCake = false;
				gameObject.transform.GetChild (1).gameObject.SetActive (true);
				gameObject.transform.GetChild (4).gameObject.SetActive (false);
				gameObject.transform.GetChild (2).GetComponent<Animator> ().enabled = false;
			}
		}
	}
	public void HarvestCake(){
		finishCake = false;
		gameObject.transform.GetChild (1).gameObject.SetActive (false);
		gameObject.transform.GetChild (4).gameObject.SetActive (false);
		// The limit is tested after the output is cleared. With a maximum of 3, harvesting the
		// third cake raises the notice at once, not on the next start.
		if (timesHarvest >= timesHarvestMax) {
			if (!errorMachine) {
				finishCake = false;
				noticeErorr.SetActive (true);
				errorMachine = true;
			}
		}

	}
}
