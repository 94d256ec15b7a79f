using UnityEngine;
using System.Collections;

/// <summary>
/// Main menu controller: each button plays a click sound, spawns the eff particle at its own anchor
/// and runs a coroutine, so popups animate while input keeps flowing.
/// </summary>
public class MenuManager : MonoBehaviour
{
	SoundController soundController;		//Đoạn lệnh sẽ gọi script soundController vào tập lệnh này

	//Đoạn lệnh tạo ra tham chiếu của gameObject
	public GameObject popupExit;		//Đoạn hiển thị gameObject popupExit trên giao diện Unity
	public GameObject popupSetting;		//Đoạn hiển thị gameObject popupSetting trên giao diện Unity
	public GameObject popupGuide;		//Đoạn hiển thị gameObject popupGuide trên giao diện Unity
	public GameObject shadow;			//Đoạn hiển thị gameObject shadow trên giao diện Unity
	public GameObject shadowGame;		//Đoạn hiển thị gameObject shadowGame trên giao diện Unity
	public GameObject eff;				//Đoạn hiển thị gameObject eff trên giao diện Unity

	//Đoạn lệnh tạo ra tham chiếu của transform
	public Transform posCam;			//Đoạn hiển thị transform posCam trên giao diện Unity
	public Transform posBtnNewGame;		//Đoạn hiển thị transform posBtnNewGame trên giao diện Unity
	public Transform posBtnLoadGame;	//Đoạn hiển thị transform posBtnLoadGame trên giao diện Unity
	public Transform posBtnSetting;		//Đoạn hiển thị transform posBtnSetting trên giao diện Unity
	public Transform posBtnSettingOk;	//Đoạn hiển thị transform posBtnSettingOk trên giao diện Unity
	public Transform posBtnExit;		//Đoạn hiển thị transform posBtnExit trên giao diện Unity
	public Transform posBtnExitExit;	//Đoạn hiển thị transform posBtnExitExit trên giao diện Unity
	public Transform posBtnGuide;		//Đoạn hiển thị transform posBtnGuide trên giao diện Unity
	public Transform posBtnExitGuide;	//Đoạn hiển thị transform posBtnExitGuide trên giao diện Unity

	Animator shadowGameAnimator;		//Tạo ra một animator
	bool clickObj;						//Tạo ra một biến

	//Đoạn lệnh thực thi đâu tiên
	void Start ()
	{
		// shadowGame must be assigned with an Animator on it; Start, new game and continue all use
		// this cached reference.
		shadowGameAnimator = shadowGame.GetComponent<Animator>();		//Tạo ra tham chiếu để có thể gọi animator từ gameObject shadowGame
		soundController = SoundController.Instance;						//Sẽ tạo ra tham chiếu tức danh khi chúng ta cần gọi Singleton bên SoundController
		StartCoroutine(delayStart());									//Bắt đầu chạy coroutine có tên là delayStart
	}

	/// <summary>
	/// Runs the "dawn" transition on scene open, then hides shadowGame after 0.8 seconds so it
	/// stops covering the menu; a longer clip would be cut off at that point.
	/// </summary>
	IEnumerator delayStart()															//Tạo ra một coroutine
	{
		shadowGame.SetActive(true);														//shadowGame sẽ được bật lên
		shadowGameAnimator.SetTrigger("dawn");											//tạo ra một trigger
		yield return new WaitForSeconds(0.8f);											//Từ thực thi câu lệnh tức nghỉ trong vòng 0.8 giây
		shadowGame.SetActive(false);													//shadowGame sẽ được tắt
	}

	void Update ()
	{
		// IsPointerOverGameObject(0) keeps taps on UI buttons from also reaching the logo and
		// animals behind them through CastRay.
		if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(0) && Input.GetMouseButtonDown(0)) //nếu không chạm vào nút và nhấn chuột trái
		{
			CastRay();
		}
	}

	//Button New Game
	public void BtnNewGame()					//Tạo ra một button gọi là BtnNewGame
	{
		StartCoroutine(delayNewGame());			//Bắt đầu chạy coroutine có tên là delayNewGame
	}

	/// <summary>
	/// Starting a new game wipes every saved key, so the two volume levels are written straight
	/// back to keep the player's sound settings.
	/// </summary>
	IEnumerator delayNewGame()										//Tạo ra một coroutine
	{							
		shadowGame.SetActive(true);									//shadowGame sẽ được bật lên
		shadowGameAnimator.SetTrigger("sunset");					//tạo ra một trigger
		soundController.Sound2(1);									//Gọi Sound2 trong SoundController và chỉ định âm thanh là 1
		// DeleteAll must run before the two SetFloat calls below; in the other order the saved
		// volumes would be erased too.
		PlayerPrefs.DeleteAll();									//Xóa tất cả lưu đồ
		PlayerPrefs.SetFloat("numberMusic", soundController.numberMusic);	// numberMusic là số từ 0 đến 1 - và gán cho một playerPrefs
		PlayerPrefs.SetFloat("numberSound", soundController.numberSound);	// numberSound là số từ 0 đến 1 - và gán cho một playerPrefs
		Instantiate (eff, posBtnNewGame.position, Quaternion.identity);		//Đoạn lệnh tạo ra hiệu ứng particle tại vị trí posBtnNewGame
		// The 1 second wait lets the "sunset" transition and click effect play before the scene
		// changes.
		yield return new WaitForSeconds(1f);										//Từ thực thi câu lệnh tức nghỉ trong vòng 1 giây
		Application.LoadLevel("ScenesLevel");										//Thực hiện load scenes trò chơi có tên là ScenesLevel
	}

	//Button LoadGame
	public void BtnLoadGame()			//Tạo ra một button gọi là BtnLoadGame
	{
		StartCoroutine(delayLoadGame());			//Bắt đầu chạy coroutine có tên là delayLoadGame
	}

	/// <summary>
	/// Continuing keeps PlayerPrefs untouched, so ScenesLevel reads whatever progress is already
	/// saved.
	/// </summary>
	IEnumerator delayLoadGame()										//Tạo ra một coroutine
	{							
		soundController.Sound2(1);									//Gọi Sound2 trong SoundController và chỉ định âm thanh là 1
		shadowGame.SetActive(true);									//shadowGame sẽ được bật lên
		shadowGameAnimator.SetTrigger("sunset");					//tạo ra một trigger
		Instantiate (eff, posBtnLoadGame.position, Quaternion.identity);	//Đoạn lệnh tạo ra hiệu ứng particle tại vị trí posBtnLoadGame
		yield return new WaitForSeconds(1f);										//Từ thực thi câu lệnh tức nghỉ tronng vòng 1 giây
		Application.LoadLevel("ScenesLevel");										//Thực hiện load scenes trò chơi có tên là ScenesLevel
	}

	//Button Exit
	public void BtnExit()					//Tạo ra một button gọi là BtnExit
	{
		soundController.Sound2(1);				//Gọi Sound2 trong SoundController và chỉ định âm thanh là 1
		StartCoroutine(delayPopupExitIn());		//Bắt đầu chạy coroutine có tên là delayPopupExitIn
	}

	//Button OkExit
	public void BtnOkExit()					//Tạo ra một button gọi là BtnOkExit
	{
		soundController.Sound2(1);				//Gọi Sound2 trong SoundController và chỉ định âm thanh là 1
		Application.Quit();						//Thực hiện thoát game
	}

	//Button NoExit
	public void BtnNoExit()					//Tạo ra một button gọi là BtnNoExit
	{
		soundController.Sound2(1);				//Gọi Sound2 trong SoundController và chỉ định âm thanh là 1
		StartCoroutine(delayPopupExitOut());	//Bắt đầu chạy coroutine có tên là delayPopupExitOut
	}

	/// <summary>
	/// Popup opening pattern used by exit, setting and guide: show popup and shadow, move to posCam
	/// in 0.3 s, bounce scale to 1 in 0.5 s.
	/// </summary>
	IEnumerator delayPopupExitIn()											//Tạo ra một coroutine
	{															
		Instantiate (eff, posBtnExit.position, Quaternion.identity);		//Đoạn lệnh tạo ra hiệu ứng particle tại vị trí posBtnExit
		popupExit.SetActive(true);											//popupExit sẽ được mở
		shadow.SetActive(true);												//shadow sẽ được mở
		//tạo ra dịch chuyển kích cỡ của popupExit.gameObject trong vòng 0.3 giây với kiểu easy suôn sẽ, sẽ từ vị trí hiện tại tới posCam.position
		iTween.MoveTo(popupExit.gameObject, iTween.Hash ("position",posCam.position,"time",0.3f,"easetype", iTween.EaseType.linear));
		//tạo ra góc kích cỡ của popupExit.gameObject trong vòng 0.5 giây với kiểu easyOutBounce, sẽ từ kích cỡ hiện tại thành vector3 (1, 1, 1)
		iTween.ScaleTo(popupExit.gameObject, iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f,"easetype", iTween.EaseType.easeOutBounce));
		// The 0.6 second wait only outlasts the 0.5 second scale tween; nothing follows it in this
		// coroutine.
		yield return new WaitForSeconds(0.6f);																//Từ thực thi câu lệnh tức nghỉ trong vòng 0.6 giây
	}

	/// <summary>
	/// Reverses the open animation: shrink to zero and move back to posBtnExit in 0.3 s, then
	/// deactivate.
	/// </summary>
	IEnumerator delayPopupExitOut()											//Tạo ra một coroutine
	{																
		Instantiate (eff, posBtnExitExit.position, Quaternion.identity);	//Đoạn lệnh tạo ra hiệu ứng particle tại vị trí posBtnExitExit
		popupExit.SetActive(true);											//popupExit sẽ được mở
		shadow.SetActive(true);												//shadow sẽ được mở
		//tạo ra dịch chuyển kích cỡ của popupExit.gameObject trong vòng 0.3 giây với kiểu easy suôn sẽ, sẽ từ vị trí hiện tại sẽ trở về posBtnExit.position
		iTween.MoveTo(popupExit.gameObject, iTween.Hash ("position",posBtnExit.position,"time",0.3f,"easetype", iTween.EaseType.linear));
		//tạo ra góc kích cỡ của popupExit.gameObject trong vòng 0.3 giây với kiểu linear, sẽ biến mất
		iTween.ScaleTo(popupExit.gameObject, iTween.Hash("scale",new Vector3(0f,0f,0f),"time",0.3f,"easetype", iTween.EaseType.linear));
		// 0.31 seconds is just past the 0.3 second tweens, so the popup is already at scale zero
		// when it is deactivated.
		yield return new WaitForSeconds(0.31f);															//Từ thực thi câu lệnh tức nghỉ trong vòng 0.31 giây
		popupExit.SetActive(false);																		//popupExit sẽ được đóng
		shadow.SetActive(false);																		//shadow sẽ được đóng
	}

	//Button Setting
	public void BtnSetting()				//Tạo ra một button gọi là BtnSetting
	{
		soundController.Sound2(1);				//Gọi Sound2 trong SoundController và chỉ định âm thanh là 1
		StartCoroutine(delayPopupSettingIn());	//Bắt đầu chạy coroutine có tên là delayPopupSettingIn
	}

	//coroutine
	IEnumerator delayPopupSettingIn()										//Tạo ra một coroutine
	{		
		Instantiate (eff, posBtnSetting.position, Quaternion.identity); 	//Đoạn lệnh tạo ra hiệu ứng particle tại vị trí posBtnSetting
		popupSetting.SetActive(true);										//popupSetting sẽ được mở
		shadow.SetActive(true);												//shadow sẽ được mở
		//tạo ra dịch chuyển kích cỡ của popupSetting.gameObject trong vòng 0.3 giây với kiểu easy suôn sẽ, sẽ từ vị trí hiện tại tới posCam.position
		iTween.MoveTo(popupSetting.gameObject, iTween.Hash ("position",posCam.position,"time",0.3f,"easetype", iTween.EaseType.linear));
		//tạo ra góc kích cỡ của popupSetting.gameObject trong vòng 0.5 giây với kiểu easyOutBounce, sẽ từ kích cỡ hiện tại thành vector3 (1, 1, 1)
		iTween.ScaleTo(popupSetting.gameObject, iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f,"easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.6f);																//Từ thực thi câu lệnh tức nghỉ trong vòng 0.6 giây
	}

	//Button Ok Setting
	public void BtnOkSetting()					//Tạo ra một button gọi là BtnOkSetting
	{
		soundController.Sound2(1);				//Gọi Sound2 trong SoundController và chỉ định âm thanh là 1
		StartCoroutine(delayPopupSettingOut());	//Bắt đầu chạy coroutine có tên là delayPopupSettingOut
	}

	/// <summary>
	/// Volumes are saved only when Ok closes the settings popup, after the 0.31 second close
	/// animation.
	/// </summary>
	IEnumerator delayPopupSettingOut()											//Tạo ra một coroutine
	{															
		Instantiate (eff, posBtnSettingOk.position, Quaternion.identity);		//Đoạn lệnh tạo ra hiệu ứng particle tại vị trí posBtnSettingOk
		popupSetting.SetActive(true);											//popupSetting sẽ được mở
		shadow.SetActive(true);													//shadow sẽ được mở
		//tạo ra dịch chuyển kích cỡ của popupSetting.gameObject trong vòng 0.3 giây với kiểu easy suôn sẽ, sẽ từ vị trí hiện tại sẽ trở về posBtnSetting.position
		iTween.MoveTo(popupSetting.gameObject, iTween.Hash ("position",posBtnSetting.position,"time",0.3f,"easetype", iTween.EaseType.linear));
		//tạo ra góc kích cỡ của popupSetting.gameObject trong vòng 0.3 giây với kiểu linear, sẽ biến mất
		iTween.ScaleTo(popupSetting.gameObject, iTween.Hash("scale",new Vector3(0f,0f,0f),"time",0.3f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.31f);																//Từ thực thi câu lệnh tức nghỉ trong vòng 0.31 giây
		PlayerPrefs.SetFloat("numberMusic", soundController.numberMusic);					// numberMusic là số từ 0 đến 1 - và gán cho một playerPrefs
		PlayerPrefs.SetFloat("numberSound", soundController.numberSound);					// numberSound là số từ 0 đến 1 - và gán cho một playerPrefs
		popupSetting.SetActive(false);															//popupSetting sẽ được đóng
		shadow.SetActive(false);																//shadow sẽ được đóng
	}

	//Button Guide
	public void BtnGuide()					//Tạo ra một button gọi là BtnGuide
	{
		soundController.Sound2(1);				//Gọi Sound2 trong SoundController và chỉ định âm thanh là 1
		StartCoroutine(delayPopupGuideIn());	//Bắt đầu chạy coroutine có tên là delayPopupGuideIn
	}

	//Button Exit Guide
	public void BtnExitGuide()					//Tạo ra một button gọi là BtnExitGuide
	{
		soundController.Sound2(1);					//Gọi Sound2 trong SoundController và chỉ định âm thanh là 1
		StartCoroutine(delayPopupGuideOut());		//Bắt đầu chạy coroutine có tên là delayPopupGuideOut
	}

	IEnumerator delayPopupGuideIn()										//Tạo ra một coroutine
	{															
		Instantiate (eff, posBtnGuide.position, Quaternion.identity);	//Đoạn lệnh tạo ra hiệu ứng particle tại vị trí posBtnGuide
		popupGuide.SetActive(true);										//popupGuide sẽ được mở
		shadow.SetActive(true);											//shadow sẽ được mở
		//tạo ra dịch chuyển kích cỡ của popupGuide.gameObject trong vòng 0.3 giây với kiểu easy suôn sẽ, sẽ từ vị trí hiện tại tới posCam.position
		iTween.MoveTo(popupGuide.gameObject, iTween.Hash ("position",posCam.position,"time",0.3f,"easetype", iTween.EaseType.linear));
		//tạo ra góc kích cỡ của popupGuide.gameObject trong vòng 0.5 giây với kiểu easyOutBounce, sẽ từ kích cỡ hiện tại thành vector3 (1, 1, 1)
		iTween.ScaleTo(popupGuide.gameObject, iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f,"easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.6f);															//Từ thực thi câu lệnh tức nghỉ trong vòng 0.6 giây
	}

	//Tạo ra một coroutine tên là delayPopupGuideOut
	IEnumerator delayPopupGuideOut()										//Tạo ra một coroutine
	{															
		Instantiate (eff, posBtnExitGuide.position, Quaternion.identity);	//Đoạn lệnh tạo ra hiệu ứng particle tại vị trí posBtnExitGuide
		popupGuide.SetActive(true);											//popupGuide sẽ được mở
		shadow.SetActive(true);												//shadow sẽ được mở
		//tạo ra dịch chuyển kích cỡ của popupGuide.gameObject trong vòng 0.3 giây với kiểu easy suôn sẽ, sẽ từ vị trí hiện tại tới posBtnExitGuide.position
		iTween.MoveTo(popupGuide.gameObject, iTween.Hash ("position",posBtnExitGuide.position,"time",0.3f,"easetype", iTween.EaseType.linear));
		//tạo ra góc kích cỡ của popupGuide.gameObject trong vòng 0.3 giây với kiểu linear, sẽ biến mất
		iTween.ScaleTo(popupGuide.gameObject, iTween.Hash("scale",new Vector3(0f,0f,0f),"time",0.3f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.31f);																//Từ thực thi câu lệnh tức nghỉ trong vòng 0.31 giây
		popupGuide.SetActive(false);																		//popupGuide sẽ được đóng
		shadow.SetActive(false);																			//shadow sẽ được đóng
	}

	/// <summary>
	/// Picks the 2D collider under the tap; only the tags "menu_logo", "menu_cow" and "menu_sheep"
	/// react.
	/// </summary>
	void CastRay()
	{
		//Raycast 2D là 1 tia tưởng tượng giống như dòng ánh sáng từ bóng đèn vào 1 hướng.
		// Đối tượng sau khi bị chiếu của Raycast 2D sẽ mang thông tin để ta thực thi mệnh lệnh, trả lời hoặc hỏi
		//Tạo ra một tham chiếu của Ray data 
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); //đoạn lệnh này sẽ bắn ra 1 đường thẳng từ con trỏ chuột mình đến 1 điểm xa
		//Tạo ra tham chiếu của 1 data khác
		RaycastHit2D hit = Physics2D.Raycast(ray.origin,ray.direction,Mathf.Infinity); // đoạn lệnh này sẽ tạo ra một kiểu dữ liệu tia chão cho đối tượng
		//nếu tự tạo ra một kiểu thông tin lưu trữ có tên là hit mà đã chạm với đối tượng
		if(hit)
		{
			if(hit.collider.tag == "menu_logo")					//nếu tag hit.collider = "menu_logo"
			{
				StartCoroutine(delayLogoClick(hit.collider.gameObject));			//Bắt đầu chạy coroutine có tên là delayLogoClick và gameObject là hit.collider
			}
			if(hit.collider.tag == "menu_cow")					//nếu tag hit.collider = "menu_cow"
			{
				// The cow and sheep play different Sound3 clips, 5 and 3, but share the same
				// bounce animation.
				soundController.Sound3(5);								//Gọi Sound3 trong SoundController và chỉ định âm thanh là 5
				StartCoroutine(delayPetClick(hit.collider.gameObject)); 			//Bắt đầu chạy coroutine có tên là delayPetClick và gameObject là hit.collider
			}
			if(hit.collider.tag == "menu_sheep")					//nếu tag hit.collider = "menu_sheep"
			{
				soundController.Sound3(3);								//Gọi Sound3 trong SoundController và chỉ định âm thanh là 3
				StartCoroutine(delayPetClick(hit.collider.gameObject)); 			//Bắt đầu chạy coroutine có tên là delayPetClick và gameObject là hit.collider
			}
		}
	}

	//coroutine
	IEnumerator delayLogoClick(GameObject logoGame)				//Tạo ra một coroutine 
	{
		Animator logoGameAnimator = logoGame.GetComponent<Animator>();
		// The Animator is turned off during the pulse so it does not override the tween's scale,
		// and its enabled state doubles as a busy flag that ignores repeated taps.
		if(logoGameAnimator.enabled == true)						//Nếu logoGameAnimator không bị vô hiệu hóa
		{
			logoGameAnimator.enabled = false;							//logoGameAnimator bị vô hiệu hóa
			//tạo ra dịch chuyển kích cỡ của logoGame.gameObject trong vòng 0.3 giây với kiểu easyOutQuad, sẽ từ kích cỡ hiện tại thành vector3 (1.075, 1.075, 1.075)
			iTween.ScaleTo(logoGame.gameObject, iTween.Hash("scale",new Vector3(1.075f,1.075f,1.075f),"time",0.3f,"easetype", iTween.EaseType.easeOutQuad));
			yield return new WaitForSeconds(0.3f);														//Từ thực thi câu lệnh tức nghỉ trong vòng 0.3 giây
			//tạo ra dịch chuyển kích cỡ của logoGame.gameObject trong vòng 0.5 giây với kiểu linear, sẽ từ kích cỡ hiện tại sẽ trở về vector3 (1, 1, 1)
			iTween.ScaleTo(logoGame.gameObject, iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f,"easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(0.5f);														//Từ thực thi câu lệnh tức nghỉ trong vòng 0.5 giây
			logoGameAnimator.enabled = true;															//logoGameAnimator được bật
		}
	}

	//Tạo ra một coroutine
	IEnumerator delayPetClick(GameObject pet)				
	{
		if(clickObj == false)										//Nếu clickObj là fasle
		{
			clickObj = true;											//clickObj là true
			//tạo ra dịch chuyển kích cỡ của pet.gameObject trong vòng 0.3 giây với kiểu easyOutQuad, sẽ từ kích cỡ hiện tại thành vector3 (1.075, 1.075, 1.075)
			iTween.ScaleTo(pet.gameObject, iTween.Hash("scale",new Vector3(1.075f,1.075f,1.075f),"time",0.3f,"easetype", iTween.EaseType.easeOutQuad));
			yield return new WaitForSeconds(0.3f);														//Từ thực thi câu lệnh tức nghỉ trong vòng 0.3 giây
			//tạo ra dịch chuyển kích cỡ của pet.gameObject trong vòng 0.5 giây với kiểu linear, sẽ từ kích cỡ hiện tại sẽ trở về vector3 (1, 1, 1)
			iTween.ScaleTo(pet.gameObject, iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f,"easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(0.5f);														//Từ thực thi câu lệnh tức nghỉ trong vòng 0.5 giây
			clickObj = false;											//clickObj là false
		}
	}
}
