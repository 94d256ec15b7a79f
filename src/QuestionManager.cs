/*
 * Runs the farm's daily order board: it builds each day's orders from the week and day held by
 * TimeWeekManager, checks them against StoreManager stock and drives the end-of-day and
 * end-of-week flow. CheckFinishQuest ticks an order once stock reaches its count, and
 * CheckFinishQuestDay opens the finish popup when every shown order is ticked, storing the seconds
 * left and pausing time. The OK coroutine pays the day, then resets orders, store and failed
 * plants, sets the next day's length and saves; on day 6, which has no orders, it opens the weekly
 * summary instead. Pay and finish times pass between these steps through PlayerPrefs keys built
 * from the day number.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class QuestionManager : Singleton<QuestionManager> {

	/// <summary>
	/// Cached once in Start from each manager's Instance. Methods here use them without null
	/// checks, so they rely on Start having run.
	/// </summary>
	private FarmManager farmManager;
	private FarmerController farmer;
	private StoreManager storeManager;
	private TimeWeekManager timeWeekManager;
	private UIManager uiManager;
	private SoundController soundController;
	private SaveLoadManager save;
	/// <summary>
	/// Animator on shadowGame, driven by the sunset and dawn triggers that cover each day change.
	/// </summary>
	private Animator animShadowGame;

	/// <summary>
	/// checkBtn is true while the order popup is sliding in or out, and BtnQuestionDay ignores taps
	/// then; checkBtnQuestionDay is true once the popup has fully slid in, and decides whether the
	/// next tap closes or opens it.
	/// </summary>
	private bool checkBtn, checkBtnQuestionDay;
	/// <summary>
	/// oftenMoney is the base pay for the current day, set by OftenMoney; bonusMoney holds the
	/// stored seconds left for that day, which the payout adds on top.
	/// </summary>
	public int oftenMoney, bonusMoney;

	/// <summary>
	/// Required item count per order id, written by QuestionController and compared with
	/// StoreManager stock in CheckFinishQuest. Id n always goes with finishQn and listQuest[n].
	/// </summary>
	public int numberItemQ0, numberItemQ1, numberItemQ2, numberItemQ3, numberItemQ4;
	public int numberItemQ5, numberItemQ6, numberItemQ7, numberItemQ8, numberItemQ9;
	public int numberItemQ10, numberItemQ11, numberItemQ12, numberItemQ13, numberItemQ14;
	public int numberItemQ15, numberItemQ16, numberItemQ17, numberItemQ18, numberItemQ19;
	public int numberItemQ20, numberItemQ21, numberItemQ22, numberItemQ23, numberItemQ24;
	public int numberItemQ25, numberItemQ26, numberItemQ27, numberItemQ28, numberItemQ29;
	public int numberItemQ30, numberItemQ31, numberItemQ32;

	/// <summary>
	/// Per-order done flags, set in CheckFinishQuest and all cleared together in
	/// delayBtnOKPopupFinish. Ticks on screen come from CheckTickQuest, not from reading these
	/// flags.
	/// </summary>
	public bool finishQ0, finishQ1, finishQ2, finishQ3, finishQ4;
	public bool finishQ5, finishQ6, finishQ7, finishQ8, finishQ9;
	public bool finishQ10, finishQ11, finishQ12, finishQ13, finishQ14;
	public bool finishQ15, finishQ16, finishQ17, finishQ18, finishQ19;
	public bool finishQ20, finishQ21, finishQ22, finishQ23, finishQ24;
	public bool finishQ25, finishQ26, finishQ27, finishQ28, finishQ29;
	public bool finishQ30, finishQ31, finishQ32;

	/// <summary>
	/// True once the day's board is complete, or at once on day 6, which has no orders; only
	/// delayBtnOKPopupFinish clears it.
	/// </summary>
	public bool finishQuestDay;

	/// <summary>
	/// posQD0 and posQD1 are the hidden and shown positions of the order popup; posCam is where the
	/// finish popup flies in to, posTime where it shrinks away to, and posBtnOK where the OK click
	/// effect spawns.
	/// </summary>
	public Transform posQD0, posQD1, posCam, posTime, posBtnOK;
	public GameObject btnQuestionDay, popupQuestionDay, listQuest0, popupFinish, popupFinishWeek, effClickBtn;
	public GameObject btnShop, btnQuest, btnShovel, btnPause, shadow, shadowGame, listQuestG, listPosQuestG, imgSunday;

	/// <summary>
	/// listQuest is indexed by order id, so it needs at least 33 entries; listQuestLock holds the
	/// board slots, whose active state SortQuestion uses to hand out positions in array order.
	/// </summary>
	public GameObject[] listQuest, listQuestLock, listDay;
	public GameObject[] listPopupFinishWeekQuest, listPopupFinishWeekPosQuest;
	/// <summary>
	/// Seven entries each, one row per day 0 to 6, filled by UpdatePopupFinishWeek.
	/// </summary>
	public Text[] txtPopupFinishWeekTime, txtPopupFinishWeekOften;
	/// <summary>
	/// listSpriteIconCustomer is indexed by the day number in delayShowFinish, so it needs an entry
	/// for each day that can finish.
	/// </summary>
	public Sprite[] listSpriteIconCustomer, listSpriteIconQuestions;

	/// <summary>
	/// Index 0 is used when the system language is Vietnamese and index 1 otherwise, both for
	/// imgSunday and for the rest-day popup.
	/// </summary>
	public Sprite[] listImgSunday;
	public GameObject popupSunday;

    /// <summary>
    /// Caches the managers and the overlay animator, then hands board setup to delayQuest, so the
    /// week and day it reads are those held half a second after the scene starts.
    /// </summary>
    void Start()
	{
		farmManager = FarmManager.Instance;
		save = SaveLoadManager.Instance;
		storeManager = StoreManager.Instance;
		timeWeekManager = TimeWeekManager.Instance;
		uiManager = UIManager.Instance;
		soundController = SoundController.Instance;
		farmer = FarmerController.Instance;
		animShadowGame = shadowGame.GetComponent<Animator>();
		StartCoroutine(delayQuest());
	}

	/// <summary>
	/// First board setup. WaitForSeconds uses scaled time, so this pause only passes while
	/// Time.timeScale is above zero.
	/// </summary>
	IEnumerator delayQuest()
	{
		yield return new WaitForSeconds(0.5f);
		// QuestionController and OftenMoney both run before UpdateText, so anything it reads from
		// this class is already current.
		QuestionController();
		OftenMoney();
		uiManager.UpdateText();
		// Day 6 has no orders, so its board is swapped for the rest-day image; every other day
		// shows the order list.
		if(timeWeekManager.day == 6)
		{
			ShowSunday();
		}
		else
		{
			OffSunday();
		}
	}

	/// <summary>
	/// Toggles the order popup. Taps made during a slide are dropped through checkBtn, and the open
	/// flag picks the direction. The click effect for closing is spawned here, while
	/// delayPopupQuestionDayIn spawns its own.
	/// </summary>
	public void BtnQuestionDay()
	{
		if(!checkBtn)
		{
			soundController.Sound2(1);
			if(checkBtnQuestionDay)
			{
				Instantiate(effClickBtn, btnQuest.transform.position, Quaternion.identity);
				StartCoroutine(delayPopupQuestionDayOut());
			}
			else
			{
				StartCoroutine(delayPopupQuestionDayIn());
			}
		}
	}

	/// <summary>
	/// Opens the popup. It hides btnQuest's second child, the marker CheckTickQuest shows when an
	/// order completes, and holds camera follow at 0 during the 0.5 s bounce. The 0.6 s wait
	/// outlasts the tween before the flags flip and follow returns to 7.
	/// </summary>
	IEnumerator delayPopupQuestionDayIn()
	{
		Instantiate(effClickBtn, btnQuest.transform.position, Quaternion.identity);
		checkBtn = true;
		btnQuest.transform.GetChild(1).gameObject.SetActive(false);
		popupQuestionDay.SetActive(true);
		// camFollowFactor is a static field on MobileTouchCamera, so this value applies to the
		// touch camera wherever it is read, until it is set back to 7.
		BitBenderGames.MobileTouchCamera.camFollowFactor = 0f;
		iTween.MoveTo(popupQuestionDay.gameObject, iTween.Hash("position",posQD1.position,"time",0.5f,"easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.6f);
		checkBtnQuestionDay = true;
		checkBtn = false;
		BitBenderGames.MobileTouchCamera.camFollowFactor = 7f;
	}

	/// <summary>
	/// Closes the popup with a 0.5 s linear slide to posQD0. It deactivates the popup only after
	/// 0.8 s, so the slide plays in full, and camera follow stays at 0 until then.
	/// </summary>
	IEnumerator delayPopupQuestionDayOut()
	{
		BitBenderGames.MobileTouchCamera.camFollowFactor = 0f;
		checkBtn = true;
		iTween.MoveTo(popupQuestionDay.gameObject, iTween.Hash("position",posQD0.position,"time",0.5f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.8f);
		checkBtnQuestionDay = false;
		checkBtn = false;
		popupQuestionDay.SetActive(false);
		BitBenderGames.MobileTouchCamera.camFollowFactor = 7f;
	}

	/// <summary>
	/// Same close as delayPopupQuestionDayOut, but camFollowFactor is left unchanged. Being public,
	/// it is started from elsewhere through StartCoroutine.
	/// </summary>
	public IEnumerator delayPopupQuestionDayOutKeepCamera()
	{
		checkBtn = true;
		iTween.MoveTo(popupQuestionDay.gameObject, iTween.Hash("position",posQD0.position,"time",0.5f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.8f);
		checkBtnQuestionDay = false;
		checkBtn = false;
		popupQuestionDay.SetActive(false);
	}

	public void BtnOKPopupFinish()
	{
		soundController.Sound2(1);
		StartCoroutine(delayBtnOKPopupFinish());
	}

	/// <summary>
	/// Ends the day: pays out and stores the day's figures, then either opens the weekly summary on
	/// day 6 or rebuilds the board, store, plants and day length for the next day and saves.
	/// </summary>
	IEnumerator delayBtnOKPopupFinish()
	{
		// delayShowFinish left Time.timeScale at 0. It has to be 1 before the WaitForSeconds calls
		// below, which use scaled time and would never end otherwise.
		Time.timeScale = 1f; 
		Instantiate(effClickBtn, posBtnOK.position, Quaternion.identity);
		// Shrinks the finish popup toward posTime over 0.3 s while the overlay comes on and plays
		// its sunset.
		iTween.MoveTo(popupFinish.gameObject, iTween.Hash("position",posTime.position,"time",0.3f,"easetype", iTween.EaseType.linear));
		iTween.ScaleTo(popupFinish.gameObject, iTween.Hash("scale",new Vector3(0f,0f,0f),"time",0.3f,"easetype", iTween.EaseType.linear));
		shadow.SetActive(false);
		shadowGame.SetActive(true);
		animShadowGame.SetTrigger("sunset");
		yield return new WaitForSeconds(0.8f);
		// delayShowFinish hid the order popup; it is shown again here, before the flags are
		// cleared.
		popupQuestionDay.SetActive(true);
		finishQuestDay = false;
		// All 33 order flags are cleared, so no tick state carries into the next board.
		finishQ0 = false;
		finishQ1 = false;
		finishQ2 = false;
		finishQ3 = false;
		finishQ4 = false;
		finishQ5 = false;
		finishQ6 = false;
		finishQ7 = false;
		finishQ8 = false;
		finishQ9 = false;
		finishQ10 = false;
		finishQ11 = false;
		finishQ12 = false;
		finishQ13 = false;
		finishQ14 = false;
		finishQ15 = false;
		finishQ16 = false;
		finishQ17 = false;
		finishQ18 = false;
		finishQ19 = false;
		finishQ20 = false;
		finishQ21 = false;
		finishQ22 = false;
		finishQ23 = false;
		finishQ24 = false;
		finishQ25 = false;
		finishQ26 = false;
		finishQ27 = false;
		finishQ28 = false;
		finishQ29 = false;
		finishQ30 = false;
		finishQ31 = false;
		finishQ32 = false;
		// Day 6 earns no pay here, and coinday6 is never written by this method.
		if(timeWeekManager.day != 6)
		{
			// Pay is the base oftenMoney plus the stored seconds left, truncated to whole coins.
			// Example: week 0, day 0 gives ((0+1)*200+200)*1 = 400; with 37.8 seconds stored that
			// adds 37, so 437 coins. With no stored time the default 50 is used.
			storeManager.AddCoin(oftenMoney + (int)PlayerPrefs.GetFloat("time" + timeWeekManager.day +"finish",50f));
			// Per-day earnings are saved for the weekly summary.
			PlayerPrefs.SetInt("coinday" + timeWeekManager.day, oftenMoney + (int)PlayerPrefs.GetFloat("time" + timeWeekManager.day +"finish",50f));
		}
		// The running coin total is saved for the weekly summary, on the rest day too. It is read
		// after AddCoin, so it already includes today's pay.
		PlayerPrefs.SetInt("cointotal" + timeWeekManager.day, storeManager.numberCoin);
		// Day 6 stops here: the summary popup's buttons carry on through delayBtnOKPopupFinishWeek
		// or back to the menu.
		if(timeWeekManager.day == 6)
		{
			StartCoroutine(delayShowFinishWeek());
		}
		else
		{
			// Leaving day 5 plays the rest-day popup first. The overlay gets a dawn trigger and is
			// hidden after 0.8 s; then the popup bounces in, stays 2 s and bounces out.
			if(timeWeekManager.day == 5)
			{
				if(Application.systemLanguage.ToString() == "Vietnamese")
				{
					popupSunday.transform.GetChild(1).GetComponent<Image>().sprite = listImgSunday[0];
				}
				else
				{
					popupSunday.transform.GetChild(1).GetComponent<Image>().sprite = listImgSunday[1];
				}
				
				animShadowGame.SetTrigger("dawn");
				yield return new WaitForSeconds(0.8f);
				shadowGame.SetActive(false);
				popupSunday.SetActive(true);

				iTween.ScaleTo(popupSunday.gameObject, iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f,"easetype", iTween.EaseType.easeOutBounce));
				yield return new WaitForSeconds(2f);
				iTween.ScaleTo(popupSunday.gameObject, iTween.Hash("scale",new Vector3(0f,0f,0f),"time",0.5f,"easetype", iTween.EaseType.easeOutBounce));
				yield return new WaitForSeconds(0.6f);
				popupSunday.SetActive(false);
			}
			
			// From here on, day and week are read after AddDay has run, so the board, the store
			// reset and the day length below all follow its values.
			timeWeekManager.AddDay();
			popupFinish.SetActive(false);
			uiManager.UpdateText();
			yield return new WaitForSeconds(0.1f);
			// Every slot is re-armed before QuestionController, because SortQuestion places each
			// order in the first still-active slot; without this the new orders would keep their
			// old positions.
			for (int i = 0; i < listQuestLock.Length; i++) 
			{
				listQuestLock[i].SetActive(true);
			}
			QuestionController();
			storeManager.ResetStore();

			// Clears every tick: child 1 off and child 2 on, the same as CheckTickQuest's false
			// branch.
			for (int i = 0; i < listQuest.Length; i++) 
			{
				listQuest[i].transform.GetChild(1).gameObject.SetActive(false);
				listQuest[i].transform.GetChild(2).gameObject.SetActive(true);
			}
			// Clears failed crops. On each land tile, idPlantGrowing picks the child that holds
			// the current plant, so it must be below that tile's child count, and 0 is skipped. A
			// plant that is dead, dry or bugged gets its flags and harvest count reset and is
			// hidden with its first sprite, and its tile is marked not cropping. Healthy plants
			// are left as they are.
			for (int i = 0; i < farmManager.Land.transform.childCount; i++)
			{
				int idPlant = farmManager.Land.transform.GetChild(i).GetComponent<LandManager>().idPlantGrowing;
				if(idPlant > 0)
				{
					if(farmManager.Land.transform.GetChild(i).transform.GetChild(idPlant).transform.GetComponent<PlantManager>().diePlant
						|| farmManager.Land.transform.GetChild(i).transform.GetChild(idPlant).transform.GetComponent<PlantManager>().droughtLand
						|| farmManager.Land.transform.GetChild(i).transform.GetChild(idPlant).transform.GetComponent<PlantManager>().bugPlant)
					{
						farmManager.Land.transform.GetChild(i).GetComponent<LandManager>().cropping = false;

						farmManager.Land.transform.GetChild(i).transform.GetChild(idPlant).transform.GetComponent<PlantManager>().timesHarvest = 0;
						farmManager.Land.transform.GetChild(i).transform.GetChild(idPlant).transform.GetComponent<PlantManager>().diePlant = false;
						farmManager.Land.transform.GetChild(i).transform.GetChild(idPlant).transform.GetComponent<PlantManager>().droughtLand = false;
						farmManager.Land.transform.GetChild(i).transform.GetChild(idPlant).transform.GetComponent<PlantManager>().bugPlant = false;

						farmManager.Land.transform.GetChild(i).transform.GetChild(idPlant).gameObject.SetActive(false);
						// The sprite is set back to listSpritePlant[0] while the plant is hidden,
						// so that is what shows when it is next activated, unless something sets
						// another sprite first.
						farmManager.Land.transform.GetChild(i).transform.GetChild(idPlant).gameObject.GetComponent<SpriteRenderer>().sprite = farmManager.Land.transform.GetChild(i).transform.GetChild(idPlant).gameObject.GetComponent<PlantManager>().listSpritePlant[0];
					}
				}
			}

			// Sets the new day's length in seconds from the week, with a shorter length when the
			// day is 6: week 0 gives 180 or 90, week 1 240 or 120, weeks 2 and 3 300 or 120, weeks
			// 4 to 6 300 or 180, and any other week 420 or 180.
			switch(timeWeekManager.week)
			{
			case 0:
				if(timeWeekManager.day == 6)
				{
					timeWeekManager.timeDay = 90f;
				}
				else
				{
					timeWeekManager.timeDay = 180f;
				}
				break;

			case 1:
				if(timeWeekManager.day == 6)
				{
					timeWeekManager.timeDay = 120f;
				}
				else
				{
					timeWeekManager.timeDay = 240f;
				}
				break;
					
			case 2:
				if(timeWeekManager.day == 6)
				{
					timeWeekManager.timeDay = 120f;
				}
				else
				{
					timeWeekManager.timeDay = 300f;
				}
				break;

			case 3:
				if(timeWeekManager.day == 6)
				{
					timeWeekManager.timeDay = 120f;
				}
				else
				{
					timeWeekManager.timeDay = 300f;
				}
				break;

			case 4:
				if(timeWeekManager.day == 6)
				{
					timeWeekManager.timeDay = 180f;
				}
				else
				{
					timeWeekManager.timeDay = 300f;
				}
				break;

			case 5:
				if(timeWeekManager.day == 6)
				{
					timeWeekManager.timeDay = 180f;
				}
				else
				{
					timeWeekManager.timeDay = 300f;
				}
				break;

			case 6:
				if(timeWeekManager.day == 6)
				{
					timeWeekManager.timeDay = 180f;
				}
				else
				{
					timeWeekManager.timeDay = 300f;
				}
				break;

			default:
				if(timeWeekManager.day == 6)
				{
					timeWeekManager.timeDay = 180f;
				}
				else
				{
					timeWeekManager.timeDay = 420f;
				}
				break;
			}
			// The countdown restarts from the full length; delayShowFinish later stores whatever
			// is left of it as the day's time bonus.
			timeWeekManager.timeRemaining = timeWeekManager.timeDay;
			timeWeekManager.ToDay();

			// Run again so the base pay matches the new day and week before the save.
			OftenMoney();
			farmManager.watchedAd = false;
			save.Save();
			// Clears the working flag that delayShowFinish set while the popup was open.
			farmer._working = false;	
			// On day 6 no dawn is triggered and shadowGame is not hidden by the waits below.
			if(timeWeekManager.day != 6)
			{
				animShadowGame.SetTrigger("dawn");	
			}

			// On other days the 0.5 s and 0.3 s waits give the dawn animation 0.8 s before
			// shadowGame is hidden, the same wait used after dawn on day 5.
			yield return new WaitForSeconds(0.5f);
			if(timeWeekManager.day != 6)
			{
				yield return new WaitForSeconds(0.3f);
				shadowGame.SetActive(false);
			}
			
			// A full-screen ad is requested only when some network is reachable.
			if(Application.internetReachability != NetworkReachability.NotReachable)
			{
				MyAdvertisement.ShowFullNormal();
			}
			uiManager.UpdateText();
			yield return new WaitForSeconds(0.3f);
			// The HUD buttons hidden by delayShowFinish come back last, after the sound.
			soundController.Sound3(18);
			popupFinish.SetActive(false);
			btnShop.SetActive(true);
			btnPause.SetActive(true);
			btnQuest.SetActive(true);
			btnShovel.SetActive(true);
		}
	}

	public void BtnOKPopupFinishWeek()
	{
		soundController.Sound2(1);
		StartCoroutine(delayBtnOKPopupFinishWeek());
	}

	/// <summary>
	/// Closes the weekly summary and starts the next week. It repeats the next-day reset of
	/// delayBtnOKPopupFinish and saves, then plays a sunset and loads ScenesLevel instead of fading
	/// back in.
	/// </summary>
	IEnumerator delayBtnOKPopupFinishWeek() 
	{
		// delayShowFinishWeek froze camera follow; it is restored first.
		BitBenderGames.MobileTouchCamera.camFollowFactor = 7f;
		popupFinishWeek.SetActive(false);
		// This wait and the later ones use scaled time; timeScale was set to 1 in
		// delayBtnOKPopupFinish before the summary opened.
		yield return new WaitForSeconds(0.1f);
		timeWeekManager.AddDay();
		popupFinish.SetActive(false);
		uiManager.UpdateText();
		yield return new WaitForSeconds(0.1f);
		for (int i = 0; i < listQuestLock.Length; i++) 
		{
			listQuestLock[i].SetActive(true);
		}
		QuestionController();
		storeManager.ResetStore();
		// Only listQuest entries 0 to 9 have their ticks reset here, so listQuest needs at least
		// ten entries.
		for (int i = 0; i < 10; i++) 
		{
			listQuest[i].transform.GetChild(1).gameObject.SetActive(false);
			listQuest[i].transform.GetChild(2).gameObject.SetActive(true);
		}

		// Same failed-crop clean-up as the daily path: dead, dry or bugged plants are reset and
		// hidden, and their tiles marked not cropping.
		for (int i = 0; i < farmManager.Land.transform.childCount; i++)
		{
			int idPlant = farmManager.Land.transform.GetChild(i).GetComponent<LandManager>().idPlantGrowing;
			if(idPlant > 0)
			{
				if(farmManager.Land.transform.GetChild(i).transform.GetChild(idPlant).transform.GetComponent<PlantManager>().diePlant
					|| farmManager.Land.transform.GetChild(i).transform.GetChild(idPlant).transform.GetComponent<PlantManager>().droughtLand
					|| farmManager.Land.transform.GetChild(i).transform.GetChild(idPlant).transform.GetComponent<PlantManager>().bugPlant)
				{
					farmManager.Land.transform.GetChild(i).GetComponent<LandManager>().cropping = false;
					farmManager.Land.transform.GetChild(i).transform.GetChild(idPlant).transform.GetComponent<PlantManager>().timesHarvest = 0;
					farmManager.Land.transform.GetChild(i).transform.GetChild(idPlant).transform.GetComponent<PlantManager>().diePlant = false;
					farmManager.Land.transform.GetChild(i).transform.GetChild(idPlant).transform.GetComponent<PlantManager>().droughtLand = false;
					farmManager.Land.transform.GetChild(i).transform.GetChild(idPlant).transform.GetComponent<PlantManager>().bugPlant = false;

					farmManager.Land.transform.GetChild(i).transform.GetChild(idPlant).gameObject.SetActive(false);
					farmManager.Land.transform.GetChild(i).transform.GetChild(idPlant).gameObject.GetComponent<SpriteRenderer>().sprite = farmManager.Land.transform.GetChild(i).transform.GetChild(idPlant).gameObject.GetComponent<PlantManager>().listSpritePlant[0];
				}
			}
		}

		// Same idea as the daily table with other values: weeks 0 to 6 give 120 s when the day is
		// 6; on other days week 0 gives 180, week 1 240 and weeks 2 to 6 300; any other week gives
		// 420 whatever the day.
		switch(timeWeekManager.week)
		{
		case 0:
			if(timeWeekManager.day == 6)
			{
				timeWeekManager.timeDay = 120f;
			}
			else
			{
				timeWeekManager.timeDay = 180f;
			}
			break;

		case 1:
			if(timeWeekManager.day == 6)
			{
				timeWeekManager.timeDay = 120f;
			}
			else
			{
				timeWeekManager.timeDay = 240f;
			}
			break;

		case 2:
			if(timeWeekManager.day == 6)
			{
				timeWeekManager.timeDay = 120f;
			}
			else
			{
				timeWeekManager.timeDay = 300f;
			}
			break;

		case 3:
			if(timeWeekManager.day == 6)
			{
				timeWeekManager.timeDay = 120f;
			}
			else
			{
				timeWeekManager.timeDay = 300f;
			}
			break;

		case 4:
			if(timeWeekManager.day == 6)
			{
				timeWeekManager.timeDay = 120f;
			}
			else
			{
				timeWeekManager.timeDay = 300f;
			}
			break;

		case 5:
			if(timeWeekManager.day == 6)
			{
				timeWeekManager.timeDay = 120f;
			}
			else
			{
				timeWeekManager.timeDay = 300f;
			}
			break;

		case 6:
			if(timeWeekManager.day == 6)
			{
				timeWeekManager.timeDay = 120f;
			}
			else
			{
				timeWeekManager.timeDay = 300f;
			}
			break;

		default:
			timeWeekManager.timeDay = 420f;
			break;
		}
		timeWeekManager.timeRemaining = timeWeekManager.timeDay;
		timeWeekManager.ToDay();

		OftenMoney();
		farmManager.watchedAd = false;
		// Everything is saved before the 0.9 s sunset and the load of ScenesLevel.
		save.Save();
		farmer._working = false;
		shadowGame.SetActive(true);
		animShadowGame.SetTrigger("sunset");	

		yield return new WaitForSeconds(0.9f);
		Application.LoadLevel("ScenesLevel");
	}

	public void BtnMenuPopupFinishWeek()
	{
		soundController.Sound2(1);
		StartCoroutine(delayBtnMenuPopupFinishWeek());
	}

	/// <summary>
	/// Goes to ScenesMenu without AddDay or Save. timeScale is set to 1 so the 1 s wait can pass.
	/// </summary>
	IEnumerator delayBtnMenuPopupFinishWeek() 
	{
		Time.timeScale = 1f;
		shadowGame.SetActive(true);
		animShadowGame.SetTrigger("sunset");
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("ScenesMenu");

	}

	/// <summary>
	/// Starts the same coroutine as BtnOKPopupFinishWeek, so the exit and OK buttons act alike.
	/// </summary>
	public void BtnExitPopupFinishWeek()
	{
		soundController.Sound2(1);
		StartCoroutine(delayBtnOKPopupFinishWeek());
	}

	/// <summary>
	/// Builds the order board for the current week and day. Each order is activated, given its item
	/// count, and then placed by SortQuestion. The order of those calls sets the on-screen order.
	/// Every listQuest entry is hidden first. Weeks outside 0 to 13 add no orders.
	/// </summary>
	public void QuestionController()
	{
		// All orders are hidden first, so only today's appear. Ids map to store items as in
		// CheckFinishQuest: ids 0 to 4 appear from week 0, 10 to 13 from week 1, 5 to 9 from week
		// 3, 14 to 17 from week 5, 18 to 20 from week 8, 21 to 23 from week 9, 24 to 26 from week
		// 10, 27 to 29 from week 11 and 30 to 32 from week 12.
		for (int i = 0; i < listQuest.Length; i++) 
		{
			listQuest[i].SetActive(false);
		}
		// Each day sets at most five orders, so at least five lock slots are needed for all of
		// them to be placed. The day 6 case only flags the day as finished and leaves the board
		// empty; finishQuestDay is never cleared here.
		switch(timeWeekManager.week)
		{
		// Week 0 has one order on day 0 and two on days 1 to 4; day 5 uses all of ids 0 to 4 with
		// counts 5, 4, 3, 2 and 1, filling five slots.
		case 0:
			switch(timeWeekManager.day)
			{
			case 0:
				listQuest[0].SetActive(true);
				numberItemQ0 = 5;
				SortQuestion(0);
				break;

			case 1:
				listQuest[0].SetActive(true);
				numberItemQ0 = 5;
				SortQuestion(0);
				listQuest[1].SetActive(true);
				numberItemQ1 = 5;
				SortQuestion(1);
				break;

			case 2:
				listQuest[1].SetActive(true);
				numberItemQ1 = 6;
				SortQuestion(1);
				listQuest[2].SetActive(true);
				numberItemQ2 = 4;
				SortQuestion(2);
				break;

			case 3:
				listQuest[2].SetActive(true);
				numberItemQ2 = 6;
				SortQuestion(2);
				listQuest[3].SetActive(true);
				numberItemQ3 = 5;
				SortQuestion(3);
				break;

			case 4:
				listQuest[3].SetActive(true);
				numberItemQ3 = 8;
				SortQuestion(3);
				listQuest[4].SetActive(true);
				numberItemQ4 = 2;
				SortQuestion(4);
				break;
			
			case 5:
				listQuest[0].SetActive(true);
				numberItemQ0 = 5;
				SortQuestion(0);
				listQuest[1].SetActive(true);
				numberItemQ1 = 4;
				SortQuestion(1);
				listQuest[2].SetActive(true);
				numberItemQ2 = 3;
				SortQuestion(2);
				listQuest[3].SetActive(true);
				numberItemQ3 = 2;
				SortQuestion(3);
				listQuest[4].SetActive(true);
				numberItemQ4 = 1;
				SortQuestion(4);
				break;

			case 6:
				finishQuestDay = true;
				break;
			}
			break;

		// Week 1 brings ids 10 to 13 in beside the first five. Day 0 places ids 0, 1 and 2 and
		// then 10, so id 10 takes the fourth slot.
		case 1:
			switch(timeWeekManager.day)
			{
			case 0:
				listQuest[0].SetActive(true);
				numberItemQ0 = 4;
				SortQuestion(0);
				listQuest[1].SetActive(true);
				numberItemQ1 = 3;
				SortQuestion(1);
				listQuest[2].SetActive(true);
				numberItemQ2 = 2;
				SortQuestion(2);

				listQuest[10].SetActive(true);
				numberItemQ10 = 1;
				SortQuestion(10);
				break;

			case 1:
				listQuest[1].SetActive(true);
				numberItemQ1 = 3;
				SortQuestion(1);
				listQuest[2].SetActive(true);
				numberItemQ2 = 3;
				SortQuestion(2);
				listQuest[3].SetActive(true);
				numberItemQ3 = 3;
				SortQuestion(3);
				listQuest[10].SetActive(true);
				numberItemQ10 = 3;
				SortQuestion(10);
				break;

			case 2:
				listQuest[0].SetActive(true);
				numberItemQ0 = 5;
				SortQuestion(0);
				listQuest[2].SetActive(true);
				numberItemQ2 = 3;
				SortQuestion(2);
				listQuest[4].SetActive(true);
				numberItemQ4 = 1;
				SortQuestion(4);
				listQuest[11].SetActive(true);
				numberItemQ11 = 1;
				SortQuestion(11);
				break;

			case 3:
				listQuest[3].SetActive(true);
				numberItemQ3 = 8;
				SortQuestion(3);
				listQuest[11].SetActive(true);
				numberItemQ11 = 2;
				SortQuestion(11);
				break;

			case 4:
				listQuest[3].SetActive(true);
				numberItemQ3 = 7;
				SortQuestion(3);
				listQuest[12].SetActive(true);
				numberItemQ12 = 3;
				SortQuestion(12);
				break;

			case 5:
				listQuest[4].SetActive(true);
				numberItemQ4 = 9;
				SortQuestion(4);
				listQuest[13].SetActive(true);
				numberItemQ13 = 1;
				SortQuestion(13);
				break;

			case 6:
				finishQuestDay = true;
				break;
			}
			break;

		// Week 2 reuses ids 0 to 4 and 10 to 13 only; day 1 has just two orders, ids 10 and 11 at
		// six each.
		case 2:
			switch(timeWeekManager.day)
			{
			case 0:
				listQuest[0].SetActive(true);
				numberItemQ0 = 4;
				SortQuestion(0);
				listQuest[1].SetActive(true);
				numberItemQ1 = 4;
				SortQuestion(1);
				listQuest[2].SetActive(true);
				numberItemQ2 = 8;
				SortQuestion(2);
				break;

			case 1:
				listQuest[10].SetActive(true);
				numberItemQ10 = 6;
				SortQuestion(10);
				listQuest[11].SetActive(true);
				numberItemQ11 = 6;
				SortQuestion(11);
				break;

			case 2:
				listQuest[1].SetActive(true);
				numberItemQ1 = 4;
				SortQuestion(1);
				listQuest[2].SetActive(true);
				numberItemQ2 = 6;
				SortQuestion(2);
				listQuest[10].SetActive(true);
				numberItemQ10 = 2;
				SortQuestion(10);
				listQuest[11].SetActive(true);
				numberItemQ11 = 2;
				SortQuestion(11);
				break;

			case 3:
				listQuest[2].SetActive(true);
				numberItemQ2 = 6;
				SortQuestion(2);
				listQuest[3].SetActive(true);
				numberItemQ3 = 6;
				SortQuestion(3);
				listQuest[4].SetActive(true);
				numberItemQ4 = 6;
				SortQuestion(4);
				break;

			case 4:
				listQuest[12].SetActive(true);
				numberItemQ12 = 3;
				SortQuestion(12);
				listQuest[13].SetActive(true);
				numberItemQ13 = 4;
				SortQuestion(13);
				break;

			case 5:
				listQuest[3].SetActive(true);
				numberItemQ3 = 6;
				SortQuestion(3);
				listQuest[4].SetActive(true);
				numberItemQ4 = 5;
				SortQuestion(4);
				listQuest[12].SetActive(true);
				numberItemQ12 = 4;
				SortQuestion(12);
				listQuest[13].SetActive(true);
				numberItemQ13 = 3;
				SortQuestion(13);
				break;

			case 6:
				finishQuestDay = true;
				break;
			}
			break;

		// Week 3 adds ids 5 to 9, one new id on each of days 0 to 4, and day 5 asks for ids 5 to 8
		// at three each.
		case 3:
			switch(timeWeekManager.day)
			{
			case 0:
				listQuest[0].SetActive(true);
				numberItemQ0 = 7;
				SortQuestion(0);
				listQuest[1].SetActive(true);
				numberItemQ1 = 7;
				SortQuestion(1);
				listQuest[5].SetActive(true);
				numberItemQ5 = 7;
				SortQuestion(5);
				break;

			case 1:
				listQuest[2].SetActive(true);
				numberItemQ2 = 8;
				SortQuestion(2);
				listQuest[10].SetActive(true);
				numberItemQ10 = 3;
				SortQuestion(10);
				listQuest[6].SetActive(true);
				numberItemQ6 = 5;
				SortQuestion(6);
				break;

			case 2:
				listQuest[3].SetActive(true);
				numberItemQ3 = 8;
				SortQuestion(3);
				listQuest[11].SetActive(true);
				numberItemQ11 = 3;
				SortQuestion(11);
				listQuest[7].SetActive(true);
				numberItemQ7 = 5;
				SortQuestion(7);
				break;

			case 3:
				listQuest[4].SetActive(true);
				numberItemQ4 = 7;
				SortQuestion(4);
				listQuest[12].SetActive(true);
				numberItemQ12 = 3;
				SortQuestion(12);
				listQuest[8].SetActive(true);
				numberItemQ8 = 5;
				SortQuestion(8);
				break;

			case 4:
				listQuest[0].SetActive(true);
				numberItemQ0 = 7;
				SortQuestion(0);
				listQuest[13].SetActive(true);
				numberItemQ13 = 3;
				SortQuestion(13);
				listQuest[9].SetActive(true);
				numberItemQ9 = 5;
				SortQuestion(9);
				break;

			case 5:
				listQuest[5].SetActive(true);
				numberItemQ5 = 3;
				SortQuestion(5);
				listQuest[6].SetActive(true);
				numberItemQ6 = 3;
				SortQuestion(6);
				listQuest[7].SetActive(true);
				numberItemQ7 = 3;
				SortQuestion(7);
				listQuest[8].SetActive(true);
				numberItemQ8 = 3;
				SortQuestion(8);
				break;

			case 6:
				finishQuestDay = true;
				break;
			}
			break;

		// Week 4 has five orders on every day except day 1, which has four; day 0 asks for eight
		// of each of ids 0 to 4.
		case 4:
			switch(timeWeekManager.day)
			{
			case 0:
				listQuest[0].SetActive(true);
				numberItemQ0 = 8;
				SortQuestion(0);
				listQuest[1].SetActive(true);
				numberItemQ1 = 8;
				SortQuestion(1);
				listQuest[2].SetActive(true);
				numberItemQ2 = 8;
				SortQuestion(2);
				listQuest[3].SetActive(true);
				numberItemQ3 = 8;
				SortQuestion(3);
				listQuest[4].SetActive(true);
				numberItemQ4 = 8;
				SortQuestion(4);
				break;

			case 1:
				listQuest[10].SetActive(true);
				numberItemQ10 = 2;
				SortQuestion(10);
				listQuest[11].SetActive(true);
				numberItemQ11 = 3;
				SortQuestion(11);
				listQuest[12].SetActive(true);
				numberItemQ12 = 4;
				SortQuestion(12);
				listQuest[13].SetActive(true);
				numberItemQ13 = 5;
				SortQuestion(13);
				break;

			case 2:
				listQuest[5].SetActive(true);
				numberItemQ5 = 1;
				SortQuestion(5);
				listQuest[6].SetActive(true);
				numberItemQ6 = 2;
				SortQuestion(6);
				listQuest[7].SetActive(true);
				numberItemQ7 = 3;
				SortQuestion(7);
				listQuest[8].SetActive(true);
				numberItemQ8 = 4;
				SortQuestion(8);
				listQuest[9].SetActive(true);
				numberItemQ9 = 1;
				SortQuestion(9);
				break;

			case 3:
				listQuest[0].SetActive(true);
				numberItemQ0 = 2;
				SortQuestion(0);
				listQuest[1].SetActive(true);
				numberItemQ1 = 3;
				SortQuestion(1);
				listQuest[2].SetActive(true);
				numberItemQ2 = 2;
				SortQuestion(2);
				listQuest[10].SetActive(true);
				numberItemQ10 = 3;
				SortQuestion(10);
				listQuest[11].SetActive(true);
				numberItemQ11 = 2;
				SortQuestion(11);
				break;

			case 4:
				listQuest[2].SetActive(true);
				numberItemQ2 = 4;
				SortQuestion(2);
				listQuest[3].SetActive(true);
				numberItemQ3 = 4;
				SortQuestion(3);
				listQuest[4].SetActive(true);
				numberItemQ4 = 5;
				SortQuestion(4);
				listQuest[12].SetActive(true);
				numberItemQ12 = 5;
				SortQuestion(12);
				listQuest[13].SetActive(true);
				numberItemQ13 = 5;
				SortQuestion(13);
				break;

			case 5:
				listQuest[5].SetActive(true);
				numberItemQ5 = 2;
				SortQuestion(5);
				listQuest[6].SetActive(true);
				numberItemQ6 = 2;
				SortQuestion(6);
				listQuest[7].SetActive(true);
				numberItemQ7 = 2;
				SortQuestion(7);
				listQuest[11].SetActive(true);
				numberItemQ11 = 2;
				SortQuestion(11);
				listQuest[13].SetActive(true);
				numberItemQ13 = 2;
				SortQuestion(13);
				break;

			case 6:
				finishQuestDay = true;
				break;
			}
			break;

		// Week 5 adds ids 14 to 17, each day pairing two older orders with one of the new ones.
		case 5:
			switch(timeWeekManager.day)
			{
				case 0:
					listQuest[1].SetActive(true);
					numberItemQ1 = 5;
					SortQuestion(1);
					listQuest[2].SetActive(true);
					numberItemQ2 = 5;
					SortQuestion(2);
					listQuest[14].SetActive(true);
					numberItemQ14 = 3;
					SortQuestion(14);
					break;

				case 1:
					listQuest[10].SetActive(true);
					numberItemQ10 = 3;
					SortQuestion(10);
					listQuest[11].SetActive(true);
					numberItemQ11 = 3;
					SortQuestion(11);
					listQuest[14].SetActive(true);
					numberItemQ14 = 3;
					SortQuestion(14);
					break;

				case 2:
					listQuest[2].SetActive(true);
					numberItemQ2 = 5;
					SortQuestion(2);
					listQuest[3].SetActive(true);
					numberItemQ3 = 5;
					SortQuestion(3);
					listQuest[15].SetActive(true);
					numberItemQ15 = 3;
					SortQuestion(15);
					break;

				case 3:
					listQuest[11].SetActive(true);
					numberItemQ11 = 3;
					SortQuestion(11);
					listQuest[12].SetActive(true);
					numberItemQ12 = 3;
					SortQuestion(12);
					listQuest[15].SetActive(true);
					numberItemQ15 = 3;
					SortQuestion(15);
					break;

				case 4:
					listQuest[3].SetActive(true);
					numberItemQ3 = 5;
					SortQuestion(3);
					listQuest[13].SetActive(true);
					numberItemQ13 = 5;
					SortQuestion(13);
					listQuest[16].SetActive(true);
					numberItemQ16 = 3;
					SortQuestion(16);
					break;

				case 5:
					listQuest[4].SetActive(true);
					numberItemQ4 = 5;
					SortQuestion(4);
					listQuest[12].SetActive(true);
					numberItemQ12 = 5;
					SortQuestion(12);
					listQuest[17].SetActive(true);
					numberItemQ17 = 5;
					SortQuestion(17);
					break;

				case 6:
					finishQuestDay = true;
					break;
			}
			break;

		// Week 6 sets four orders a day at five each, mixing ids from every earlier group; day 5
		// uses only ids 14 to 17.
		case 6:
			switch(timeWeekManager.day)
			{
				case 0:
					listQuest[0].SetActive(true);
					numberItemQ0 = 5;
					SortQuestion(0);
					listQuest[5].SetActive(true);
					numberItemQ5 = 5;
					SortQuestion(5);
					listQuest[10].SetActive(true);
					numberItemQ10 = 5;
					SortQuestion(10);
					listQuest[14].SetActive(true);
					numberItemQ14 = 5;
					SortQuestion(14);
					break;

				case 1:
					listQuest[1].SetActive(true);
					numberItemQ1 = 5;
					SortQuestion(1);
					listQuest[6].SetActive(true);
					numberItemQ6 = 5;
					SortQuestion(6);
					listQuest[11].SetActive(true);
					numberItemQ11 = 5;
					SortQuestion(11);
					listQuest[15].SetActive(true);
					numberItemQ15 = 5;
					SortQuestion(15);
					break;

				case 2:
					listQuest[2].SetActive(true);
					numberItemQ2 = 5;
					SortQuestion(2);
					listQuest[7].SetActive(true);
					numberItemQ7 = 5;
					SortQuestion(7);
					listQuest[12].SetActive(true);
					numberItemQ12 = 5;
					SortQuestion(12);
					listQuest[16].SetActive(true);
					numberItemQ16 = 5;
					SortQuestion(16);
					break;

				case 3:
					listQuest[3].SetActive(true);
					numberItemQ3 = 5;
					SortQuestion(3);
					listQuest[8].SetActive(true);
					numberItemQ8 = 5;
					SortQuestion(8);
					listQuest[13].SetActive(true);
					numberItemQ13 = 5;
					SortQuestion(13);
					listQuest[17].SetActive(true);
					numberItemQ17 = 5;
					SortQuestion(17);
					break;

				case 4:
					listQuest[4].SetActive(true);
					numberItemQ4 = 5;
					SortQuestion(4);
					listQuest[9].SetActive(true);
					numberItemQ9 = 5;
					SortQuestion(9);
					listQuest[13].SetActive(true);
					numberItemQ13 = 5;
					SortQuestion(13);
					listQuest[17].SetActive(true);
					numberItemQ17 = 5;
					SortQuestion(17);
					break;

				case 5:
					listQuest[14].SetActive(true);
					numberItemQ14 = 5;
					SortQuestion(14);
					listQuest[15].SetActive(true);
					numberItemQ15 = 5;
					SortQuestion(15);
					listQuest[16].SetActive(true);
					numberItemQ16 = 5;
					SortQuestion(16);
					listQuest[17].SetActive(true);
					numberItemQ17 = 5;
					SortQuestion(17);
					break;

				case 6:
					finishQuestDay = true;
					break;
			}
			break;

		// Week 7 goes back to ids 0 to 4 with larger counts, up to 16, and day 0 has a single
		// order of 15.
		case 7:
			switch(timeWeekManager.day)
			{
				case 0:
					listQuest[0].SetActive(true);
					numberItemQ0 = 15;
					SortQuestion(0);
					break;

				case 1:
					listQuest[0].SetActive(true);
					numberItemQ0 = 9;
					SortQuestion(0);
					listQuest[1].SetActive(true);
					numberItemQ1 = 11;
					SortQuestion(1);
					break;

				case 2:
					listQuest[1].SetActive(true);
					numberItemQ1 = 12;
					SortQuestion(1);
					listQuest[2].SetActive(true);
					numberItemQ2 = 13;
					SortQuestion(2);
					break;

				case 3:
					listQuest[2].SetActive(true);
					numberItemQ2 = 8;
					SortQuestion(2);
					listQuest[3].SetActive(true);
					numberItemQ3 = 14;
					SortQuestion(3);
					break;

				case 4:
					listQuest[3].SetActive(true);
					numberItemQ3 = 11;
					SortQuestion(3);
					listQuest[4].SetActive(true);
					numberItemQ4 = 16;
					SortQuestion(4);
					break;

				case 5:
					listQuest[0].SetActive(true);
					numberItemQ0 = 8;
					SortQuestion(0);
					listQuest[1].SetActive(true);
					numberItemQ1 = 9;
					SortQuestion(1);
					listQuest[2].SetActive(true);
					numberItemQ2 = 10;
					SortQuestion(2);
					listQuest[3].SetActive(true);
					numberItemQ3 = 11;
					SortQuestion(3);
					listQuest[4].SetActive(true);
					numberItemQ4 = 12;
					SortQuestion(4);
					break;

				case 6:
					finishQuestDay = true;
					break;
			}
			break;

		// Week 8 adds ids 18 to 20, with three orders each day.
		case 8:
			switch(timeWeekManager.day)
			{
				case 0:
					listQuest[0].SetActive(true);
					numberItemQ0 = 9;
					SortQuestion(0);
					listQuest[10].SetActive(true);
					numberItemQ10 = 6;
					SortQuestion(10);
					listQuest[18].SetActive(true);
					numberItemQ18 = 5;
					SortQuestion(18);
					break;

				case 1:
					listQuest[1].SetActive(true);
					numberItemQ1 = 12;
					SortQuestion(1);
					listQuest[11].SetActive(true);
					numberItemQ11 = 6;
					SortQuestion(11);
					listQuest[18].SetActive(true);
					numberItemQ18 = 5;
					SortQuestion(18);
					break;

				case 2:
					listQuest[2].SetActive(true);
					numberItemQ2 = 11;
					SortQuestion(2);
					listQuest[12].SetActive(true);
					numberItemQ12 = 7;
					SortQuestion(12);
					listQuest[19].SetActive(true);
					numberItemQ19 = 5;
					SortQuestion(19);
					break;

				case 3:
					listQuest[3].SetActive(true);
					numberItemQ3 = 18;
					SortQuestion(3);
					listQuest[13].SetActive(true);
					numberItemQ13 = 3;
					SortQuestion(13);
					listQuest[19].SetActive(true);
					numberItemQ19 = 2;
					SortQuestion(19);
					break;

				case 4:
					listQuest[4].SetActive(true);
					numberItemQ4 = 10;
					SortQuestion(4);
					listQuest[10].SetActive(true);
					numberItemQ10 = 5;
					SortQuestion(10);
					listQuest[20].SetActive(true);
					numberItemQ20 = 4;
					SortQuestion(20);
					break;

				case 5:
					listQuest[5].SetActive(true);
					numberItemQ5 = 12;
					SortQuestion(5);
					listQuest[11].SetActive(true);
					numberItemQ11 = 7;
					SortQuestion(11);
					listQuest[20].SetActive(true);
					numberItemQ20 = 5;
					SortQuestion(20);
					break;

				case 6:
					finishQuestDay = true;
					break;
			}
			break;

		// Week 9 adds ids 21 to 23; day 1 has two orders, and day 5 uses ids 20 to 23 together.
		case 9:
			switch(timeWeekManager.day)
			{
				case 0:
					listQuest[6].SetActive(true);
					numberItemQ6 = 11;
					SortQuestion(6);
					listQuest[14].SetActive(true);
					numberItemQ14 = 9;
					SortQuestion(14);
					listQuest[21].SetActive(true);
					numberItemQ21 = 5;
					SortQuestion(21);
					break;

				case 1:
					listQuest[10].SetActive(true);
					numberItemQ10 = 10;
					SortQuestion(10);
					listQuest[21].SetActive(true);
					numberItemQ21 = 10;
					SortQuestion(21);
					break;

				case 2:
					listQuest[1].SetActive(true);
					numberItemQ1 = 12;
					SortQuestion(1);
					listQuest[2].SetActive(true);
					numberItemQ2 = 7;
					SortQuestion(2);
					listQuest[10].SetActive(true);
					numberItemQ10 = 5;
					SortQuestion(10);
					listQuest[22].SetActive(true);
					numberItemQ22 = 2;
					SortQuestion(22);
					break;

				case 3:
					listQuest[2].SetActive(true);
					numberItemQ2 = 10;
					SortQuestion(2);
					listQuest[3].SetActive(true);
					numberItemQ3 = 7;
					SortQuestion(3);
					listQuest[22].SetActive(true);
					numberItemQ22 = 6;
					SortQuestion(22);
					break;

				case 4:
					listQuest[12].SetActive(true);
					numberItemQ12 = 13;
					SortQuestion(12);
					listQuest[23].SetActive(true);
					numberItemQ23 = 7;
					SortQuestion(23);
					break;

				case 5:
					listQuest[20].SetActive(true);
					numberItemQ20 = 5;
					SortQuestion(20);
					listQuest[21].SetActive(true);
					numberItemQ21 = 7;
					SortQuestion(21);
					listQuest[22].SetActive(true);
					numberItemQ22 = 6;
					SortQuestion(22);
					listQuest[23].SetActive(true);
					numberItemQ23 = 8;
					SortQuestion(23);
					break;

				case 6:
					finishQuestDay = true;
					break;
			}
			break;

		// Week 10 adds ids 24 to 26, with three orders a day except day 5, which has four.
		case 10:
			switch(timeWeekManager.day)
			{
				case 0:
					listQuest[0].SetActive(true);
					numberItemQ0 = 13;
					SortQuestion(0);
					listQuest[1].SetActive(true);
					numberItemQ1 = 11;
					SortQuestion(1);
					listQuest[24].SetActive(true);
					numberItemQ24 = 7;
					SortQuestion(24);
					break;

				case 1:
					listQuest[2].SetActive(true);
					numberItemQ2 = 15;
					SortQuestion(2);
					listQuest[10].SetActive(true);
					numberItemQ10 = 6;
					SortQuestion(10);
					listQuest[24].SetActive(true);
					numberItemQ24 = 5;
					SortQuestion(24);
					break;

				case 2:
					listQuest[3].SetActive(true);
					numberItemQ3 = 17;
					SortQuestion(3);
					listQuest[11].SetActive(true);
					numberItemQ11 = 8;
					SortQuestion(11);
					listQuest[25].SetActive(true);
					numberItemQ25 = 7;
					SortQuestion(25);
					break;

				case 3:
					listQuest[4].SetActive(true);
					numberItemQ4 = 18;
					SortQuestion(4);
					listQuest[12].SetActive(true);
					numberItemQ12 = 5;
					SortQuestion(12);
					listQuest[25].SetActive(true);
					numberItemQ25 = 10;
					SortQuestion(25);
					break;

				case 4:
					listQuest[0].SetActive(true);
					numberItemQ0 = 16;
					SortQuestion(0);
					listQuest[13].SetActive(true);
					numberItemQ13 = 7;
					SortQuestion(13);
					listQuest[26].SetActive(true);
					numberItemQ26 = 6;
					SortQuestion(26);
					break;

				case 5:
					listQuest[5].SetActive(true);
					numberItemQ5 = 8;
					SortQuestion(5);
					listQuest[6].SetActive(true);
					numberItemQ6 = 10;
					SortQuestion(6);
					listQuest[7].SetActive(true);
					numberItemQ7 = 12;
					SortQuestion(7);
					listQuest[26].SetActive(true);
					numberItemQ26 = 14;
					SortQuestion(26);
					break;

				case 6:
					finishQuestDay = true;
					break;
			}
			break;

		// Week 11 adds ids 27 to 29; day 1 has four orders and the other days five.
		case 11:
			switch(timeWeekManager.day)
			{
				case 0:
					listQuest[0].SetActive(true);
					numberItemQ0 = 7;
					SortQuestion(0);
					listQuest[1].SetActive(true);
					numberItemQ1 = 7;
					SortQuestion(1);
					listQuest[2].SetActive(true);
					numberItemQ2 = 7;
					SortQuestion(2);
					listQuest[3].SetActive(true);
					numberItemQ3 = 7;
					SortQuestion(3);
					listQuest[27].SetActive(true);
					numberItemQ27 = 7;
					SortQuestion(27);
					break;

				case 1:
					listQuest[10].SetActive(true);
					numberItemQ10 = 5;
					SortQuestion(10);
					listQuest[11].SetActive(true);
					numberItemQ11 = 5;
					SortQuestion(11);
					listQuest[12].SetActive(true);
					numberItemQ12 = 5;
					SortQuestion(12);
					listQuest[27].SetActive(true);
					numberItemQ27 = 5;
					SortQuestion(27);
					break;

				case 2:
					listQuest[5].SetActive(true);
					numberItemQ5 = 11;
					SortQuestion(5);
					listQuest[6].SetActive(true);
					numberItemQ6 = 9;
					SortQuestion(6);
					listQuest[7].SetActive(true);
					numberItemQ7 = 7;
					SortQuestion(7);
					listQuest[8].SetActive(true);
					numberItemQ8 = 5;
					SortQuestion(8);
					listQuest[28].SetActive(true);
					numberItemQ28 = 3;
					SortQuestion(28);
					break;

				case 3:
					listQuest[0].SetActive(true);
					numberItemQ0 = 12;
					SortQuestion(0);
					listQuest[1].SetActive(true);
					numberItemQ1 = 10;
					SortQuestion(1);
					listQuest[2].SetActive(true);
					numberItemQ2 = 8;
					SortQuestion(2);
					listQuest[10].SetActive(true);
					numberItemQ10 = 6;
					SortQuestion(10);
					listQuest[28].SetActive(true);
					numberItemQ28 = 4;
					SortQuestion(28);
					break;

				case 4:
					listQuest[2].SetActive(true);
					numberItemQ2 = 10;
					SortQuestion(2);
					listQuest[3].SetActive(true);
					numberItemQ3 = 10;
					SortQuestion(3);
					listQuest[4].SetActive(true);
					numberItemQ4 = 10;
					SortQuestion(4);
					listQuest[12].SetActive(true);
					numberItemQ12 = 5;
					SortQuestion(12);
					listQuest[29].SetActive(true);
					numberItemQ29 = 5;
					SortQuestion(29);
					break;

				case 5:
					listQuest[5].SetActive(true);
					numberItemQ5 = 12;
					SortQuestion(5);
					listQuest[6].SetActive(true);
					numberItemQ6 = 11;
					SortQuestion(6);
					listQuest[7].SetActive(true);
					numberItemQ7 = 10;
					SortQuestion(7);
					listQuest[11].SetActive(true);
					numberItemQ11 = 8;
					SortQuestion(11);
					listQuest[29].SetActive(true);
					numberItemQ29 = 6;
					SortQuestion(29);
					break;

				case 6:
					finishQuestDay = true;
					break;
			}
			break;

		// Week 12 adds ids 30 to 32, with three orders a day and counts up to 20.
		case 12:
			switch(timeWeekManager.day)
			{
				case 0:
					listQuest[1].SetActive(true);
					numberItemQ1 = 15;
					SortQuestion(1);
					listQuest[2].SetActive(true);
					numberItemQ2 = 15;
					SortQuestion(2);
					listQuest[30].SetActive(true);
					numberItemQ30 = 5;
					SortQuestion(30);
					break;

				case 1:
					listQuest[10].SetActive(true);
					numberItemQ10 = 15;
					SortQuestion(10);
					listQuest[11].SetActive(true);
					numberItemQ11 = 10;
					SortQuestion(11);
					listQuest[30].SetActive(true);
					numberItemQ30 = 5;
					SortQuestion(30);
					break;

				case 2:
					listQuest[2].SetActive(true);
					numberItemQ2 = 20;
					SortQuestion(2);
					listQuest[3].SetActive(true);
					numberItemQ3 = 15;
					SortQuestion(3);
					listQuest[31].SetActive(true);
					numberItemQ31 = 5;
					SortQuestion(31);
					break;

				case 3:
					listQuest[11].SetActive(true);
					numberItemQ11 = 7;
					SortQuestion(11);
					listQuest[12].SetActive(true);
					numberItemQ12 = 7;
					SortQuestion(12);
					listQuest[31].SetActive(true);
					numberItemQ31 = 7;
					SortQuestion(31);
					break;

				case 4:
					listQuest[3].SetActive(true);
					numberItemQ3 = 13;
					SortQuestion(3);
					listQuest[13].SetActive(true);
					numberItemQ13 = 10;
					SortQuestion(13);
					listQuest[32].SetActive(true);
					numberItemQ32 = 5;
					SortQuestion(32);
					break;

				case 5:
					listQuest[4].SetActive(true);
					numberItemQ4 = 14;
					SortQuestion(4);
					listQuest[12].SetActive(true);
					numberItemQ12 = 12;
					SortQuestion(12);
					listQuest[32].SetActive(true);
					numberItemQ32 = 5;
					SortQuestion(32);
					break;

				case 6:
					finishQuestDay = true;
					break;
			}
			break;

		// Week 13 has four orders of ten each day, in the same id pattern as week 6. A week above
		// 13 or below 0 matches no case: every order stays hidden and finishQuestDay is not set,
		// even on day 6.
		case 13:
			switch(timeWeekManager.day)
			{
				case 0:
					listQuest[0].SetActive(true);
					numberItemQ0 = 10;
					SortQuestion(0);
					listQuest[5].SetActive(true);
					numberItemQ5 = 10;
					SortQuestion(5);
					listQuest[10].SetActive(true);
					numberItemQ10 = 10;
					SortQuestion(10);
					listQuest[14].SetActive(true);
					numberItemQ14 = 10;
					SortQuestion(14);
					break;
				case 1:
					listQuest[1].SetActive(true);
					numberItemQ1 = 10;
					SortQuestion(1);
					listQuest[6].SetActive(true);
					numberItemQ6 = 10;
					SortQuestion(6);
					listQuest[11].SetActive(true);
					numberItemQ11 = 10;
					SortQuestion(11);
					listQuest[15].SetActive(true);
					numberItemQ15 = 10;
					SortQuestion(15);
					break;
				case 2:
					listQuest[2].SetActive(true);
					numberItemQ2 = 10;
					SortQuestion(2);
					listQuest[7].SetActive(true);
					numberItemQ7 = 10;
					SortQuestion(7);
					listQuest[12].SetActive(true);
					numberItemQ12 = 10;
					SortQuestion(12);
					listQuest[16].SetActive(true);
					numberItemQ16 = 10;
					SortQuestion(16);
					break;
				case 3:
					listQuest[3].SetActive(true);
					numberItemQ3 = 10;
					SortQuestion(3);
					listQuest[8].SetActive(true);
					numberItemQ8 = 10;
					SortQuestion(8);
					listQuest[13].SetActive(true);
					numberItemQ13 = 10;
					SortQuestion(13);
					listQuest[17].SetActive(true);
					numberItemQ17 = 10;
					SortQuestion(17);
					break;
				case 4:
					listQuest[4].SetActive(true);
					numberItemQ4 = 10;
					SortQuestion(4);
					listQuest[9].SetActive(true);
					numberItemQ9 = 10;
					SortQuestion(9);
					listQuest[13].SetActive(true);
					numberItemQ13 = 10;
					SortQuestion(13);
					listQuest[17].SetActive(true);
					numberItemQ17 = 10;
					SortQuestion(17);
					break;
				case 5:
					listQuest[14].SetActive(true);
					numberItemQ14 = 10;
					SortQuestion(14);
					listQuest[15].SetActive(true);
					numberItemQ15 = 10;
					SortQuestion(15);
					listQuest[16].SetActive(true);
					numberItemQ16 = 10;
					SortQuestion(16);
					listQuest[17].SetActive(true);
					numberItemQ17 = 10;
					SortQuestion(17);
					break;
				case 6:
					finishQuestDay = true;
					break;
			}
			break;
		}
	}

	/// <summary>
	/// Moves order numberQuest onto the first still-active slot in listQuestLock order and
	/// deactivates that slot, so the next call gets the next one. Example: with slots 0 to 4 armed,
	/// a day that places ids 1, 2, 10 and 11 puts them in slots 0, 1, 2 and 3 and leaves slot 4
	/// showing. With no active slot left, the order keeps its current position.
	/// </summary>
	public void SortQuestion(int numberQuest)
	{
		for (int i = 0; i < listQuestLock.Length; i++) 
		{
			if(listQuestLock[i].activeSelf)
			{
				listQuest[numberQuest].transform.position = listQuestLock[i].transform.position;
				listQuestLock[i].SetActive(false);
				break;
			}
		}
	}

	/// <summary>
	/// Declares the day done when every active order shows its tick, child 1; the first active
	/// order without one stops the scan. An empty board also counts as done. On success it sets
	/// finishQuestDay and starts delayShowFinish.
	/// </summary>
	public void CheckFinishQuestDay()
	{
		int check = 0;
		for (int i = 0; i < listQuest.Length; i++) 
		{
			if(listQuest[i].activeSelf)
			{
				if(!listQuest[i].transform.GetChild(1).gameObject.activeSelf)
				{
					check = 1;
					break;
				}
			}
		}
		if(check == 0)
		{
			finishQuestDay = true;
			StartCoroutine(delayShowFinish());
		}
	}

	/// <summary>
	/// Compares one StoreManager counter with the order's required count. At or above it, the order
	/// is marked done and ticked and the whole board is rechecked. Stock is only read here, nothing
	/// is taken from it, and a count below target changes nothing, so an earlier tick is never
	/// removed. Ids outside 0 to 32 do nothing, and the id is not checked against the orders on
	/// today's board.
	/// </summary>
	public void CheckFinishQuest(int _idQuestion)
	{
		switch(_idQuestion)
		{
		// Example: on week 0, day 3, id 3 needs 5 rice; once numberRice reaches 5 the order is
		// ticked and CheckFinishQuestDay runs.
		case 0:
			if(storeManager.numberPinkFlower >= numberItemQ0)
			{
				finishQ0 = true;
				CheckTickQuest(finishQ0, 0);
				CheckFinishQuestDay();
			}
			break;
		case 1:
			if(storeManager.numberTomato >= numberItemQ1)
			{
				finishQ1 = true;
				CheckTickQuest(finishQ1, 1);
				CheckFinishQuestDay();
			}
			break;
		case 2:
			if(storeManager.numberCorn >= numberItemQ2)
			{
				finishQ2 = true;
				CheckTickQuest(finishQ2, 2);
				CheckFinishQuestDay();
			}
			break;
		case 3:
			if(storeManager.numberRice >= numberItemQ3)
			{
				finishQ3 = true;
				CheckTickQuest(finishQ3, 3);
				CheckFinishQuestDay();
			}			
			break;
		case 4:
			if(storeManager.numberYellowFlower >= numberItemQ4)
			{
				finishQ4 = true;
				CheckTickQuest(finishQ4, 4);
				CheckFinishQuestDay();
			}
			break;
		case 5:
			if(storeManager.numberCarrot >= numberItemQ5)
			{
				finishQ5 = true;
				CheckTickQuest(finishQ5, 5);
				CheckFinishQuestDay();
			}
			break;
		case 6:
			if(storeManager.numberChilli >= numberItemQ6)
			{
				finishQ6 = true;
				CheckTickQuest(finishQ6, 6);
				CheckFinishQuestDay();
			}
			break;
		case 7:
			if(storeManager.numberGrape >= numberItemQ7)
			{
				finishQ7 = true;
				CheckTickQuest(finishQ7, 7);
				CheckFinishQuestDay();
			}
			break;
		case 8:
			if(storeManager.numberLily >= numberItemQ8)
			{
				finishQ8 = true;
				CheckTickQuest(finishQ8, 8);
				CheckFinishQuestDay();
			}
			break;
		case 9:
			if(storeManager.numberRose >= numberItemQ9)
			{
				finishQ9 = true;
				CheckTickQuest(finishQ9, 9);
				CheckFinishQuestDay();
			}
			break;
		case 10:
			if(storeManager.numberMilk >= numberItemQ10)
			{
				finishQ10 = true;
				CheckTickQuest(finishQ10, 10);
				CheckFinishQuestDay();
			}
			break;
		case 11:
			if(storeManager.numberHoney >= numberItemQ11)
			{
				finishQ11 = true;
				CheckTickQuest(finishQ11, 11);
				CheckFinishQuestDay();
			}
			break;
		case 12:
			if(storeManager.numberWool >= numberItemQ12)
			{
				finishQ12 = true;
				CheckTickQuest(finishQ12, 12);
				CheckFinishQuestDay();
			}
			break;
		case 13:
			if(storeManager.numberEgg >= numberItemQ13)
			{
				finishQ13 = true;
				CheckTickQuest(finishQ13, 13);
				CheckFinishQuestDay();
			}
			break;
		case 14:
			if(storeManager.numberKatchup >= numberItemQ14)
			{
				finishQ14 = true;
				CheckTickQuest(finishQ14, 14);
				CheckFinishQuestDay();
			}
			break;
		case 15:
			if(storeManager.numberCheese >= numberItemQ15)
			{
				finishQ15 = true;
				CheckTickQuest(finishQ15, 15);
				CheckFinishQuestDay();
			}
			break;
		case 16:
			if(storeManager.numberConfectionery >= numberItemQ16)
			{
				finishQ16 = true;
				CheckTickQuest(finishQ16, 16);
				CheckFinishQuestDay();
			}
			break;
		case 17:
			if(storeManager.numberBread >= numberItemQ17)
			{
				finishQ17 = true;
				CheckTickQuest(finishQ17, 17);
				CheckFinishQuestDay();
			}
			break;
		case 18:
			if(storeManager.numberCabbage >= numberItemQ18)
			{
				finishQ18 = true;
				CheckTickQuest(finishQ18, 18);
				CheckFinishQuestDay();
			}
			break;
		case 19:
			if(storeManager.numberCherry >= numberItemQ19)
			{
				finishQ19 = true;
				CheckTickQuest(finishQ19, 19);
				CheckFinishQuestDay();
			}
			break;
		case 20:
			if(storeManager.numberEggplant >= numberItemQ20)
			{
				finishQ20 = true;
				CheckTickQuest(finishQ20, 20);
				CheckFinishQuestDay();
			}
			break;
		case 21:
			if(storeManager.numberPepper >= numberItemQ21)
			{
				finishQ21 = true;
				CheckTickQuest(finishQ21, 21);
				CheckFinishQuestDay();
			}
			break;
		case 22:
			if(storeManager.numberPineapple >= numberItemQ22)
			{
				finishQ22 = true;
				CheckTickQuest(finishQ22, 22);
				CheckFinishQuestDay();
			}
			break;
		case 23:
			if(storeManager.numberRadish >= numberItemQ23)
			{
				finishQ23 = true;
				CheckTickQuest(finishQ23, 23);
				CheckFinishQuestDay();
			}
			break;
		case 24:
			if(storeManager.numberRaspberry >= numberItemQ24)
			{
				finishQ24 = true;
				CheckTickQuest(finishQ24, 24);
				CheckFinishQuestDay();
			}
			break;
		case 25:
			if(storeManager.numberStrawberry >= numberItemQ25)
			{
				finishQ25 = true;
				CheckTickQuest(finishQ25, 25);
				CheckFinishQuestDay();
			}
			break;
		case 26:
			if(storeManager.numberLavender >= numberItemQ26)
			{
				finishQ26 = true;
				CheckTickQuest(finishQ26, 26);
				CheckFinishQuestDay();
			}
			break;
		case 27:
			if(storeManager.numberWatermelon >= numberItemQ27)
			{
				finishQ27 = true;
				CheckTickQuest(finishQ27, 27);
				CheckFinishQuestDay();
			}
			break;
		case 28:
			if(storeManager.numberCake >= numberItemQ28)
			{
				finishQ28 = true;
				CheckTickQuest(finishQ28, 28);
				CheckFinishQuestDay();
			}
			break;
		case 29:
			if(storeManager.numberPopcorn >= numberItemQ29)
			{
				finishQ29 = true;
				CheckTickQuest(finishQ29, 29);
				CheckFinishQuestDay();
			}
			break;
		case 30:
			if(storeManager.numberGrapeSoda >= numberItemQ30)
			{
				finishQ30 = true;
				CheckTickQuest(finishQ30, 30);
				CheckFinishQuestDay();
			}
			break;
		case 31:
			if(storeManager.numberPepperSoda >= numberItemQ31)
			{
				finishQ31 = true;
				CheckTickQuest(finishQ31, 31);
				CheckFinishQuestDay();
			}
			break;
		case 32:
			if(storeManager.numberWatermelonSoda >= numberItemQ32)
			{
				finishQ32 = true;
				CheckTickQuest(finishQ32, 32);
				CheckFinishQuestDay();
			}
			break;
		}
	}

	/// <summary>
	/// Child 1 of an order is its tick and child 2 the state shown before completion; they are
	/// always set opposite. btnQuest's child 1 follows the latest call, and delayPopupQuestionDayIn
	/// hides it again when the popup opens.
	/// </summary>
	public void CheckTickQuest(bool _finishQ, int i)
	{
		if(_finishQ)
		{
			listQuest[i].transform.GetChild(1).gameObject.SetActive(true);
			listQuest[i].transform.GetChild(2).gameObject.SetActive(false);
			btnQuest.transform.GetChild(1).gameObject.SetActive(true);
		}
		else
		{
			listQuest[i].transform.GetChild(1).gameObject.SetActive(false);
			listQuest[i].transform.GetChild(2).gameObject.SetActive(true);
			btnQuest.transform.GetChild(1).gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Base pay rises with the day and scales with the week: ((day + 1) * 200 + 200) * (week + 1).
	/// Example: week 1, day 2 gives 3 * 200 + 200 = 800, times 2 = 1600. bonusMoney is the stored
	/// seconds left for the current day, 50 when none is stored; the payout in
	/// delayBtnOKPopupFinish reads the same preference again instead of this field.
	/// </summary>
	public void OftenMoney()
	{
		oftenMoney = (timeWeekManager.day+1)*200 + 200;
		oftenMoney = oftenMoney * (timeWeekManager.week + 1);
		bonusMoney = (int)PlayerPrefs.GetFloat("time" + timeWeekManager.day + "finish",50f);
	}

	/// <summary>
	/// Opens the day-finish popup. The seconds left are stored under the day's time key first, so
	/// OftenMoney and the later payout see them. The farmer is flagged as working, and the HUD
	/// buttons and order popup stay hidden until the OK coroutine brings them back.
	/// </summary>
	IEnumerator delayShowFinish()
	{
		PlayerPrefs.SetFloat("time" + timeWeekManager.day + "finish",timeWeekManager.timeRemaining);
		OftenMoney();
		uiManager.UpdateText();
		popupFinish.SetActive(true);
		// The customer icon is picked by the finishing day's number.
		popupFinish.transform.GetChild(3).GetComponent<Image>().sprite = listSpriteIconCustomer[timeWeekManager.day];
		farmer._working = true;
		btnPause.SetActive(false);
		btnQuest.SetActive(false);
		btnShop.SetActive(false);
		btnShovel.SetActive(false);
		shadow.SetActive(true);
		popupQuestionDay.SetActive(false);
		// The save runs here, before delayBtnOKPopupFinish adds the day's pay.
		save.Save();
		iTween.MoveTo(popupFinish.gameObject, iTween.Hash("position",posCam.position,"time",0.3f,"easetype", iTween.EaseType.linear));
		iTween.ScaleTo(popupFinish.gameObject, iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f,"easetype", iTween.EaseType.easeOutBounce));
		// The 0.6 s wait lets the 0.5 s bounce finish before Time.timeScale drops to 0 and freezes
		// play behind the popup; delayBtnOKPopupFinish sets it back to 1.
		yield return new WaitForSeconds(0.6f);
		Time.timeScale = 0f; 
		soundController.Sound2(11);
	}

	/// <summary>
	/// Opens the weekly summary on day 6. Camera follow is frozen until delayBtnOKPopupFinishWeek
	/// restores it, an ad is requested when a network is reachable, and the rows are filled before
	/// the popup scales in.
	/// </summary>
	IEnumerator delayShowFinishWeek()
	{
		BitBenderGames.MobileTouchCamera.camFollowFactor = 0f;
		if(Application.internetReachability != NetworkReachability.NotReachable)
		{
			MyAdvertisement.ShowFullNormal();
		}
		shadowGame.SetActive(false);
		UpdatePopupFinishWeek();
		popupFinishWeek.SetActive(true);
		shadow.SetActive(true);
		iTween.ScaleTo(popupFinishWeek.gameObject, iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f,"easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.1f);
	}	

	/// <summary>
	/// Fills one row per day 0 to 6 from PlayerPrefs: the seconds left saved by delayShowFinish
	/// and, for days 0 to 5, the pay saved in delayBtnOKPopupFinish. A day with nothing saved shows
	/// 50 in both columns.
	/// </summary>
	public void UpdatePopupFinishWeek()
	{
		for (int i = 0; i <= 6; i++) 
		{
			if(i==6)
			{
				txtPopupFinishWeekTime[i].text = string.Empty + PlayerPrefs.GetFloat("time" + i + "finish",50f) + "s";
				// The rest-day row shows the day-6 coin total minus the day-5 total: the rest day's
				// takings. When neither is stored, that is 50 - 50 = 0.
				txtPopupFinishWeekOften[i].text = string.Empty + (PlayerPrefs.GetInt("cointotal" + i, 50) - PlayerPrefs.GetInt("cointotal" + (i-1), 50)) + "$";
			}
			else
			{
				txtPopupFinishWeekTime[i].text = string.Empty + PlayerPrefs.GetFloat("time" + i + "finish",50f) + "s";
				txtPopupFinishWeekOften[i].text = string.Empty + PlayerPrefs.GetInt("coinday" + i, 50) + "$";
			}
		}
	}

	/// <summary>
	/// Swaps the order board for the rest-day image. The check compares the name of
	/// Application.systemLanguage, so only the exact value Vietnamese gets sprite 0.
	/// </summary>
	public void ShowSunday()
	{
		listQuestG.SetActive(false);
		listPosQuestG.SetActive(false);
		imgSunday.SetActive(true);
		if(Application.systemLanguage.ToString() == "Vietnamese")
		{
			imgSunday.GetComponent<Image>().sprite = listImgSunday[0];
		}
		else
		{
			imgSunday.GetComponent<Image>().sprite = listImgSunday[1];
		}
	}

	/// <summary>
	/// Undoes ShowSunday, showing the order list and its slots again and hiding the rest-day image.
	/// </summary>
	public void OffSunday()
	{
		listQuestG.SetActive(true);
		listPosQuestG.SetActive(true);
		imgSunday.SetActive(false);
	}

}
