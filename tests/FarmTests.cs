/*
 * Drives the farm scene through seeded PlayerPrefs, simulated frames and button presses, then
 * checks scene objects and saved keys. Each test either writes save keys before loading, because
 * startup reads them, or calls Farm() for the default save. Time passes only through Wait and
 * Player.Frame, so the day clock, popup delays and Time.timeScale are all checked against
 * simulated seconds. The load test writes the same group-index-field keys the save test reads
 * back, so together they fix the save layout.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The farm's day, its save, pause and languages.</summary>
public class FarmTests : GameTest
{
	/// <summary>
	/// Writes both position floats under the group-and-index key. For example, SetPos("land2", 1,
	/// -3) stores land2posX = 1 and land2posY = -3, and the load test then expects Land child 2 at
	/// (1, -3, 0).
	/// </summary>
	static void SetPos(string key, float x, float y)
	{
		PlayerPrefs.SetFloat(key + "posX", x);
		PlayerPrefs.SetFloat(key + "posY", y);
	}

	[Fact]
	public void FarmOpensWithTheDawnAndLoadsTheSave()
	{
		// The child counts decide how many children each group rebuilds on load.
		PlayerPrefs.SetInt("landchildCount", 3);
		SetPos("land0", -5, -2);
		// Land0 gets a plant id and cropping 1, while Land1 gets cropping 2. Only Land0 then shows
		// its PinkFlower, so 1 stands for a growing crop and 2 for none.
		PlayerPrefs.SetInt("land0idPlantGrowing", 1);
		PlayerPrefs.SetInt("land0cropping", 1);
		SetPos("land1", -3, -2);
		PlayerPrefs.SetInt("land1cropping", 2);
		PlayerPrefs.SetInt("land2id", 0);
		SetPos("land2", 1, -3);
		PlayerPrefs.SetInt("cattlechildCount", 1);
		PlayerPrefs.SetInt("cattle0id", 6);
		SetPos("cattle0", 3, -3);
		PlayerPrefs.SetInt("storenumberCoin", 2500);
		// Day 2 shows as Wednesday, so day 0 is Monday, as the clock test also expects.
		PlayerPrefs.SetInt("timeweekmanagerday", 2);
		PlayerPrefs.SetInt("timeweekmanagerweek", 1);
		PlayerPrefs.SetInt("Shop11enable", 1);
		PlayerPrefs.SetInt("ShopShadown11enable", 2);
		PlayerPrefs.SetInt("farmerupdateCan", 1);
		Player.Load("ScenesFarm");
		// The group is moved before the first frame. The cowshed saved at (3, -3) then ends at (3,
		// -2, 0), so its restored position is taken relative to this group.
		Find("Farm/Cattle").transform.position = new Vector3(0, 1, 0);
		Player.Frame();
		GameObject shadowGame = Find("Canvas/ShadowGame");
		Assert.True(shadowGame.activeSelf);
		Assert.Equal("dawn", shadowGame.GetComponent<Animator>().lastTrigger);
		Wait(0.8f);
		Assert.False(shadowGame.activeSelf);
		Assert.Equal("18", Get<SoundController>()._speaker3.played.name);

		Transform land = Find("Farm/Land").transform;
		Assert.Equal(3, land.childCount);
		Assert.Equal(new Vector3(1, -3, 0), land.GetChild(2).position);
		Assert.True(Find("Farm/Land/Land0/PinkFlower").activeSelf);
		Assert.False(Find("Farm/Land/Land1/PinkFlower").activeSelf);
		Transform cowshed = Find("Farm/Cattle").transform.GetChild(0);
		Assert.NotNull(cowshed.GetComponent<CowshedManager>());
		Assert.Equal(new Vector3(3, -2, 0), cowshed.position);
		Assert.Equal(2500, Get<StoreManager>().numberCoin);
		Assert.Equal("2500 $", Get<UIManager>().txtCoin.text);
		Assert.Equal(2, Get<TimeWeekManager>().day);
		Assert.Equal(1, Get<TimeWeekManager>().week);
		Assert.Equal("Wednesday", Get<TimeWeekManager>().txtDay.text);
		Assert.True(Find("ShopCowshed").activeSelf);
		Assert.False(Find("Lock11").activeSelf);
		Assert.True(Get<FarmerController>().updateCan);
		Assert.False(Get<FarmerController>().updatePesticides);
	}

	[Fact]
	public void DayClockRunsDownAndAnUnfinishedWeekdayEndsTheGame()
	{
		Farm();
		TimeWeekManager clock = Get<TimeWeekManager>();
		Assert.Equal("Monday", clock.txtDay.text);
		// After 44 simulated seconds the clock reads 134 to 136, so it loses about one unit per
		// second. The range allows for frame steps.
		Wait(44);
		Assert.InRange(clock.timeRemaining, 134, 136);
		// The fill shows the share left of 180. For example, 135 / 180 gives 0.75.
		Assert.Equal(clock.timeRemaining / 180f, clock.imgTime.GetComponent<Image>().fillAmount);
		// Letting the day run out without deliveries opens game over, sets timeScale to 0, marks
		// the farmer working and plays clip "19".
		Wait(135.7f);
		Assert.True(clock.popupGameOver.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Get<FarmerController>()._working);
		Assert.Equal("19", Get<SoundController>()._speaker3.played.name);

		FarmerController before = Get<FarmerController>();
		// OK reloads the scene after about a second. This shows as a new FarmerController instance
		// and timeScale back at 1.
		Player.Press("GameoverManager.BtnOK");
		Wait(1.1f);
		Assert.Equal(1f, Time.timeScale);
		Assert.NotSame(before, Get<FarmerController>());
		Assert.False(Get<TimeWeekManager>().popupGameOver.activeSelf);
	}

	[Fact]
	public void OrdersAreTickedThenPaidAndTheNextDayBegins()
	{
		Farm();
		QuestionManager orders = Get<QuestionManager>();
		StoreManager store = Get<StoreManager>();
		Player.Press("QuestionManager.BtnQuestionDay");
		Wait(0.7f);
		Assert.True(orders.popupQuestionDay.activeSelf);
		Assert.Equal(orders.posQD1.position, orders.popupQuestionDay.transform.position);
		Player.Press("QuestionManager.BtnQuestionDay");
		Wait(0.9f);
		Assert.False(orders.popupQuestionDay.activeSelf);

		// Land1 is given a dying flower so the day change can be seen clearing the plot.
		Transform land1 = Find("Farm/Land/Land1").transform;
		land1.GetComponent<LandManager>().cropping = true;
		land1.GetComponent<LandManager>().idPlantGrowing = 1;
		land1.GetChild(1).gameObject.SetActive(true);
		land1.GetChild(1).GetComponent<PlantManager>().diePlant = true;

		Assert.True(orders.listQuest[0].activeSelf);
		Assert.Equal("5", Get<UIManager>().txtQ0.text);
		// txtQ0 shows how many are still wanted. Order 0 asks for 5, so delivering 3 leaves "2",
		// and the last 2 tick the order and open the finish popup.
		store.AddStore(0, 3);
		Assert.Equal("2", Get<UIManager>().txtQ0.text);
		Assert.False(orders.listQuest[0].transform.GetChild(1).gameObject.activeSelf);
		store.AddStore(0, 2);
		Assert.True(orders.listQuest[0].transform.GetChild(1).gameObject.activeSelf);
		Assert.False(orders.listQuest[0].transform.GetChild(2).gameObject.activeSelf);
		Assert.True(orders.popupFinish.activeSelf);
		int left = (int)Get<TimeWeekManager>().timeRemaining;
		Assert.Equal("Often: 400 $", Get<UIManager>().txtPopupFinishOftenMoney.text);
		Assert.Equal("Bonus: " + left + " $", Get<UIManager>().txtPopupFinishBonusMoney.text);
		// Time stops once the finish popup has been up for 0.7 seconds.
		Wait(0.7f);
		Assert.Equal(0f, Time.timeScale);
		// An order that the next day lacks, as a later week's order 18 would stand, is taken down.
		orders.listQuest[18].SetActive(true);

		// OK pays 400 plus the whole seconds left onto the default 1000; for example, 179 left
		// gives 1579. It also saves coins and the new day, empties the pink flower stock, clears
		// Land1 and swaps in day 1's orders.
		Player.Press("QuestionManager.BtnOKPopupFinish");
		Wait(2.5f);
		Assert.Equal(1000 + 400 + left, store.numberCoin);
		Assert.Equal(1, Get<TimeWeekManager>().day);
		Assert.Equal(1, PlayerPrefs.GetInt("timeweekmanagerday"));
		Assert.Equal(1000 + 400 + left, PlayerPrefs.GetInt("storenumberCoin"));
		Assert.Equal(0, store.numberPinkFlower);
		Assert.False(land1.GetComponent<LandManager>().cropping);
		Assert.False(land1.GetChild(1).gameObject.activeSelf);
		Assert.Equal("TuesDay", Get<TimeWeekManager>().txtDay.text);
		Assert.False(orders.listQuest[0].transform.GetChild(1).gameObject.activeSelf);
		Assert.False(orders.listQuest[18].activeSelf);
		Assert.True(orders.listQuest[1].activeSelf);
		Assert.Equal("5", Get<UIManager>().txtQ1.text);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void AfterSaturdayTheRestDayNoticeShows()
	{
		// Day 5 is the last weekday. The loop meets all five of its orders by delivering 5, 4, 3,
		// 2 and 1 of items 0 to 4.
		PlayerPrefs.SetInt("timeweekmanagerday", 5);
		Farm();
		StoreManager store = Get<StoreManager>();
		int[] wanted = { 5, 4, 3, 2, 1 };
		for (int i = 0; i < wanted.Length; i++) store.AddStore(i, wanted[i]);
		Assert.True(Get<QuestionManager>().finishQuestDay);
		Wait(0.7f);
		Player.Press("QuestionManager.BtnOKPopupFinish");
		Wait(2f);
		QuestionManager orders = Get<QuestionManager>();
		// The rest-day notice uses the English sprite and closes within 3 seconds. It leaves day 6
		// with no order list and finishQuestDay still true.
		Assert.True(orders.popupSunday.activeSelf);
		Assert.Equal("SundayEn", orders.popupSunday.transform.GetChild(1).GetComponent<Image>().sprite.name);
		Wait(3f);
		Assert.False(orders.popupSunday.activeSelf);
		Assert.Equal(6, Get<TimeWeekManager>().day);
		Assert.True(orders.imgSunday.activeSelf);
		Assert.False(orders.listQuestG.activeSelf);
		Assert.True(orders.finishQuestDay);
	}

	[Fact]
	public void SundaysEndOpensTheWeekSummaryAndOkMovesToTheNextWeek()
	{
		PlayerPrefs.SetInt("timeweekmanagerday", 6);
		PlayerPrefs.SetInt("coinday2", 900);
		PlayerPrefs.SetInt("cointotal5", 900);
		Farm();
		// On day 6 the finish popup opens after 90 seconds with nothing delivered.
		Wait(90);
		QuestionManager orders = Get<QuestionManager>();
		Assert.True(orders.popupFinish.activeSelf);
		Player.Press("QuestionManager.BtnOKPopupFinish");
		Wait(1f);
		Assert.True(orders.popupFinishWeek.activeSelf);
		Assert.Equal(orders.posCam.position, orders.popupFinishWeek.transform.position);
		// coinday2 shows as summary entry 2.
		Assert.Equal("900$", orders.txtPopupFinishWeekOften[2].text);
		Assert.Equal("100$", orders.txtPopupFinishWeekOften[6].text);
		Assert.Equal(6, Get<TimeWeekManager>().day);
		// OK on the summary loads the week screen and saves week 1 and day 0.
		Player.Press("QuestionManager.BtnOKPopupFinishWeek");
		Wait(1.2f);
		Assert.Equal("ScenesLevel", Engine.SceneName);
		Assert.Equal(1, PlayerPrefs.GetInt("timeweekmanagerweek"));
		Assert.Equal(0, PlayerPrefs.GetInt("timeweekmanagerday"));
	}

	[Fact]
	public void WeekSummaryMenuButtonGoesToTheMenu()
	{
		Farm();
		Player.Press("QuestionManager.BtnMenuPopupFinishWeek");
		Wait(1.05f);
		Assert.Equal("ScenesMenu", Engine.SceneName);
	}

	[Fact]
	public void PauseStopsTimeResumeRestartsItAndMenuLeaves()
	{
		Farm();
		TimeWeekManager clock = Get<TimeWeekManager>();
		PauseManager pause = Get<PauseManager>();
		Player.Press("PauseManager.BtnPause");
		Wait(0.2f);
		// A resume pressed 0.2 seconds after pausing leaves the pause up, and time stays frozen
		// over the next 3 seconds.
		Player.Press("PauseManager.BtnResume");
		Wait(0.4f);
		Assert.True(pause.popupPause.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Get<FarmerController>()._working);
		Assert.False(pause.btnShop.activeSelf);
		float left = clock.timeRemaining;
		Wait(3);
		Assert.Equal(left, clock.timeRemaining);
		// A resume pressed once the popup is fully open restores time, frees the farmer and shows
		// the shop button again.
		Player.Press("PauseManager.BtnResume");
		Wait(0.35f);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(pause.popupPause.activeSelf);
		Assert.False(Get<FarmerController>()._working);
		Assert.True(pause.btnShop.activeSelf);
		Player.Press("PauseManager.BtnMenu");
		Wait(1.15f);
		Assert.Equal("ScenesMenu", Engine.SceneName);
	}

	[Fact]
	public void ReplayWipesTheSaveAndReloadsTheFarm()
	{
		PlayerPrefs.SetInt("storenumberCoin", 3000);
		Farm();
		Assert.Equal(3000, Get<StoreManager>().numberCoin);
		FarmerController before = Get<FarmerController>();
		// Replay deletes the saved coins, so after its first frame the reloaded farm falls back to
		// 1000.
		Player.Press("PauseManager.BtnReplay");
		Wait(1.15f);
		Assert.NotSame(before, Get<FarmerController>());
		Assert.Equal(-1, PlayerPrefs.GetInt("storenumberCoin", -1));
		Player.Frame();
		Assert.Equal(1000, Get<StoreManager>().numberCoin);
	}

	[Fact]
	public void SaveWritesEveryGroupCoinsDayShopAndUpgrades()
	{
		Farm();
		// The save is built from the default farm plus a sown flower, a placed cattle id 6, 5000
		// added coins and the can upgrade.
		SowPinkFlower();
		Place(6, Find("Farm/Cattle"), 3, -3);
		Get<StoreManager>().AddCoin(5000);
		Player.Press("ShopManager.UpdateCan");
		Player.Press("SaveLoadManager.Save");
		Assert.Equal(2, PlayerPrefs.GetInt("landchildCount"));
		Assert.Equal(1, PlayerPrefs.GetInt("land0idPlantGrowing"));
		Assert.Equal(1, PlayerPrefs.GetInt("land0cropping"));
		Assert.Equal(2, PlayerPrefs.GetInt("land1cropping"));
		Assert.Equal(-3f, PlayerPrefs.GetFloat("land1posX"));
		Assert.Equal(1, PlayerPrefs.GetInt("cattlechildCount"));
		Assert.Equal(6, PlayerPrefs.GetInt("cattle0id"));
		Assert.Equal(3f, PlayerPrefs.GetFloat("cattle0posX"));
		Assert.Equal(5, PlayerPrefs.GetInt("housechildCount"));
		Assert.Equal(12, PlayerPrefs.GetInt("house0id"));
		Assert.Equal(1, PlayerPrefs.GetInt("seedbag0id"));
		// These are read with a default of -1, which proves that zero counts, day and week are
		// still written.
		Assert.Equal(0, PlayerPrefs.GetInt("machinechildCount", -1));
		Assert.Equal(6f, PlayerPrefs.GetFloat("windmillposX"));
		Assert.Equal(1000, PlayerPrefs.GetInt("storenumberCoin"));
		Assert.Equal(0, PlayerPrefs.GetInt("timeweekmanagerday", -1));
		Assert.Equal(0, PlayerPrefs.GetInt("timeweekmanagerweek", -1));
		Assert.Equal(1, PlayerPrefs.GetInt("Shop0enable"));
		Assert.Equal(2, PlayerPrefs.GetInt("Shop11enable"));
		Assert.Equal(2, PlayerPrefs.GetInt("ShopShadown0enable"));
		Assert.Equal(1, PlayerPrefs.GetInt("ShopShadown11enable"));
		// The bought can is saved as 1 and the unbought seed bag as 2. The load test shows 1
		// turning into updateCan true.
		Assert.Equal(1, PlayerPrefs.GetInt("farmerupdateCan"));
		Assert.Equal(2, PlayerPrefs.GetInt("farmerupdateSeedBag"));
	}

	[Fact]
	public void LabelsAreVietnameseOnAVietnameseSystem()
	{
		// The language is set before Farm() loads, and the level scene loaded afterwards follows
		// the same setting.
		Application.systemLanguage = SystemLanguage.Vietnamese;
		Farm();
		Assert.Equal("Ruộng", Get<Language>().txtNameLand.text);
		Assert.Equal("Thứ Hai", Get<TimeWeekManager>().txtDay.text);
		Assert.StartsWith("Tiền: ", Get<UIManager>().txtPopupFinishOftenMoney.text);
		Assert.StartsWith("Tổng cộng: \n", Get<UIManager>().txtPopupFinishTotalMoney.text);
		Player.Load("ScenesLevel");
		Player.Frame();
		Assert.Equal("Tuần 1", Get<LanguageLevel>().txtW1.text);
		Assert.Equal("Tuần 18", Get<LanguageLevel>().txtW18x.text);
	}
}
