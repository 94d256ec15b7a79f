/*
 * Drives a week screen. On start it reads the saved week index from PlayerPrefs, marks earlier
 * weeks, puts a ring on the current one and plays an intro in which the shadow plays its dawn
 * trigger and the dialog, farmer and two buttons tween into place. Play and Back each play a
 * sound, spawn a click effect, trigger the shadow's sunset and load a scene one second later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelGameManager : MonoBehaviour {

	SoundController soundController;
	Animator shadowGameAnimator;
	int _week;

	public Transform posFarmer;
	public Transform posBtnPlay;
	public Transform posBtnBack;

	public GameObject shadowGame;
	public GameObject ring;
	public GameObject dialogWeek;
	public GameObject farmer;
	public GameObject btnPlay;
	public GameObject btnBack;
	public GameObject effClickBtn;
	public GameObject[] listWeek;
	public Sprite[] listIconCustomer;

	void Start () {
		soundController = Singleton<SoundController>.Instance;
		shadowGameAnimator = shadowGame.GetComponent<Animator> ();
		LoadData ();
		LoadStart ();
	}

	public void BtnBack(){
		soundController.Sound2 (1);
		StartCoroutine (delayBtnBack ());
	}

	public void BtnPlay(){
		soundController.Sound2 (1);
		StartCoroutine (delayBtnPlay ());
	}

	public void BtnNextDialog(){
		soundController.Sound2 (1);
	}

	public void BtnBackDialog(){
		soundController.Sound2 (1);
	}

	public void LoadData(){
		// Returns 0 when the key is unset. The loop runs _week + 1 times, so listWeek and
		// listIconCustomer need more than _week elements or it throws.
		_week = PlayerPrefs.GetInt ("timeweekmanagerweek", 0);
		for (int i = 0; i <= _week; i++) {
			listWeek [i].transform.GetChild(2).GetComponent<Image>().sprite = listIconCustomer [i];
			if (i > 0) {
				// Activates child 1 of the previous week: with _week = 2, weeks 0 and 1 get it and
				// week 2 does not.
				listWeek [i-1].transform.GetChild(1).gameObject.SetActive (true);
			}
			if (i == _week) {
				ring.SetActive (true);
				listWeek [i].transform.GetChild(2).GetComponent<Animator>().enabled = true;
				// Places the ring 21 local units left of the current week, at the same y.
				ring.transform.localPosition = new Vector2 (listWeek [i].transform.localPosition.x - 21, listWeek [i].transform.localPosition.y);
			}
		}
	}

	public void LoadStart(){
		StartCoroutine (delayLoadStart());
	}

	IEnumerator delayBtnBack(){
		Instantiate(effClickBtn, posBtnBack.position, Quaternion.identity);
		shadowGame.SetActive (true);
		shadowGameAnimator.SetTrigger ("sunset");
		yield return new WaitForSeconds (1.0f);
		// Loads by scene name after the one-second sunset, so the name must match a scene in the
		// build settings.
		Application.LoadLevel ("ScenesMenu");
	}

	IEnumerator delayBtnPlay(){
		Instantiate(effClickBtn, posBtnPlay.position, Quaternion.identity);
		shadowGame.SetActive (true);
		shadowGameAnimator.SetTrigger ("sunset");
		yield return new WaitForSeconds (1.0f);
		Application.LoadLevel ("ScenesFarm");
	}

	/// <summary>
	/// Timeline from start: dawn at 0 s, dialog scale-up at 0.7 s, shadow hidden and farmer moving
	/// at 1.0 s, Play button at 1.35 s, Back button at 1.5 s.
	/// </summary>
	IEnumerator delayLoadStart(){
		shadowGame.SetActive (true);
		shadowGameAnimator.SetTrigger ("dawn");
		yield return new WaitForSeconds (0.7f);
		iTween.ScaleTo(this.dialogWeek.gameObject, iTween.Hash("scale", new Vector3 (1.0f,1.0f,1.0f), "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.3f);
		shadowGame.SetActive (false);
		iTween.MoveTo(this.farmer.gameObject, iTween.Hash("position", posFarmer.position, "time", 0.6f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.35f);
		iTween.MoveTo(this.btnPlay.gameObject, iTween.Hash("position", posBtnPlay.position, "time", 0.6f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.15f);
		iTween.MoveTo(this.btnBack.gameObject, iTween.Hash("position", posBtnBack.position, "time", 0.6f, "easetype", iTween.EaseType.easeOutBounce));
	}
}
