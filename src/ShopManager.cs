/*
 * Runs a shop menu of five buttons and per-category item panels, animated with iTween coroutines
 * that share the checkClick lock so that only one transition runs at a time. BtnShop picks its
 * action from two flags: with an item panel open it closes the panel and fans the buttons out
 * again, with the buttons fanned out it collapses them, and otherwise it fans them out. Each
 * transition sets the mobile camera's follow factor to 0 and later back to 7. Shortly after Start,
 * UnlockItemShop reveals the items tied to the current week and day and marks button 4 when any
 * were revealed. Four upgrade methods each spend 5000 coins once to set a flag on the farmer
 * controller.
 */
using System.Collections;
using UnityEngine;



public class ShopManager : Singleton<ShopManager>
{
	/// <summary>
	/// The singleton references are cached in Start. The public methods depend on them or on
	/// barAnimator, so none of those methods may be called before Start has run.
	/// </summary>
	private TimeWeekManager timeWeekManager;
	private SoundController soundController;
	private FarmerController farmerController;
	private StoreManager storeManager;
	private QuestionManager questionManager;

	/// <summary>
	/// True while the four buttons are fanned out. delayBtnShopGo and delayBtnShopItemOut set it,
	/// and delayBtnShopOut and delayBtnShopItemIn clear it.
	/// </summary>
	[SerializeField]
	private bool checkBtnShop;
	/// <summary>
	/// Lock held by every transition coroutine from its first line until its animations have had
	/// time to finish. BtnShop and BtnShopItem ignore taps while it is true.
	/// </summary>
	[SerializeField]
	public bool checkClick;
	/// <summary>
	/// True while an item panel is open. BtnShop checks it before checkBtnShop, so an open panel is
	/// always closed first.
	/// </summary>
	[SerializeField]
	private bool checkShowItem;

	/// <summary>
	/// Animator on bar, fetched in Start. It is enabled before each trigger and disabled again when
	/// a panel closes.
	/// </summary>
	private Animator barAnimator;
	/// <summary>
	/// Index of the open item panel, stored by delayBtnShopItemOut. BtnShop passes it back to
	/// delayBtnShopItemIn so that the same panel is closed.
	/// </summary>
	public int idListItem;

	public GameObject bar;
	public GameObject effClickBtn;
	public GameObject farmer;
	public Transform posBtnShop;
	public GameObject[] listBtnUpdate;
	/// <summary>
	/// Spawn points for the click effect of the four upgrades, indexed 0 to 3 in the order can,
	/// pesticides, time machine, seed bag.
	/// </summary>
	public Transform[] listPosBtnUpdate;
	public Transform[] listPosBtn;
	/// <summary>
	/// Entries 0 to 3 are the buttons that fan out. Entry 4 is the main shop button, and its child
	/// 0 is a marker shown when new items are unlocked.
	/// </summary>
	public GameObject[] listBtnShop;
	/// <summary>
	/// Entries 0 to 3 are the fan-out targets for the matching buttons. Entry 4 is the single point
	/// that all four buttons collapse back to.
	/// </summary>
	public Transform[] listPosBtnShop;
	/// <summary>
	/// Item panels, indexed by idListItem in parallel with listMoreItem. Their children are scaled
	/// to 1 when a panel opens and to 0 when it closes.
	/// </summary>
	public GameObject[] listItem;
	public GameObject[] listMoreItem;

	/// <summary>
	/// Shop items, indexed in parallel with listLockItemShop. Child 2 of each item is a "new today"
	/// marker that UnlockItemShop manages.
	/// </summary>
	public GameObject[] listItemShop;
	public GameObject[] listLockItemShop;

	void Start()
	{
		soundController = Singleton<SoundController>.Instance;
		timeWeekManager = Singleton<TimeWeekManager>.Instance;
		storeManager = Singleton<StoreManager>.Instance;
		farmerController = Singleton<FarmerController>.Instance;
		questionManager = Singleton<QuestionManager>.Instance;

		barAnimator = bar.GetComponent<Animator>();

		// UnlockItemShop runs 0.55 s later through delayLoad instead of here, so it reads the week
		// and day that timeWeekManager holds at that moment.
		StartCoroutine(delayLoad());
	}
	IEnumerator delayLoad()
	{
		yield return new WaitForSeconds(0.55f);
		UnlockItemShop();
	}


	/// <summary>
	/// Tap handler for the main shop button. It plays the click effect and sound, then starts one
	/// of three transitions as described on the state fields. Taps during a transition are dropped.
	/// </summary>
	public void BtnShop()
	{
		if (!checkClick)
		{
			Instantiate(effClickBtn, posBtnShop.position, Quaternion.identity);
			soundController.Sound2(1);

			if (checkShowItem)
			{
				StartCoroutine(delayBtnShopItemIn(idListItem));
			}
			else if (checkBtnShop)
			{
				StartCoroutine(delayBtnShopOut());
			}
			else
			{
				StartCoroutine(delayBtnShopGo());
				// Opening the fan also starts the question manager's coroutine. Collapsing the fan
				// does not.
				StartCoroutine(questionManager.delayPopupQuestionDayOutKeepCamera());

				// Opening the fan hides button 4's new-items marker. Only UnlockItemShop shows it
				// again.
				listBtnShop[4].transform.GetChild(0).gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Activates buttons 0 to 3. After 0.1 s it launches them one by one, 0.15 s apart, and each
	/// button moves to its target in 0.3 s, spins 720° and grows to scale 1 over 0.6 s. The total
	/// is 0.1 + 3 × 0.15 + 0.6 = 1.15 s before the lock is released.
	/// </summary>
	IEnumerator delayBtnShopGo()
	{
		checkClick = true;

		listBtnShop[0].SetActive(true);
		listBtnShop[1].SetActive(true);
		listBtnShop[2].SetActive(true);
		listBtnShop[3].SetActive(true);

		// The camera follow factor is zeroed for the whole animation and restored to 7 only after
		// the last scale tween has had its 0.6 s.
		BitBenderGames.MobileTouchCamera.camFollowFactor = 0f;

		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(listBtnShop[0].gameObject, iTween.Hash("position", listPosBtnShop[0].position, "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(listBtnShop[0].gameObject, iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(listBtnShop[0].gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.6f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.15f);
		iTween.MoveTo(listBtnShop[1].gameObject, iTween.Hash("position", listPosBtnShop[1].position, "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(listBtnShop[1].gameObject, iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(listBtnShop[1].gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.6f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.15f);
		iTween.MoveTo(listBtnShop[2].gameObject, iTween.Hash("position", listPosBtnShop[2].position, "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(listBtnShop[2].gameObject, iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(listBtnShop[2].gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.6f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.15f);
		iTween.MoveTo(listBtnShop[3].gameObject, iTween.Hash("position", listPosBtnShop[3].position, "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(listBtnShop[3].gameObject, iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(listBtnShop[3].gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.6f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.6f);
		BitBenderGames.MobileTouchCamera.camFollowFactor = 7f;

		// The flags change only after all the waits, so any tap during the 1.15 s meets checkClick
		// and is ignored.
		checkBtnShop = true;
		checkClick = false;
	}

	/// <summary>
	/// Mirrors delayBtnShopGo in reverse order, from button 3 to button 0. Each button flies to the
	/// collapse point listPosBtnShop[4] and shrinks to scale 0.5. The total is 0.05 + 3 × 0.15 +
	/// 0.6 = 1.1 s, after which the buttons are deactivated.
	/// </summary>
	IEnumerator delayBtnShopOut()
	{
		checkClick = true;

		BitBenderGames.MobileTouchCamera.camFollowFactor = 0f;

		yield return new WaitForSeconds(0.05f);
		iTween.MoveTo(listBtnShop[3].gameObject, iTween.Hash("position", listPosBtnShop[4].position, "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(listBtnShop[3].gameObject, iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(listBtnShop[3].gameObject, iTween.Hash("scale", new Vector3(0.5f, 0.5f, 0.5f), "time", 0.6f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.15f);
		iTween.MoveTo(listBtnShop[2].gameObject, iTween.Hash("position", listPosBtnShop[4].position, "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(listBtnShop[2].gameObject, iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(listBtnShop[2].gameObject, iTween.Hash("scale", new Vector3(0.5f, 0.5f, 0.5f), "time", 0.6f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.15f);
		iTween.MoveTo(listBtnShop[1].gameObject, iTween.Hash("position", listPosBtnShop[4].position, "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(listBtnShop[1].gameObject, iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(listBtnShop[1].gameObject, iTween.Hash("scale", new Vector3(0.5f, 0.5f, 0.5f), "time", 0.6f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.15f);
		iTween.MoveTo(listBtnShop[0].gameObject, iTween.Hash("position", listPosBtnShop[4].position, "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(listBtnShop[0].gameObject, iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(listBtnShop[0].gameObject, iTween.Hash("scale", new Vector3(0.5f, 0.5f, 0.5f), "time", 0.6f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.6f);
		BitBenderGames.MobileTouchCamera.camFollowFactor = 7f;

		// Deactivation waits until the last 0.6 s scale tween has had time to end, so the buttons
		// stay visible while they shrink.
		listBtnShop[0].SetActive(false);
		listBtnShop[1].SetActive(false);
		listBtnShop[2].SetActive(false);
		listBtnShop[3].SetActive(false);

		checkBtnShop = false;
		checkClick = false;
	}

	/// <summary>
	/// Opens item panel idListItem, which must be a valid index into both listItem and
	/// listMoreItem. It does not check checkBtnShop, so only the checkClick lock gates it.
	/// </summary>
	public void BtnShopItem(int idListItem)
	{
		if (!checkClick)
		{
			soundController.Sound2(1);

			// The question manager's coroutine is started here as well, just as it is when the fan
			// opens.
			StartCoroutine(delayBtnShopItemOut(idListItem));
			StartCoroutine(questionManager.delayPopupQuestionDayOutKeepCamera());
		}
	}

	/// <summary>
	/// Collapses buttons 3 to 0 into the collapse point, 0.12 s apart, shrinking each to scale 0.
	/// It then opens the bar and the chosen panel. This is public so that other code can start it
	/// directly, bypassing BtnShopItem's lock check.
	/// </summary>
	public IEnumerator delayBtnShopItemOut(int _idListItem)
	{
		checkClick = true;
		idListItem = _idListItem;

		BitBenderGames.MobileTouchCamera.camFollowFactor = 0f;

		iTween.MoveTo(listBtnShop[3].gameObject, iTween.Hash("position", listPosBtnShop[4].position, "time", 0.2f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(listBtnShop[3].gameObject, iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(listBtnShop[3].gameObject, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.6f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.12f);
		iTween.MoveTo(listBtnShop[2].gameObject, iTween.Hash("position", listPosBtnShop[4].position, "time", 0.2f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(listBtnShop[2].gameObject, iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(listBtnShop[2].gameObject, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.6f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.12f);
		iTween.MoveTo(listBtnShop[1].gameObject, iTween.Hash("position", listPosBtnShop[4].position, "time", 0.2f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(listBtnShop[1].gameObject, iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(listBtnShop[1].gameObject, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.6f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.12f);
		iTween.MoveTo(listBtnShop[0].gameObject, iTween.Hash("position", listPosBtnShop[4].position, "time", 0.2f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(listBtnShop[0].gameObject, iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(listBtnShop[0].gameObject, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.6f, "easetype", iTween.EaseType.linear));

		iTween.ScaleTo(listBtnShop[4].gameObject, iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 0.5f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.1f);
		// The four buttons go back to scale 1 while they sit at the collapse point and stay
		// active. They are therefore ready for the fan-out that delayBtnShopGo starts from there.
		iTween.ScaleTo(listBtnShop[0].gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.6f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(listBtnShop[1].gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.6f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(listBtnShop[2].gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.6f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(listBtnShop[3].gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.6f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(listBtnShop[4].gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.5f, "easetype", iTween.EaseType.linear));
		bar.SetActive(true);
		barAnimator.enabled = true;
		barAnimator.SetTrigger("animbarshop");
		listMoreItem[idListItem].SetActive(true);

		listItem[idListItem].SetActive(true);
		// The panel's children were left at scale 0 the last time the panel closed, and this loop
		// grows each one back to 1 over 0.3 s.
		for (int a = listItem[_idListItem].transform.childCount - 1; a >= 0; a--)
		{
			iTween.ScaleTo(listItem[_idListItem].transform.GetChild(a).gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.3f, "easetype", iTween.EaseType.linear));
		}

		// With both flags true, BtnShop takes the checkShowItem branch first. The next tap
		// therefore closes the panel and does not collapse the buttons.
		checkShowItem = true;
		checkBtnShop = true;
		// The lock is held for 0.5 s more so that the panel's 0.3 s grow animation finishes before
		// input is accepted again.
		yield return new WaitForSeconds(0.5f);
		checkClick = false;
	}

	/// <summary>
	/// Closes the open panel. It plays the bar's closing trigger, shrinks the panel's children
	/// toward 0 and pulses button 4. After 0.3 s it hides the bar and the panel, then fans the
	/// buttons out again.
	/// </summary>
	public IEnumerator delayBtnShopItemIn(int _idListItem)
	{
		checkClick = true;

		bar.SetActive(true);
		barAnimator.enabled = true;
		barAnimator.SetTrigger("animbarshop1");
		listMoreItem[idListItem].SetActive(true);

		listItem[_idListItem].SetActive(true);
		iTween.ScaleTo(listBtnShop[4].gameObject, iTween.Hash("scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 0.5f, "easetype", iTween.EaseType.linear));
		for (int a = 0; a < listItem[_idListItem].transform.childCount; a++)
		{
			iTween.ScaleTo(listItem[_idListItem].transform.GetChild(a).gameObject, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear));
		}

		yield return new WaitForSeconds(0.3f);
		iTween.ScaleTo(listBtnShop[4].gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.5f, "easetype", iTween.EaseType.linear));

		barAnimator.enabled = false;
		bar.SetActive(false);
		listMoreItem[idListItem].SetActive(false);
		listItem[_idListItem].SetActive(false);

		// The flags are reset to the collapsed state before delayBtnShopGo starts. StartCoroutine
		// runs that coroutine up to its first yield at once, so checkClick is true again within
		// this same call and no tap can slip in between.
		checkShowItem = false;
		checkBtnShop = false;
		checkClick = false;

		StartCoroutine(delayBtnShopGo());
	}

	/// <summary>
	/// Unlocks the shop item or items scheduled for the current week and day. Week 0, day 0 unlocks
	/// two items, and every other matched pair unlocks one. A pair with no case changes nothing
	/// except clearing the markers.
	/// </summary>
	public void UnlockItemShop()
	{

		// Every item's marker is cleared first, so the only markers left on afterwards are those
		// for the items unlocked today.
		for (int a = 0; a < listItemShop.Length; a++)
		{
			listItemShop[a].transform.GetChild(2).gameObject.SetActive(false);
		}



		// Item indices do not follow week order. For example, week 3 uses items 6 to 10, weeks 1
		// and 2 use 11 to 17, and week 3 with day 1 unlocks listItemShop[7].
		switch (timeWeekManager.week)
		{
			case 0:
				switch (timeWeekManager.day)
				{
					case 0:
						// Unlocking shows the item, hides its lock overlay and turns on its
						// marker. Items unlocked on earlier days are not touched here.
						listItemShop[0].SetActive(true);
						listLockItemShop[0].SetActive(false);
						listItemShop[1].SetActive(true);
						listLockItemShop[1].SetActive(false);

						listItemShop[0].transform.GetChild(2).gameObject.SetActive(true);
						listItemShop[1].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 1:
						listItemShop[2].SetActive(true);
						listLockItemShop[2].SetActive(false);

						listItemShop[2].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 2:
						listItemShop[3].SetActive(true);
						listLockItemShop[3].SetActive(false);

						listItemShop[3].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 3:
						listItemShop[4].SetActive(true);
						listLockItemShop[4].SetActive(false);

						listItemShop[4].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 4:
						listItemShop[5].SetActive(true);
						listLockItemShop[5].SetActive(false);

						listItemShop[5].transform.GetChild(2).gameObject.SetActive(true);
						break;
				}
				break;
			case 1:
				switch (timeWeekManager.day)
				{
					case 0:
						listItemShop[11].SetActive(true);
						listLockItemShop[11].SetActive(false);

						listItemShop[11].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 2:
						listItemShop[12].SetActive(true);
						listLockItemShop[12].SetActive(false);

						listItemShop[12].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 4:
						listItemShop[13].SetActive(true);
						listLockItemShop[13].SetActive(false);

						listItemShop[13].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 5:
						listItemShop[14].SetActive(true);
						listLockItemShop[14].SetActive(false);

						listItemShop[14].transform.GetChild(2).gameObject.SetActive(true);
						break;
				}
				break;
			case 2:
				switch (timeWeekManager.day)
				{
					case 0:
						listItemShop[15].SetActive(true);
						listLockItemShop[15].SetActive(false);

						listItemShop[15].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 2:
						listItemShop[16].SetActive(true);
						listLockItemShop[16].SetActive(false);

						listItemShop[16].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 4:
						listItemShop[17].SetActive(true);
						listLockItemShop[17].SetActive(false);

						listItemShop[17].transform.GetChild(2).gameObject.SetActive(true);
						break;
				}
				break;
			case 3:
				switch (timeWeekManager.day)
				{
					case 0:
						listItemShop[6].SetActive(true);
						listLockItemShop[6].SetActive(false);

						listItemShop[6].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 1:
						listItemShop[7].SetActive(true);
						listLockItemShop[7].SetActive(false);

						listItemShop[7].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 2:
						listItemShop[8].SetActive(true);
						listLockItemShop[8].SetActive(false);

						listItemShop[8].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 3:
						listItemShop[9].SetActive(true);
						listLockItemShop[9].SetActive(false);

						listItemShop[9].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 4:
						listItemShop[10].SetActive(true);
						listLockItemShop[10].SetActive(false);

						listItemShop[10].transform.GetChild(2).gameObject.SetActive(true);
						break;
				}
				break;
			case 4:
				switch (timeWeekManager.day)
				{
					case 3:
						listItemShop[18].SetActive(true);
						listLockItemShop[18].SetActive(false);

						listItemShop[18].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 5:
						listItemShop[19].SetActive(true);
						listLockItemShop[19].SetActive(false);

						listItemShop[19].transform.GetChild(2).gameObject.SetActive(true);
						break;
				}
				break;
			case 5:
				switch (timeWeekManager.day)
				{
					case 0:
						listItemShop[20].SetActive(true);
						listLockItemShop[20].SetActive(false);

						listItemShop[20].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 2:
						listItemShop[21].SetActive(true);
						listLockItemShop[21].SetActive(false);

						listItemShop[21].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 4:
						listItemShop[22].SetActive(true);
						listLockItemShop[22].SetActive(false);

						listItemShop[22].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 5:
						listItemShop[23].SetActive(true);
						listLockItemShop[23].SetActive(false);

						listItemShop[23].transform.GetChild(2).gameObject.SetActive(true);
						break;
				}
				break;
			case 6:
				switch (timeWeekManager.day)
				{
					case 0:
						listItemShop[28].SetActive(true);
						listLockItemShop[28].SetActive(false);

						listItemShop[28].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 2:
						listItemShop[29].SetActive(true);
						listLockItemShop[29].SetActive(false);

						listItemShop[29].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 4:
						listItemShop[30].SetActive(true);
						listLockItemShop[30].SetActive(false);

						listItemShop[30].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 5:
						listItemShop[31].SetActive(true);
						listLockItemShop[31].SetActive(false);

						listItemShop[31].transform.GetChild(2).gameObject.SetActive(true);
						break;
				}
				break;
			case 8:
				switch (timeWeekManager.day)
				{
					case 0:
						listItemShop[32].SetActive(true);
						listLockItemShop[32].SetActive(false);

						listItemShop[32].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 2:
						listItemShop[33].SetActive(true);
						listLockItemShop[33].SetActive(false);

						listItemShop[33].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 4:
						listItemShop[34].SetActive(true);
						listLockItemShop[34].SetActive(false);

						listItemShop[34].transform.GetChild(2).gameObject.SetActive(true);
						break;
				}
				break;
			case 9:
				switch (timeWeekManager.day)
				{
					case 0:
						listItemShop[35].SetActive(true);
						listLockItemShop[35].SetActive(false);

						listItemShop[35].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 2:
						listItemShop[36].SetActive(true);
						listLockItemShop[36].SetActive(false);

						listItemShop[36].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 4:
						listItemShop[37].SetActive(true);
						listLockItemShop[37].SetActive(false);

						listItemShop[37].transform.GetChild(2).gameObject.SetActive(true);
						break;
				}
				break;
			case 10:
				switch (timeWeekManager.day)
				{
					case 0:
						listItemShop[38].SetActive(true);
						listLockItemShop[38].SetActive(false);

						listItemShop[38].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 2:
						listItemShop[39].SetActive(true);
						listLockItemShop[39].SetActive(false);

						listItemShop[39].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 4:
						listItemShop[40].SetActive(true);
						listLockItemShop[40].SetActive(false);

						listItemShop[40].transform.GetChild(2).gameObject.SetActive(true);
						break;
				}
				break;
			case 11:
				switch (timeWeekManager.day)
				{
					case 0:
						listItemShop[41].SetActive(true);
						listLockItemShop[41].SetActive(false);

						listItemShop[41].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 2:
						listItemShop[42].SetActive(true);
						listLockItemShop[42].SetActive(false);

						listItemShop[42].transform.GetChild(2).gameObject.SetActive(true);
						break;
					case 4:
						listItemShop[43].SetActive(true);
						listLockItemShop[43].SetActive(false);

						listItemShop[43].transform.GetChild(2).gameObject.SetActive(true);
						break;
				}
				break;
			case 12:
				switch (timeWeekManager.day)
				{
					case 0:
						listItemShop[44].SetActive(true);
						listLockItemShop[44].SetActive(false);

						listItemShop[44].transform.GetChild(2).gameObject.SetActive(true);
						break;
				}
				break;
		}


		// Within this method, button 4's marker turns on exactly when today's week and day matched
		// a case. The marker is never turned off here, only in BtnShop.
		for (int a = 0; a < listItemShop.Length; a++)
		{
			if (listItemShop[a].transform.GetChild(2).gameObject.activeSelf)
			{
				listBtnShop[4].transform.GetChild(0).gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Buys the can upgrade when at least 5000 coins are held and the upgrade is not owned yet. For
	/// example, a balance of 4999 does nothing. A second purchase also does nothing because
	/// updateCan is already true.
	/// </summary>
	public void UpdateCan()
	{
		if (storeManager.numberCoin >= 5000 && !farmerController.updateCan)
		{
			// Each upgrade spawns the click effect at its own slot in listPosBtnUpdate, index 0
			// here and 1, 2 and 3 in the methods below, and then shows the shared effect on the
			// farmer.
			Instantiate(effClickBtn, listPosBtnUpdate[0].position, Quaternion.identity);
			StartCoroutine(delayEffectUpdate());
			// Coins are taken before the flag is set, and both happen in the same call, so no
			// second purchase can land between the check and the deduction.
			storeManager.MinusCoin(5000);
			farmerController.updateCan = true;
		}
	}

	/// <summary>
	/// Same rule as UpdateCan, for the pesticides upgrade, at effect slot 1.
	/// </summary>
	public void UpdatePesticides()
	{
		if (storeManager.numberCoin >= 5000 && !farmerController.updatePesticides)
		{
			Instantiate(effClickBtn, listPosBtnUpdate[1].position, Quaternion.identity);
			StartCoroutine(delayEffectUpdate());
			storeManager.MinusCoin(5000);
			farmerController.updatePesticides = true;
		}
	}

	/// <summary>
	/// Same rule as UpdateCan, for the time machine upgrade, at effect slot 2.
	/// </summary>
	public void UpdateTimeMachine()
	{
		if (storeManager.numberCoin >= 5000 && !farmerController.updateTimeMachine)
		{
			Instantiate(effClickBtn, listPosBtnUpdate[2].position, Quaternion.identity);
			StartCoroutine(delayEffectUpdate());
			storeManager.MinusCoin(5000);
			farmerController.updateTimeMachine = true;
		}
	}

	/// <summary>
	/// Same rule as UpdateCan, for the seed bag upgrade, at effect slot 3.
	/// </summary>
	public void UpdateSeedBag()
	{
		if (storeManager.numberCoin >= 5000 && !farmerController.updateSeedBag)
		{
			Instantiate(effClickBtn, listPosBtnUpdate[3].position, Quaternion.identity);
			StartCoroutine(delayEffectUpdate());
			storeManager.MinusCoin(5000);
			farmerController.updateSeedBag = true;
		}
	}

	/// <summary>
	/// Shows the farmer's child 5 for 1 s. If two upgrades are bought within a second, the first
	/// coroutine hides the shared effect before the second one's second is up.
	/// </summary>
	IEnumerator delayEffectUpdate()
	{
		farmer.transform.GetChild(5).gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
		farmer.transform.GetChild(5).gameObject.SetActive(false);
	}
}
