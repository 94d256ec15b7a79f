/*
 * Runs the same kind of limited, timed cycle as the cake machine. StartMachine picks timeEnd or
 * timeEnd / 2 by the farmer controller's updateTimeMachine flag, shows children 2, 3 and 5 and
 * starts delayTime. Each second the count drops by one; at zero timesHarvest rises, finishCheese
 * is set, child 1 is shown and children 2, 3 and 5 are hidden. HarvestCheese hides children 1, 3
 * and 5 without testing the limit, so noticeErorr appears only from a StartMachine call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class CheeseMachineManager : Singleton<CheeseMachineManager> {
	FarmerController farmerController;
	[SerializeField] int timeRemaining;
	[SerializeField] int timeEnd;
	public int timesHarvest;
	[SerializeField]
	int timesHarvestMax;
	public bool doingCheese;
	public bool finishCheese;
	public bool errorMachine;
	public GameObject noticeErorr;
	void Start () {
		farmerController = Singleton<FarmerController>.Instance;
	}
	public void StartMachine(){
		//làm phô mai (máy làm phô mai)
		if (timesHarvest < timesHarvestMax) {
			doingCheese = true;
			gameObject.transform.GetChild (2).gameObject.SetActive (true);
			gameObject.transform.GetChild (3).gameObject.SetActive (true);
			gameObject.transform.GetChild (5).gameObject.SetActive (true);
			if (farmerController.updateTimeMachine) {
				// Integer division rounds an odd timeEnd down: 9 seconds become 4.
				timeRemaining = timeEnd / 2;
			} else {
				timeRemaining = timeEnd;
			}
			StartCoroutine (delayTime ());
		} else {
			if (!errorMachine) {
				finishCheese = false;
				noticeErorr.SetActive (true);
				errorMachine = true;
			}
		}
	}
	IEnumerator delayTime () {
		// The count is tested before each wait. A start value of 0 (timeEnd 1, halved) skips the
		// loop, so no harvest is counted.
		while (timeRemaining > 0) {
			yield return new WaitForSeconds (1);
			timeRemaining--;
			if (timeRemaining <= 0) {
				timesHarvest++;
				finishCheese = true;
				doingCheese = false;
				gameObject.transform.GetChild (1).gameObject.SetActive (true);
				gameObject.transform.GetChild (2).gameObject.SetActive (false);
				gameObject.transform.GetChild (3).gameObject.SetActive (false);
				gameObject.transform.GetChild (5).gameObject.SetActive (false);
			}
		}
	}
	public void HarvestCheese(){
		finishCheese = false;
		gameObject.transform.GetChild (1).gameObject.SetActive (false);
		gameObject.transform.GetChild (3).gameObject.SetActive (false);
		gameObject.transform.GetChild (5).gameObject.SetActive (false);

	}
}
