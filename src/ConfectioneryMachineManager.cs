/*
 * Another limited, timed machine. StartMachine checks timesHarvest against timesHarvestMax, shows
 * children 2, 3 and 5, and sets the countdown from timeEnd, halved when the farmer controller's
 * updateTimeMachine flag is on. It then starts delayTime, which ticks once a second. At zero
 * delayTime increments timesHarvest, flips doingConfectionery off and finishConfectionery on, and
 * swaps the running visuals for child 1. HarvestConfectionery clears the finished flag and hides
 * only children 1 and 5. Reaching the limit shows noticeErorr once, on the next StartMachine call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class ConfectioneryMachineManager : Singleton<ConfectioneryMachineManager> {
	/// <summary>
	/// Set in Start. StartMachine reads updateTimeMachine through this field, so StartMachine
	/// depends on Start having run.
	/// </summary>
	FarmerController farmerController;
	[SerializeField] int timeRemaining;
	[SerializeField] int timeEnd;
	public int timesHarvest;
	[SerializeField]
	int timesHarvestMax;
	public bool doingConfectionery;
	public bool finishConfectionery;
	public bool errorMachine;
	public GameObject noticeErorr;
	void Start () {
		farmerController = Singleton<FarmerController>.Instance;
	}
	public void StartMachine(){
		//làm bánh kẹo (máy làm bánh kẹo)
		if (timesHarvest < timesHarvestMax) {
			doingConfectionery = true;
			gameObject.transform.GetChild (2).gameObject.SetActive (true);
			gameObject.transform.GetChild (3).gameObject.SetActive (true);
			gameObject.transform.GetChild (5).gameObject.SetActive (true);
			if (farmerController.updateTimeMachine) {
				// For example, timeEnd 5 becomes 2 after the upgrade, because 5 / 2 is integer
				// division.
				timeRemaining = timeEnd / 2;
			} else {
				timeRemaining = timeEnd;
			}
			StartCoroutine (delayTime ());
		} else {
			if (!errorMachine) {
				finishConfectionery = false;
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
				doingConfectionery = false;
				finishConfectionery = true;
				gameObject.transform.GetChild (1).gameObject.SetActive (true);
				gameObject.transform.GetChild (2).gameObject.SetActive (false);
				gameObject.transform.GetChild (3).gameObject.SetActive (false);
				gameObject.transform.GetChild (5).gameObject.SetActive (false);
			}
		}
	}
	public void HarvestConfectionery(){
		finishConfectionery = false;
		gameObject.transform.GetChild (1).gameObject.SetActive (false);
		gameObject.transform.GetChild (5).gameObject.SetActive (false);
	}
}
