/*
 * Handles the game-over OK button. It plays a click sound, moves and bounce-scales the game-over
 * popup into view, swaps the shadow overlays and triggers a "sunset" animation, then loads the
 * "ScenesFarm" scene one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameoverManager : MonoBehaviour {
    public Transform posTime;
    public Transform posCam;
    public GameObject effClickBtn;
    public Transform posBtnOK;
    public GameObject btnQuest;
    public GameObject btnShowvel;
    public GameObject btnShop;
    public GameObject btnPause;
    public GameObject popupGameOver;
    public GameObject shadow, shadowGame;

    public void BtnOK() {
        Singleton<SoundController>.Instance.Sound2(1);
        StartCoroutine(delayBtnOK());
    }

    IEnumerator delayBtnOK() {
        // Reset first because WaitForSeconds counts scaled time, and at a timeScale of 0 the scene
        // load below would never run.
        Time.timeScale = 1;
        Instantiate(effClickBtn, posBtnOK.position, Quaternion.identity);
        popupGameOver.SetActive(true);
        iTween.MoveTo(popupGameOver.gameObject, iTween.Hash("position", posCam.position, "time", 0.3f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(popupGameOver.gameObject, iTween.Hash("scale", new Vector3(1, 1, 1), "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
        shadow.SetActive(false);
        shadowGame.SetActive(true);
        shadowGame.GetComponent<Animator>().SetTrigger("sunset");
        yield return new WaitForSeconds(1f);
        Application.LoadLevel("ScenesFarm");

    }
}
