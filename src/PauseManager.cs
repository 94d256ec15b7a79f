using UnityEngine;
using System.Collections;

/// <summary>
/// In-game pause popup: pausing, resuming, returning to the menu and restarting, with the scene's
/// Time.timeScale restored before leaving.
/// </summary>
public class PauseManager : Singleton<PauseManager>
{
	SoundController soundController;					//Đoạn lệnh sẽ gọi script soundController vào tập lệnh này
	FarmerController farmer;							//Đoạn lệnh sẽ gọi script farmer vào tập lệnh này

	//Đoạn lệnh tạo ra tham chiếu của gameObject
	public GameObject popupPause;					//Đoạn hiển thị gameObject popupPause trên giao diện Unity
	public GameObject shadow;						//Đoạn hiển thị gameObject shadow trên giao diện Unity
	public GameObject shadowGame;					//Đoạn hiển thị gameObject shadowGame trên giao diện Unity
	public GameObject popupQuestions;				//Đoạn hiển thị gameObject popupQuestions trên giao diện Unity
	public GameObject effClickBtn;					//Đoạn hiển thị gameObject effClickBtn trên giao diện Unity
	public GameObject btnQuest;						//Đoạn hiển thị gameObject btnQuest trên giao diện Unity
	public GameObject btnShop;						//Đoạn hiển thị gameObject btnShop trên giao diện Unity
	public GameObject btnShovel;					//Đoạn hiển thị gameObject btnShovel trên giao diện Unity

	//Đoạn lệnh tạo ra tham chiếu của transform
	public Transform posPause;						//Đoạn hiển thị transform posPause trên giao diện Unity
	public Transform posCam;						//Đoạn hiển thị transform posCam trên giao diện Unity
	public Transform posBtnPlay;					//Đoạn hiển thị transform posBtnPlay trên giao diện Unity
	public Transform posBtnMenu;					//Đoạn hiển thị transform posBtnMenu trên giao diện Unity
	public Transform posBtnReplay;					//Đoạn hiển thị transform posBtnReplay trên giao diện Unity

	[HideInInspector]
	public bool gamePause;								//Tạo ra một biến
	bool checkClickPause;								//Tạo ra một biến
	bool checkClick;									//Tạo ra một biến

	//Đoạn lệnh thực thi đâu tiên
	void Start ()
	{
		farmer = FarmerController.Instance;				//Sẽ tạo ra tham chiếu tức danh khi chúng ta cần gọi Singleton bên FarmerController
		soundController = SoundController.Instance;		//Sẽ tạo ra tham chiếu tức danh khi chúng ta cần gọi Singleton bên SoundController
	}

	void Update ()
	{
		// gamePause mirrors whether shadow is active each frame, so any popup that shows shadow
		// counts as paused.
		if(shadow.activeSelf == true)							//Nếu shadow được bật
		{
			gamePause = true;										//gamePause là true
		}
		else													//Nếu không
		{
			gamePause = false; 										//gamePause là false						
		}
	}

	//Button Pause
	public void BtnPause()						//Tạo ra một button gọi là BtnPause
	{
		// checkClick blocks presses while a pause or resume animation is still running;
		// checkClickPause makes the same button toggle between pause and resume.
		if(checkClick == false)					//Nếu checkClick là false
		{
			soundController.Sound2(1);				//Gọi Sound2 trong SoundController và chỉ định âm thanh là 1
			if(checkClickPause == true)				//nếu checkClickPause là true
			{
				StartCoroutine(delayBtnResume());		//Bắt đầu chạy coroutine có tên là delayBtnResume
			}
			else									//nếu không
			{
				StartCoroutine(delayBtnPause());		//Bắt đầu chạy coroutine có tên là delayBtnPause
			}
		}
	}

	/// <summary>
	/// timeScale is set to 0 only after the 0.6 second wait, since WaitForSeconds uses scaled time
	/// and would never finish once time is frozen.
	/// </summary>
	IEnumerator delayBtnPause()											//Tạo ra một coroutine
	{										
		checkClick = true;													//checkClick là true
		checkClickPause = true;												//checkClickPause là true
		// _working set true here and back to false on resume, around the pause.
		farmer._working = true;												//farmer._working là true
		btnQuest.SetActive(false);											//btnQuest bị tắt
		btnShop.SetActive(false);											//btnShop bị tắt
		btnShovel.SetActive(false);											//btnShovel bị tắt
		popupPause.SetActive (true);										//popupPause được mở
		shadow.SetActive (true);											//shading được mở
		popupQuestions.SetActive (false);									//popupQuestions bị tắt
		//tạo ra dịch chuyển kích cỡ của popupPause.gameObject trong vòng 0.3 giây với kiểu easy suôn sẽ, sẽ từ vị trí hiện tại tới posCam.position
		iTween.MoveTo(popupPause.gameObject, iTween.Hash ("position",posCam.position,"time",0.3f,"easetype", iTween.EaseType.linear));
		//tạo ra góc kích cỡ của popupPause.gameObject trong vòng 0.5 giây với kiểu easyOutBounce, sẽ từ kích cỡ hiện tại thành vector3 (1, 1, 1)
		iTween.ScaleTo(popupPause.gameObject, iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f,"easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.6f);																	//Từ thực thi câu lệnh tức nghỉ trong vòng 0.6 giây
		checkClick = false;																				//checkClick là false
		Time.timeScale = 0f;																			//thời gian của trò chơi là 0
	}

	//Button Resume
	public void BtnResume()							//Tạo ra một button gọi là BtnResume
	{
		if(checkClick == false)						//Nếu checkClick là false
		{
			soundController.Sound2(1);					//Gọi Sound2 trong SoundController và chỉ định âm thanh là 1
			StartCoroutine(delayBtnResume());			//Bắt đầu chạy coroutine có tên là delayBtnResume
		}
	}

	IEnumerator delayBtnResume()									//Tạo ra một coroutine
	{						
		checkClick = true;												//checkClick là true
		// timeScale is restored first so the 0.31 second WaitForSeconds below can elapse.
		Time.timeScale = 1f;											//thời gian của trò chơi là 1
		Instantiate (effClickBtn, posBtnPlay.position, Quaternion.identity); //Đoạn lệnh tạo ra hiệu ứng particle tại vị trí posBtnPlay
		checkClickPause = false;										//checkClickPause là false
		btnQuest.SetActive(true);										//btnQuest bị mở
		btnShop.SetActive(true);										//btnShop bị mở
		btnShovel.SetActive(true);										//btnShovel bị mở
		popupQuestions.SetActive (true);								//popupQuestions được mở
		//tạo ra dịch chuyển kích cỡ của popupPause.gameObject trong vòng 0.3 giây với kiểu easy suôn sẽ, sẽ từ vị trí hiện tại sẽ trở về posPause.position
		iTween.MoveTo(popupPause.gameObject, iTween.Hash ("position",posPause.position,"time",0.3f,"easetype", iTween.EaseType.linear));
		//tạo ra góc kích cỡ của popupPause.gameObject trong vòng 0.3 giây với kiểu easyOutBounce, sẽ biến mất
		iTween.ScaleTo(popupPause.gameObject, iTween.Hash("scale",new Vector3(0f,0f,0f),"time",0.3f,"easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.31f);													//Từ thực thi câu lệnh tức nghỉ trong vòng 0.31 giây
		farmer._working = false;													//farmer._working là false
		popupPause.SetActive (false);												//popupPause bị tắt
		shadow.SetActive (false);													//shading bị tắt
		// Also clears ShopManager's checkClick when the pause closes.
		ShopManager.Instance.checkClick = false;						//shopManager.Instance.checkclick là false
		checkClick = false;														//checkClick là false
	}

	//Button Menu
	public void BtnMenu()							//Tạo ra một button gọi là BtnMenu
	{
		soundController.Sound2(1);					//Gọi Sound2 trong SoundController và chỉ định âm thanh là 1
		StartCoroutine(delayBtnMenu());				//Bắt đầu chạy coroutine có tên là delayBtnMenu
	}

	IEnumerator delayBtnMenu()										//Tạo ra một coroutine
	{							
		// Time must run again before the wait, otherwise the coroutine would stay stuck while
		// paused and the scene would never load.
		Time.timeScale = 1f;											//thời gian của trò chơi là 1
		Instantiate (effClickBtn, posBtnMenu.position, Quaternion.identity);	//Đoạn lệnh tạo ra hiệu ứng particle tại vị trí posBtnMenu
		shadowGame.SetActive (true);									//shadowGame sẽ được bật lên
		shadowGame.GetComponent<Animator>().SetTrigger("sunset");		//tạo ra một trigger
		yield return new WaitForSeconds(1f);										//Từ thực thi câu lệnh tức nghỉ trong vòng 1 giây
		yield return new WaitForSeconds(0.1f);										//Từ thực thi câu lệnh tức nghỉ trong vòng 0.1 giây
		Application.LoadLevel("ScenesMenu");										//Thực hiện load scenes menu có tên là ScenesMenu
	}

	//Button Replay
	public void BtnReplay()						//Tạo ra một button gọi là BtnReplay
	{
		soundController.Sound2(1);				//Gọi Sound2 trong SoundController và chỉ định âm thanh là 1
		StartCoroutine(delayBtnReplay());		//Bắt đầu chạy coroutine có tên là delayBtnReplay
	}

	IEnumerator delayBtnReplay()										//Tạo ra một coroutine
	{							
		Time.timeScale = 1f;												//thời gian của trò chơi là 1
		Instantiate (effClickBtn, posBtnReplay.position, Quaternion.identity);		//Đoạn lệnh tạo ra hiệu ứng particle tại vị trí posBtnReplay
		btnQuest.SetActive(true);											//btnQuest bị mở
		btnShop.SetActive(true);											//btnShop bị mở
		btnShovel.SetActive(true);											//btnShovel bị mở
		// Replay wipes all saved progress before reloading ScenesFarm; unlike new game, the volume
		// levels are not written back.
		PlayerPrefs.DeleteAll();											//Xóa tất cả lưu đồ
		shadowGame.SetActive (true);										//shadowGame sẽ được bật lên
		shadowGame.GetComponent<Animator>().SetTrigger("sunset");			//tạo ra một trigger
		yield return new WaitForSeconds(1.1f);											//Từ thực thi câu lệnh tức nghỉ trong vòng 1.1 giây
		Application.LoadLevel("ScenesFarm");											//Thực hiện load scenes trò chơi có tên là ScenesFarm
	}
}
