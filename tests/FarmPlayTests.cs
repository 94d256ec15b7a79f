/*
 * Drives the farm game through GameTest's helpers and checks the resulting state of the farmer,
 * plants, machines, pens, hive, store and shop. Each test starts from Farm(). Most tests set what
 * the farmer holds with Hold, place him beside the target with StandAt, then tap and wait in game
 * time. Waits are picked around the game's timings, so a pair of checks just before and just after
 * a threshold pins a duration. Outcomes read from _idDoing are the held codes the assertions
 * compare, and private fields are reached by name through Make.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>What the farmer does on the farm, the shop and the farm's details.</summary>
public class FarmPlayTests : GameTest
{
	/// <summary>
	/// Holds codes 6–9, 13–16 and 18–22, plus 29–43 from Range(29, 15) and 54–58 from Range(54, 5).
	/// OnlyTheGoodsForSaleBlockAPickUp expects exactly these held codes to survive a tap on the
	/// seed bag.
	/// </summary>
	static readonly HashSet<int> Goods = new HashSet<int>(new[] { 6, 7, 8, 9, 13, 14, 15, 16, 18, 19, 20, 21, 22 }
		.Concat(Enumerable.Range(29, 15)).Concat(Enumerable.Range(54, 5)));

	/// <summary>
	/// This is a property rather than a static field, so each use reads the FarmerController after
	/// the current test's own Farm() call.
	/// </summary>
	static FarmerController Farmer { get { return Get<FarmerController>(); } }

	/// <summary>
	/// The wait must cover both the walk and the action. For example, 2.2–2.3 seconds is used for
	/// work on a plot, and 0.3 seconds when StandAt has already put the farmer beside the target.
	/// </summary>
	static void TapAndWait(GameObject target, float seconds)
	{
		Player.Tap(Player.Path(target));
		Wait(seconds);
	}

	/// <summary>
	/// Reaching and taking the seed bag takes about 4 seconds. After 2 seconds the farmer still
	/// holds 0; after 4 seconds he holds 1, stands on the bag's first child, and shows holder 4
	/// with sprite CarryAhead0.
	/// </summary>
	[Fact]
	public void FarmerWalksToWhatIsTappedTakesItAndRefusesWhileCarryingAGood()
	{
		Farm();
		Player.Tap("PinkFlowerSeed");
		Wait(2);
		Assert.Equal(0, Farmer._idDoing);
		Wait(2);
		Assert.Equal(1, Farmer._idDoing);
		Assert.True(Farmer._doing);
		Assert.Equal(Find("PinkFlowerSeed").transform.GetChild(0).position, Farmer.transform.position);
		Assert.True(Farmer.listDoing[4].activeSelf);
		Assert.Equal("CarryAhead0", Farmer.listDoing[4].GetComponent<SpriteRenderer>().sprite.name);

		// With 18 in hand, a tap on the well is refused: the code stays 18 and the farmer does not
		// leave the bag.
		Hold(18);
		Player.Tap("Well");
		Wait(4);
		Assert.Equal(18, Farmer._idDoing);
		Assert.Equal(Find("PinkFlowerSeed").transform.GetChild(0).position, Farmer.transform.position);

		// The shovel button toggles. The first press sets 23 and lights its highlight; the second
		// press returns to 0, hides the highlight and hides every holder in listDoing.
		Hold(0);
		Player.Press("ButtonManager.BtnShovel");
		Assert.Equal(23, Farmer._idDoing);
		Assert.True(Find("BtnShovel/Highlight").activeSelf);
		Player.Press("ButtonManager.BtnShovel");
		Assert.Equal(0, Farmer._idDoing);
		Assert.False(Find("BtnShovel/Highlight").activeSelf);
		Assert.DoesNotContain(Farmer.listDoing, holder => holder.activeSelf);
	}

	[Fact]
	public void OnlyTheGoodsForSaleBlockAPickUp()
	{
		Farm();
		GameObject bag = Find("PinkFlowerSeed");
		for (int code = 1; code <= 58; code++)
		{
			// The farmer is put back beside the bag for every code, so the 0.3 seconds only has to
			// cover the pick-up. A code in Goods is kept; any other code is swapped for the bag's
			// 1.
			StandAt(bag);
			Hold(code);
			TapAndWait(bag, 0.3f);
			Assert.Equal(Goods.Contains(code) ? code : 1, Farmer._idDoing);
		}
	}

	[Fact]
	public void ASeedIsPlantedGrowsAndIsHarvestedUntilThePlantFails()
	{
		Farm();
		GameObject land = SowPinkFlower();
		PlantManager plant = land.transform.GetChild(1).GetComponent<PlantManager>();
		Assert.True(plant.gameObject.activeSelf);
		Assert.True(land.GetComponent<LandManager>().cropping);
		Assert.Equal(1, land.GetComponent<LandManager>().idPlantGrowing);
		Assert.Equal(0, Farmer._idDoing);
		List<string> stages = new List<string>();
		// Over 350 frames, each sprite is recorded only when it differs from the previous one, and
		// frames with no sprite are skipped. The list must be exactly the three growth stages, in
		// order.
		for (int i = 0; i < 350; i++)
		{
			Player.Frame();
			string sprite = plant.GetComponent<SpriteRenderer>().sprite?.name;
			if (sprite != null && (stages.Count == 0 || stages[stages.Count - 1] != sprite)) stages.Add(sprite);
		}
		Assert.Equal(new[] { "PinkFlower0", "PinkFlower1", "PinkFlower2" }, stages);
		Assert.True(plant.growUpPlant);

		// Harvesting with 17 in hand leaves 18 and resets growUpPlant. After 6.5 seconds the plant
		// is grown again. The second harvest leaves it dead or dry, never bugged.
		Hold(17);
		TapAndWait(land, 2.3f);
		Assert.Equal(18, Farmer._idDoing);
		Assert.False(plant.growUpPlant);
		Wait(6.5f);
		Assert.True(plant.growUpPlant);
		Hold(17);
		TapAndWait(land, 2.3f);
		Assert.Equal(18, Farmer._idDoing);
		Assert.True(plant.diePlant || plant.droughtLand);
		Assert.False(plant.bugPlant);
	}

	[Fact]
	public void EachSeedSowsItsOwnPlantAndTheShovelClearsIt()
	{
		Farm();
		GameObject land = Find("Land0");
		int[] seeds = { 1, 2, 3, 4, 5, 24, 25, 26, 27, 28, 44, 45, 46, 47, 48, 49, 50, 51, 52, 53 };
		StandAt(land);
		for (int n = 1; n <= 20; n++)
		{
			Hold(seeds[n - 1]);
			TapAndWait(land, 2.2f);
			Assert.Equal(n, land.GetComponent<LandManager>().idPlantGrowing);
			Assert.True(land.transform.GetChild(n).gameObject.activeSelf);
			Hold(23);
			TapAndWait(land, 2.2f);
			Assert.False(land.GetComponent<LandManager>().cropping);
			Assert.False(land.transform.GetChild(n).gameObject.activeSelf);
		}
	}

	/// <summary>
	/// Random.InitState(7) makes the 60 draws per week repeat on every run. With timesHarvest at 2,
	/// each StartCrop must set exactly one failure flag. Week 4 allows only the dead and dry
	/// sprites; week 5 adds bugs. Both lists are compared after sorting, so draw order does not
	/// matter.
	/// </summary>
	[Fact]
	public void APlantPastItsHarvestsDiesOrDriesAndGetsBugsOnlyFromWeekFive()
	{
		Farm();
		GameObject plantObj = Find("Farm/Land/Land1/PinkFlower");
		plantObj.SetActive(true);
		PlantManager plant = plantObj.GetComponent<PlantManager>();
		Random.InitState(7);
		foreach (int week in new[] { 4, 5 })
		{
			Get<TimeWeekManager>().week = week;
			HashSet<string> states = new HashSet<string>();
			for (int i = 0; i < 60; i++)
			{
				// All flags are cleared first, so the single-flag check sees only this call's
				// outcome.
				plant.diePlant = plant.bugPlant = plant.droughtLand = false;
				plant.timesHarvest = 2;
				plant.StartCrop();
				states.Add(plant.GetComponent<SpriteRenderer>().sprite.name);
				Assert.Equal(1, new[] { plant.diePlant, plant.bugPlant, plant.droughtLand }.Count(b => b));
			}
			string[] expected = week < 5 ? new[] { "PinkFlowerDead", "PinkFlowerDry" } : new[] { "PinkFlowerBugs", "PinkFlowerDead", "PinkFlowerDry" };
			Assert.Equal(expected, states.OrderBy(s => s));
		}
	}

	[Fact]
	public void FailedPlantsAreHealedOrClearedAndUpgradesKeepTheTool()
	{
		Farm();
		GameObject land = SowPinkFlower();
		PlantManager plant = land.transform.GetChild(1).GetComponent<PlantManager>();

		// Water (10) clears drought and pesticide (11) clears bugs. Without the upgrade the hands
		// drop to 0 afterwards. With updateCan or updatePesticides set, the tool stays in hand.
		plant.droughtLand = true;
		Hold(10);
		TapAndWait(land, 2.2f);
		Assert.False(plant.droughtLand);
		Assert.Equal(0, Farmer._idDoing);
		plant.droughtLand = true;
		Farmer.updateCan = true;
		Hold(10);
		TapAndWait(land, 2.2f);
		Assert.False(plant.droughtLand);
		Assert.Equal(10, Farmer._idDoing);

		plant.bugPlant = true;
		Hold(11);
		TapAndWait(land, 2.2f);
		Assert.False(plant.bugPlant);
		Assert.Equal(0, Farmer._idDoing);
		plant.bugPlant = true;
		Farmer.updatePesticides = true;
		Hold(11);
		TapAndWait(land, 2.2f);
		Assert.Equal(11, Farmer._idDoing);

		// A dead plant ignores 10. Only the shovel (23) clears it, which also ends cropping and
		// hides the plant.
		plant.diePlant = true;
		Hold(10);
		TapAndWait(land, 2.2f);
		Assert.True(plant.diePlant);
		Hold(23);
		TapAndWait(land, 2.2f);
		Assert.False(plant.diePlant);
		Assert.False(land.GetComponent<LandManager>().cropping);
		Assert.False(plant.gameObject.activeSelf);
	}

	/// <summary>
	/// The plot is given 6.3 seconds before the hive is placed. Three seconds later the bee sits on
	/// the plot. After 25 more seconds the hive holds 3 honey, shows child 5, and shows every
	/// listHoney item.
	/// </summary>
	[Fact]
	public void BeesFillTheHiveFromAGrownPlotAndItsHoneyCanBeTaken()
	{
		Farm();
		GameObject land = SowPinkFlower();
		Wait(6.3f);
		GameObject hive = Place(7, Find("Farm/Cattle"), -5, -4.5f);
		HiveManager honey = hive.GetComponent<HiveManager>();
		GameObject bee = hive.transform.GetChild(4).gameObject;
		Wait(3);
		Assert.Equal(land.transform.position, bee.transform.position);
		Assert.Equal(0, honey.numberHoney);
		Wait(25);
		Assert.Equal(3, honey.numberHoney);
		Assert.True(honey.finishHive);
		Assert.True(hive.transform.GetChild(5).gameObject.activeSelf);
		Assert.True(honey.listHoney.All(h => h.activeSelf));

		// An empty-handed tap on the full hive hands over 7, sets numberHoney to 0 and hides all
		// listHoney items.
		StandAt(hive);
		TapAndWait(hive, 0.3f);
		Assert.Equal(7, Farmer._idDoing);
		Assert.Equal(0, honey.numberHoney);
		Assert.DoesNotContain(honey.listHoney, h => h.activeSelf);
	}

	/// <summary>
	/// No day is stored before Farm() here, unlike the next test. Selling 18 adds one to
	/// numberPinkFlower, leaves 17 in hand, shows txtQ0 as "4" and lights the shop's child 1.
	/// Selling 6 adds to numberMilk and empties the hands. Coins stay at 1000 throughout.
	/// </summary>
	[Fact]
	public void AGoodSoldOnAWeekdayGoesToTheStockAndACropGivesTheBasketBack()
	{
		Farm();
		StoreManager store = Get<StoreManager>();
		GameObject shop = Find("Store");
		StandAt(shop);
		Hold(18);
		TapAndWait(shop, 0.3f);
		Assert.Equal(1, store.numberPinkFlower);
		Assert.Equal(17, Farmer._idDoing);
		Assert.Equal("4", Get<UIManager>().txtQ0.text);
		Assert.True(shop.transform.GetChild(1).gameObject.activeSelf);
		Wait(0.5f);
		Hold(6);
		TapAndWait(shop, 0.5f);
		Assert.Equal(1, store.numberMilk);
		Assert.Equal(0, Farmer._idDoing);
		Assert.Equal(1000, store.numberCoin);
	}

	/// <summary>
	/// Day 6 is stored before Farm() reads it. One 18 pays 50 (1000 → 1050) and goes to no stock.
	/// With updateSeedBag, one 18 pays 100 (→ 1150) and a 6 pays 200 (→ 1350).
	/// </summary>
	[Fact]
	public void OnSundayGoodsPayCoinsDoubledWithTheSeedBagUpgrade()
	{
		PlayerPrefs.SetInt("timeweekmanagerday", 6);
		Farm();
		StoreManager store = Get<StoreManager>();
		GameObject shop = Find("Store");
		StandAt(shop);
		Hold(18);
		TapAndWait(shop, 0.8f);
		Assert.Equal(1050, store.numberCoin);
		Assert.Equal(17, Farmer._idDoing);
		Assert.Equal(0, store.numberPinkFlower);
		Assert.True(shop.transform.GetChild(2).gameObject.activeSelf);
		Farmer.updateSeedBag = true;
		Hold(18);
		TapAndWait(shop, 0.8f);
		Assert.Equal(1150, store.numberCoin);
		Hold(6);
		TapAndWait(shop, 0.8f);
		Assert.Equal(1350, store.numberCoin);
		Assert.Equal(0, Farmer._idDoing);
		Assert.DoesNotContain(Farmer.listDoing, holder => holder.activeSelf);
	}

	/// <summary>
	/// For each good from 0 to 32, all 33 orders are reopened and unticked with one item wanted,
	/// the stock is reset, and one unit is added. Exactly one order must tick. order maps goods
	/// 0–13 to their orders, e.g. good 7 ticks order 13. Goods from 14 on tick the order with their
	/// own number, e.g. good 20 ticks order 20. Both upgrade settings must give the same result.
	/// </summary>
	[Fact]
	public void EachGoodTicksItsOwnOrderWithAndWithoutTheUpgrade()
	{
		Farm();
		QuestionManager orders = Get<QuestionManager>();
		StoreManager store = Get<StoreManager>();
		int[] order = { 0, 1, 2, 3, 4, 10, 11, 13, 12, 5, 6, 7, 8, 9 };
		foreach (bool upgrade in new[] { false, true })
		{
			Farmer.updateSeedBag = upgrade;
			for (int good = 0; good <= 32; good++)
			{
				for (int q = 0; q < 33; q++)
				{
					orders.listQuest[q].SetActive(true);
					orders.listQuest[q].transform.GetChild(1).gameObject.SetActive(false);
					Make.Set(orders, "numberItemQ" + q, 1);
				}
				store.ResetStore();
				store.AddStore(good, 1);
				// The ticked orders are found by reading each order's child 1, the tick that was
				// hidden above.
				int[] ticked = Enumerable.Range(0, 33).Where(q => orders.listQuest[q].transform.GetChild(1).gameObject.activeSelf).ToArray();
				Assert.Equal(new[] { good < order.Length ? order[good] : good }, ticked);
			}
		}
		// Because only one order ticks per round, the day's set of orders is never finished.
		Assert.False(orders.finishQuestDay);
	}

	/// <summary>
	/// With updateTimeMachine set, the batch is still unfinished 1.9 seconds after the tap (0.3 +
	/// 1.6) and is done by 2.3 seconds.
	/// </summary>
	[Fact]
	public void TheKetchupMachineMakesABatchFromTomatoesInHalfTimeWithTheUpgrade()
	{
		Farm();
		GameObject machine = Place(15, Find("Farm/Machine"), 2, -4.5f);
		KatchupMachineManager ketchup = machine.GetComponent<KatchupMachineManager>();
		StandAt(machine);
		Farmer.updateTimeMachine = true;
		Hold(19);
		TapAndWait(machine, 0.3f);
		Wait(1.6f);
		Assert.False(ketchup.finishKatchup);
		Wait(0.4f);
		Assert.True(ketchup.finishKatchup);
	}

	/// <summary>
	/// Each row gives the machine id, the ingredient code, the product code, and whether the error
	/// notice already shows once the last batch has been collected.
	/// </summary>
	[Theory]
	[InlineData(15, 19, 13, true)]
	[InlineData(16, 20, 14, false)]
	[InlineData(17, 29, 15, false)]
	[InlineData(18, 21, 16, false)]
	[InlineData(34, 38, 54, true)]
	[InlineData(35, 20, 55, true)]
	[InlineData(36, 31, 56, true)]
	public void MachinesStopAfterTheirBatchesAndToolsRepairThem(int id, int ingredient, int product, bool noticeAtHarvest)
	{
		Farm();
		GameObject machine = Place(id, Find("Farm/Machine"), 2, -4.5f);
		// This assumes the machine's own script is the last MonoBehaviour on it. Its private
		// fields noticeErorr, errorMachine and timesHarvest are then read by name.
		Component manager = machine.GetComponents<MonoBehaviour>().Last();
		GameObject notice = (GameObject)Make.Get(manager, "noticeErorr");
		StandAt(machine);
		// Each batch gets 5.3 seconds after the ingredient goes in. A tap holding 29 leaves 29 in
		// hand, and then an empty-handed tap receives the product code.
		for (int batch = 1; batch <= Prefabs.MachineBatches; batch++)
		{
			Hold(ingredient);
			TapAndWait(machine, 5.3f);
			Hold(29);
			TapAndWait(machine, 0.3f);
			Assert.Equal(29, Farmer._idDoing);
			Hold(0);
			TapAndWait(machine, 0.3f);
			Assert.Equal(product, Farmer._idDoing);
		}
		// After Prefabs.MachineBatches batches, the next ingredient is refused and the error is
		// raised. Tapping with 12 clears it, sets timesHarvest back to 0 and empties the hands.
		Assert.Equal(noticeAtHarvest, notice.activeSelf);
		Hold(ingredient);
		TapAndWait(machine, 0.3f);
		Assert.True(notice.activeSelf);
		Assert.True((bool)Make.Get(manager, "errorMachine"));
		Hold(12);
		TapAndWait(machine, 0.3f);
		Assert.False(notice.activeSelf);
		Assert.False((bool)Make.Get(manager, "errorMachine"));
		Assert.Equal(0, (int)Make.Get(manager, "timesHarvest"));
		Assert.Equal(0, Farmer._idDoing);
	}

	/// <summary>
	/// After 31 has run for 5.3 seconds, a grape soda is ready. Feeding 43 then starts another
	/// batch while finishGrapeSoda stays set, and the 43 leaves the hands.
	/// </summary>
	[Fact]
	public void TheSodaMachineKeepsAReadySodaWhileAnotherIngredientGoesIn()
	{
		Farm();
		GameObject machine = Place(36, Find("Farm/Machine"), 2, -4.5f);
		WaterMachine soda = machine.GetComponent<WaterMachine>();
		StandAt(machine);
		Hold(31);
		TapAndWait(machine, 5.3f);
		Hold(43);
		TapAndWait(machine, 0.3f);
		Assert.True(soda.finishGrapeSoda);
		Assert.True(soda.doingSoda);
		Assert.Equal(0, Farmer._idDoing);
	}

	/// <summary>
	/// Rows are pen id, feed code and product code. The feed shows as the pen's child 1/0 until it
	/// is eaten, about 5 seconds later; child 3 then shows until an empty-handed tap takes the
	/// product.
	/// </summary>
	[Theory]
	[InlineData(6, 18, 6)]
	[InlineData(9, 21, 9)]
	[InlineData(8, 22, 8)]
	public void PensTakeTheirFeedAndGiveTheirProduct(int id, int feed, int product)
	{
		Farm();
		GameObject pen = Place(id, Find("Farm/Cattle"), 2, -4.5f);
		StandAt(pen);
		Hold(feed);
		TapAndWait(pen, 0.3f);
		Assert.True(pen.transform.GetChild(1).GetChild(0).gameObject.activeSelf);
		Assert.Equal(0, Farmer._idDoing);
		Wait(5);
		Assert.False(pen.transform.GetChild(1).GetChild(0).gameObject.activeSelf);
		Assert.True(pen.transform.GetChild(3).gameObject.activeSelf);
		Hold(29);
		TapAndWait(pen, 0.3f);
		Assert.Equal(29, Farmer._idDoing);
		Hold(0);
		TapAndWait(pen, 0.3f);
		Assert.Equal(product, Farmer._idDoing);
		Assert.False(pen.transform.GetChild(3).gameObject.activeSelf);
	}

	/// <summary>
	/// The shop opens over 1.3 seconds, clearing its badge and moving the first four buttons onto
	/// listPosBtnShop. Item list 0 opens, and pressing BtnShop again closes it back to the buttons.
	/// </summary>
	[Fact]
	public void ShopFansOutOpensAListAndSellsWhatIsDraggedOntoFreeGround()
	{
		Farm();
		ShopManager shop = Get<ShopManager>();
		Assert.True(Find("BtnShop/Badge").activeSelf);
		Assert.True(Find("ShopLand/New").activeSelf);
		Assert.False(Find("ShopTomatoSeed").activeSelf);
		Player.Press("ShopManager.BtnShop");
		Wait(1.3f);
		Assert.False(Find("BtnShop/Badge").activeSelf);
		for (int i = 0; i < 4; i++)
		{
			Assert.True(shop.listBtnShop[i].activeSelf);
			Assert.Equal(shop.listPosBtnShop[i].position, shop.listBtnShop[i].transform.position);
		}
		Player.Press("ShopManager.BtnShopItem", 0);
		Wait(1f);
		Assert.True(shop.listItem[0].activeSelf);
		Assert.Equal(Vector3.one, Find("ShopLand").transform.localScale);
		Player.Press("ShopManager.BtnShop");
		Wait(1.6f);
		Assert.False(shop.listItem[0].activeSelf);
		Assert.True(shop.listBtnShop[0].activeSelf);

		// Dropping ShopLand on (0, -4.5) buys a plot for 100 (1000 → 900). A third child appears
		// under Farm/Land at that point, and the ItemFake clone is gone afterwards.
		Player.Press("ShopManager.BtnShopItem", 0);
		Wait(0.9f);
		Player.Drag("ShopLand", 0, -4.5f);
		Wait(0.1f);
		Assert.Equal(900, Get<StoreManager>().numberCoin);
		Transform land = Find("Farm/Land").transform;
		Assert.Equal(3, land.childCount);
		Assert.Equal(new Vector3(0, -4.5f, 0), land.GetChild(2).position);
		Assert.Null(Engine.SceneObjects().FirstOrDefault(g => g.name == "ItemFake(Clone)"));
	}

	/// <summary>
	/// A drop at (-5, -2) and a drop of the seed back onto its own button both cost nothing and add
	/// nothing; the 1.2-second waits let the shop close before the next try.
	/// </summary>
	[Fact]
	public void TheShopRefusesADropOnAnObjectOrAtTheStartAndOffersCoinsWhenShort()
	{
		Farm();
		StoreManager store = Get<StoreManager>();
		Player.Press("ShopManager.BtnShopItem", 0);
		Wait(0.9f);
		Player.Drag("ShopLand", -5, -2);
		Wait(1.2f);
		Player.Press("ShopManager.BtnShopItem", 0);
		Wait(0.9f);
		GameObject button = Find("ShopPinkFlowerSeed");
		Player.Drag("ShopPinkFlowerSeed", button.transform.position.x, button.transform.position.y);
		Assert.Equal(1000, store.numberCoin);
		Assert.Equal(2, Find("Farm/Land").transform.childCount);
		Assert.Equal(1, Find("Farm/SeedBag").transform.childCount);

		// With 50 coins (1000 − 950) and a network reported, the 100 plot is refused. The coin bar
		// animates and popupNotMoney opens at posCam. OK grants 1000 (→ 1050) and logs the
		// rewarded-video line, and the popup hides within 0.6 seconds.
		Wait(1.2f);
		store.MinusCoin(950);
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Player.Press("ShopManager.BtnShopItem", 0);
		Wait(0.9f);
		Player.Drag("ShopLand", 0, -4.5f);
		Assert.Equal(50, store.numberCoin);
		Assert.True(Get<CoinManager>().animCoinBar.enabled);
		FarmManager farm = Get<FarmManager>();
		Assert.True(farm.popupNotMoney.activeSelf);
		Assert.Equal(Get<QuestionManager>().posCam.position, farm.popupNotMoney.transform.position);
		Player.Press("FarmManager.dialogNotMoneyBtnOK");
		Assert.Equal(1050, store.numberCoin);
		Assert.Contains("ad: rewarded video would show", Engine.Log);
		Wait(0.6f);
		Assert.False(farm.popupNotMoney.activeSelf);

		// With no network, the same shortfall (1050 − 1000 = 50) only animates the coin bar; no
		// popup opens.
		Application.internetReachability = NetworkReachability.NotReachable;
		Wait(0.6f);
		Assert.False(Get<CoinManager>().animCoinBar.enabled);
		Player.Press("ShopManager.BtnShopItem", 0);
		Wait(0.9f);
		store.MinusCoin(1000);
		Player.Drag("ShopLand", 0, -4.5f);
		Assert.True(Get<CoinManager>().animCoinBar.enabled);
		Assert.False(farm.popupNotMoney.activeSelf);
		Assert.Equal(50, store.numberCoin);
	}

	/// <summary>
	/// Each id from 0 to 36 must cost prices[id] and add one child to its group. A retry with one
	/// coin short must change neither the coins nor the child count.
	/// </summary>
	[Fact]
	public void EachShopItemHasItsPriceAndItsGroup()
	{
		Farm();
		StoreManager store = Get<StoreManager>();
		int[] prices = { 100, 100, 300, 400, 500, 600, 1000, 2000, 3000, 4000, 1000, 2000, 3000, 4000, 5000, 6000, 7000, 8000, 9000,
			700, 800, 900, 1000, 1100, 1200, 1300, 1400, 1500, 1600, 1700, 1800, 1900, 2000, 2100, 10000, 10000, 10000 };
		string[] groups = { "Land", "SeedBag", "SeedBag", "SeedBag", "SeedBag", "SeedBag", "Cattle", "Cattle", "Cattle", "Cattle",
			"House", "House", "House", "Machine", "Machine", "Machine", "Machine", "Machine", "Machine" };
		GameObject fake = Object.Instantiate(Prefabs.ItemFake, new Vector3(0, -4.5f, 0), Quaternion.identity);
		Engine.Pointer = new Vector3(0, -4.5f, 0);
		Player.Frame();
		ItemFakeController item = fake.GetComponent<ItemFakeController>();
		for (int id = 0; id < prices.Length; id++)
		{
			// Ids 0–18 take their group from groups, ids 19–33 go to SeedBag, and ids 34–36 go to
			// Machine; e.g. id 20 → SeedBag, id 35 → Machine.
			string group = id < groups.Length ? groups[id] : id <= 33 ? "SeedBag" : "Machine";
			int count = Find("Farm/" + group).transform.childCount;
			store.numberCoin = 20000;
			item.SetID(id);
			item.InstantiateLand();
			Assert.Equal(20000 - prices[id], store.numberCoin);
			Assert.Equal(count + 1, Find("Farm/" + group).transform.childCount);
			store.numberCoin = prices[id] - 1;
			item.InstantiateLand();
			Assert.Equal(prices[id] - 1, store.numberCoin);
			Assert.Equal(count + 1, Find("Farm/" + group).transform.childCount);
		}
	}

	/// <summary>
	/// At 1000 coins UpdateCan is refused. At 5000 it is bought, leaving 0, and
	/// Farmer/UpgradeEffect shows for about a second. Buying it again at 20000 costs nothing, and
	/// the other three upgrades take 5000 each, leaving 5000.
	/// </summary>
	[Fact]
	public void UpgradesCostFiveThousandOnceAndAreRefusedWhenShort()
	{
		Farm();
		StoreManager store = Get<StoreManager>();
		Player.Press("ShopManager.UpdateCan");
		Assert.False(Farmer.updateCan);
		Assert.Equal(1000, store.numberCoin);
		store.AddCoin(4000);
		Player.Press("ShopManager.UpdateCan");
		Assert.True(Farmer.updateCan);
		Assert.Equal(0, store.numberCoin);
		Assert.True(Find("Farmer/UpgradeEffect").activeSelf);
		Wait(1.05f);
		Assert.False(Find("Farmer/UpgradeEffect").activeSelf);
		store.AddCoin(20000);
		Player.Press("ShopManager.UpdateCan");
		Assert.Equal(20000, store.numberCoin);
		Player.Press("ShopManager.UpdatePesticides");
		Player.Press("ShopManager.UpdateTimeMachine");
		Player.Press("ShopManager.UpdateSeedBag");
		Assert.True(Farmer.updatePesticides && Farmer.updateTimeMachine && Farmer.updateSeedBag);
		Assert.Equal(5000, store.numberCoin);
	}

	/// <summary>
	/// A drag of Land1 onto (-4.5, -2) is undone and tints the plot (1, 0.5, 0.5) for one frame. A
	/// drag to (-1, -2) is kept.
	/// </summary>
	[Fact]
	public void FarmDetailsDragSortWindmillCoinBarAndEffects()
	{
		Farm();
		GameObject land1 = Find("Land1");
		Vector3 start = land1.transform.position;
		Player.Drag("Land1", -4.5f, -2);
		Assert.Equal(start, land1.transform.position);
		Assert.Equal(new Color(1, 0.5f, 0.5f, 1), land1.GetComponent<SpriteRenderer>().color);
		Player.Frame();
		Assert.Equal(Color.white, land1.GetComponent<SpriteRenderer>().color);
		Player.Drag("Land1", -1, -2);
		Assert.Equal(new Vector3(-1, -2, 0), land1.transform.position);

		// The farmer at the origin gets a lower sortingOrder than at the windmill's position,
		// where his order equals the windmill's.
		GameObject windmill = Find("WindMill");
		FarmerController farmer = Farmer;
		farmer.transform.position = farmer.targetMove.transform.position = new Vector3(0, 0, 0);
		Player.Frame();
		int high = farmer.GetComponent<SpriteRenderer>().sortingOrder;
		farmer.transform.position = farmer.targetMove.transform.position = windmill.transform.position;
		Player.Frame();
		int low = farmer.GetComponent<SpriteRenderer>().sortingOrder;
		Assert.True(low > high);
		Assert.Equal(low, windmill.GetComponent<SpriteRenderer>().sortingOrder);

		// Successive taps on the windmill alternate the propeller trigger between animwindmill1
		// and animwindmill.
		Animator propeller = windmill.transform.GetChild(0).GetComponent<Animator>();
		Player.Tap("WindMill");
		Assert.Equal("animwindmill1", propeller.lastTrigger);
		Player.Tap("WindMill");
		Assert.Equal("animwindmill", propeller.lastTrigger);

		// Once enabled, the coin bar stays on at 0.9 seconds and is off by 1.1 seconds.
		CoinManager coins = Get<CoinManager>();
		coins.animCoinBar.enabled = true;
		Wait(0.9f);
		Assert.True(coins.animCoinBar.enabled);
		Wait(0.2f);
		Assert.False(coins.animCoinBar.enabled);

		// A button press spawns an EffectClick clone, which is gone within 1.05 seconds.
		Player.Press("ButtonManager.BtnShovel");
		Assert.Contains(Engine.SceneObjects(), g => g.name == "EffectClick(Clone)");
		Wait(1.05f);
		Assert.DoesNotContain(Engine.SceneObjects(), g => g.name == "EffectClick(Clone)");
	}
}
