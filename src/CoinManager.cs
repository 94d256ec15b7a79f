/*
 * Pulses the coin bar's animator, which Start takes from the first child. Whenever Update finds it
 * enabled, a coroutine starts that disables it after one second of scaled time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CoinManager : Singleton<CoinManager> {
    public Animator animCoinBar;
	// Use this for initialization
	void Start () {
        animCoinBar = gameObject.transform.GetChild(0).GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update () {
		if (animCoinBar.enabled == true) {
            StartCoroutine(delayCoinBar());
        }
	}

    public IEnumerator delayCoinBar() {
        animCoinBar.enabled = true;
        yield return new WaitForSeconds(1f);
        animCoinBar.enabled = false;
    }
}
