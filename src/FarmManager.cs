/*
 * Plays an opening fade: Start runs delayStart, which shows shadownGame, fires its "dawn" trigger,
 * waits 0.8 s, plays sound 18 and hides the overlay. Both buttons of the not-enough-money popup
 * start the same shrink-and-hide coroutine. The OK button also shows a rewarded video and adds
 * 1000 coins when a network is reachable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class FarmManager : Singleton<FarmManager> {
	Animator animShadowGame;
	public bool watchedAd;
	public GameObject Land;
	public GameObject House;
	public GameObject Machine;
	public GameObject Cattle;
	public GameObject SeedBag;
	public GameObject shadownGame;
	public GameObject numberStart;
	public GameObject shadow;
	public GameObject number1;
	public GameObject number2;
	public GameObject number3;
	public GameObject popupNotMoney;
	void Start () {
		animShadowGame = shadownGame.GetComponent<Animator> ();
		StartCoroutine (delayStart());
	}
	IEnumerator delayStart () {
		shadownGame.SetActive (true);
		animShadowGame.SetTrigger ("dawn");
		yield return new WaitForSeconds (0.8f);
		Singleton<SoundController>.Instance.Sound3 (18);
		shadownGame.SetActive (false);
	}
	public void dialogNotMoneyBtnOK(){
		StartCoroutine (delayShowOffDialogNotMoney ());
		// When offline, OK only closes the popup. No ad is shown, watchedAd is not set and no
		// coins are added.
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			watchedAd = true;
			MyAdvertisement.ShowRewardedVideo ();
			Singleton<StoreManager>.Instance.AddCoin (1000);
		} 
	}
	public void dialogNotMoneyBtnNot(){
		StartCoroutine (delayShowOffDialogNotMoney ());
	}
	IEnumerator delayShowOffDialogNotMoney () {
		iTween.ScaleTo (popupNotMoney.gameObject, iTween.Hash ("scale", new Vector3 (0f, 0f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
		// 0.6 s is just past the 0.5 s tween, so the popup is hidden after it has shrunk to zero.
		yield return new WaitForSeconds (0.6f);
		popupNotMoney.SetActive (false);
	}
}
