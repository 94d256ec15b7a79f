/*
 * Lets the player press a shop item and drag a copy out: pressing bounces its scale and sets
 * camFollowFactor to 0. Once a press has lasted over 0.15 s and the pointer is within 10.05 world
 * units, DragX spawns one itemFake carrying idItem at the first button position and starts
 * ShopManager's button coroutine. Releasing after a spawn re-arms DragX and sets camFollowFactor
 * to 7 after 0.1 s.
 */
using UnityEngine;
using System.Collections;

public class ItemShopController : MonoBehaviour {

	ShopManager shopManager;
	public int idItem;
	float _time;
	/// <summary>
	/// Limits DragX to one spawned itemFake per press; OnMouseUp clears it again.
	/// </summary>
	bool checkInstan;
	public GameObject itemFake;
	public Transform[] listPosBtn;

	void Start(){
		shopManager = Singleton<ShopManager>.Instance;
	}

	void OnMouseDown(){
		_time = Time.time;
		BitBenderGames.MobileTouchCamera.camFollowFactor = 0.0f;
		StartCoroutine (delayClickBtn ());
	}

	public void DragX(){
		if((Time.time - _time) > 0.15f && Vector3.Distance (transform.position, Camera.main.ScreenToWorldPoint(Input.mousePosition)) <= 10.05f) {
			if (checkInstan != true) {
				checkInstan = true;
				this.transform.localScale = new Vector3 (1, 1, 1);
				StartCoroutine (shopManager.delayBtnShopItemIn (shopManager.idListItem));
				GameObject item = Instantiate(itemFake, new Vector3 (listPosBtn[0].position.x, listPosBtn[0].position.y, 0), Quaternion.identity);
				item.GetComponent<ItemFakeController> ().SetID (idItem);
			}
		}
	}

	void OnMouseUp(){
		if (checkInstan != false) {
			checkInstan = false;
			StartCoroutine (delaySpeedCam ());
		}
	}

	IEnumerator delaySpeedCam(){
		yield return new WaitForSeconds (0.1f);
		BitBenderGames.MobileTouchCamera.camFollowFactor = 7.0f;
	}

	IEnumerator delayClickBtn(){
		iTween.ScaleTo(this.gameObject, iTween.Hash("scale", new Vector3 (1.2f,1.2f,1.2f), "time", 0.2f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.2f);
		iTween.ScaleTo(this.gameObject, iTween.Hash("scale", new Vector3 (1.0f,1.0f,1.0f), "time", 0.2f, "easetype", iTween.EaseType.linear));
	}
}
