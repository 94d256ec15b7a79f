/*
 * Builds each scene in code when it loads. Every object a script reads is made here and assigned
 * straight into that script's fields, or into fields named by string through Set. Register must
 * run before any scene loads: it builds the prefabs and ties ScenesMenu, ScenesLevel and
 * ScenesFarm to their builders. Common adds the camera, event system and sound to each scene. Farm
 * makes one set of buttons, shadows, popups and position marks and gives the same objects to every
 * manager that uses them, and Shop fills the shop lists for ShopManager, SaveLoadManager and
 * Language.
 */
using BitBenderGames;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static Make;

/// <summary>
/// The three scenes, built in code with exactly what the scripts read (the engine's part).
/// Objects are made in the order their Start must run: the save is loaded before the clock and
/// the labels read it.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// Prefabs.Build runs with Loading true, so no template wakes; the scene builders run only
		// later, when a scene loads.
		Engine.BuildAssets(Prefabs.Build);
		SceneManager.Register("ScenesMenu", Menu);
		SceneManager.Register("ScenesLevel", Level);
		SceneManager.Register("ScenesFarm", Farm);
	}

	/// <summary>Camera, event system and the SoundController with its three speakers and clips "0".."19".</summary>
	static SoundController Common(GameObject sliders)
	{
		GameObject cam = Obj("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, -10);
		Add<Camera>(cam);
		Add<TouchInputController>(cam);
		Add<EventSystem>(Obj("EventSystem"));
		GameObject sound = Obj("SoundController");
		SoundController sc = Add<SoundController>(sound);
		sc._speaker1 = Add<AudioSource>(Obj("Speaker1", sound));
		sc._speaker2 = Add<AudioSource>(Obj("Speaker2", sound));
		sc._speaker3 = Add<AudioSource>(Obj("Speaker3", sound));
		sc._listSound = new AudioClip[20];
		for (int i = 0; i < 20; i++) sc._listSound[i] = new AudioClip(i.ToString());
		// Menu passes its settings popup and Farm its pause popup as the sliders' parent. Level
		// passes null, so there the sliders hang on the sound object itself.
		GameObject holder = sliders ?? sound;
		sc.sliderMusic = Slider("SliderMusic", holder, 1, sc.SliderMusic);
		sc.sliderSound = Slider("SliderSound", holder, -1, sc.SliderSound);
		return sc;
	}

	static void Menu()
	{
		GameObject ui = Obj("Canvas");
		MenuManager mm = Add<MenuManager>(Obj("MenuManager"));
		mm.popupExit = Popup("PopupExit", ui);
		mm.popupSetting = Popup("PopupSetting", ui);
		mm.popupGuide = Popup("PopupGuide", ui);
		mm.shadow = Obj("Shadow", ui, 0, 0, false);
		mm.shadowGame = WithAnimator(Obj("ShadowGame", ui, 0, 0, false), true);
		// This is the EffectClick template itself, not a copy; every manager that plays a click
		// effect, in this scene and the others, gets this same object.
		mm.eff = Prefabs.EffectClick;
		mm.posCam = Obj("PosCam", ui).transform;
		mm.posBtnNewGame = Obj("PosBtnNewGame", ui, -3, -2).transform;
		mm.posBtnLoadGame = Obj("PosBtnLoadGame", ui, 3, -2).transform;
		mm.posBtnSetting = Obj("PosBtnSetting", ui, 7, 4).transform;
		mm.posBtnSettingOk = Obj("PosBtnSettingOk", ui, 0, -3).transform;
		mm.posBtnExit = Obj("PosBtnExit", ui, -7, 4).transform;
		mm.posBtnExitExit = Obj("PosBtnExitExit", ui, 2, -3).transform;
		mm.posBtnGuide = Obj("PosBtnGuide", ui, 7, 2).transform;
		mm.posBtnExitGuide = Obj("PosBtnExitGuide", ui, 4, 3).transform;
		SoundController sc = Common(mm.popupSetting);
		sc.checkMenu = true;

		LanguageMenu lm = Add<LanguageMenu>(Obj("LanguageMenu"));
		lm.btnNewGame = Image("BtnNewGame", ui).gameObject;
		lm.btnLoadGame = Image("BtnLoadGame", ui).gameObject;
		lm.listSprite = new Sprite[] { Sprite("NewGameEn"), Sprite("NewGameVi"), Sprite("LoadGameEn"), Sprite("LoadGameVi") };
		Labels(lm);

		GameObject scenery = Obj("Menu");
		Tappable("Logo", "menu_logo", scenery, 0, 3, 3f).GetComponent<Animator>().enabled = true;
		Tappable("Cow", "menu_cow", scenery, -4, -4, 2f);
		Tappable("Sheep", "menu_sheep", scenery, 4, -4, 2f);
	}

	static void Level()
	{
		// Here Common runs first, so the camera and sound come before the level's objects in scene
		// order.
		Common(null);
		GameObject ui = Obj("Canvas");
		LevelGameManager lgm = Add<LevelGameManager>(Obj("LevelGameManager"));
		lgm.posFarmer = Obj("PosFarmer", ui, -6, -2).transform;
		lgm.posBtnPlay = Obj("PosBtnPlay", ui, 3, -4).transform;
		lgm.posBtnBack = Obj("PosBtnBack", ui, -3, -4).transform;
		lgm.shadowGame = WithAnimator(Obj("ShadowGame", ui, 0, 0, false), true);
		// LoadData puts the ring 21 units left of the saved week's local x: its parent stands 21
		// units right of the weeks' dialog, so the ring lands on the week.
		lgm.ring = Obj("Ring", Obj("RingPlace", ui, 21, 0), 0, 0, false);
		lgm.dialogWeek = Obj("DialogWeek", ui);
		lgm.dialogWeek.transform.localScale = Vector3.zero;
		// The farmer starts at x -20 and the buttons at y -15. Their marks are elsewhere:
		// PosFarmer at (-6, -2), and PosBtnPlay and PosBtnBack at y -4.
		lgm.farmer = Obj("Farmer", ui, -20, -2);
		lgm.btnPlay = Obj("BtnPlay", ui, 3, -15);
		lgm.btnBack = Obj("BtnBack", ui, -3, -15);
		lgm.effClickBtn = Prefabs.EffectClick;
		lgm.listIconCustomer = Sprites("Customer", 18);
		lgm.listWeek = new GameObject[18];
		LanguageLevel ll = Add<LanguageLevel>(Obj("LanguageLevel"));
		for (int i = 0; i < 18; i++)
		{
			// Six weeks per row, three units apart: week i sits at x = -8 + (i % 6) * 3 and y = 3
			// - (i / 6) * 3. So Week1 is at (-8, 3), Week6 at (7, 3), Week7 at (-8, 0) and Week18
			// at (7, -3).
			GameObject week = Obj("Week" + (i + 1), lgm.dialogWeek, -8 + i % 6 * 3, 3 - i / 6 * 3);
			// Set fills LanguageLevel's fields txtW1 to txtW18 by name, so those fields must exist
			// with exactly these names.
			Set(ll, "txtW" + (i + 1), Add<Text>(Obj("Label", week)));
			Obj("Tick", week, 0, 0, false);
			WithAnimator(Image("Icon", week).gameObject, false);
			lgm.listWeek[i] = week;
		}
		Labels(ll);
	}

	// The farm's layout: what stands where at a new game (world units; the camera sees -9..9, -8..6).
	static void Farm()
	{
		// Managers is the first root and SaveLoadManager its first child. Engine.Frame starts
		// behaviours depth first in root order, so it reaches this Start before any other in the
		// scene.
		GameObject managers = Obj("Managers");
		SaveLoadManager save = Add<SaveLoadManager>(Obj("SaveLoadManager", managers));
		StoreManager store = Add<StoreManager>(Obj("StoreManager", managers));
		UIManager uim = Add<UIManager>(Obj("UIManager", managers));
		QuestionManager qm = Add<QuestionManager>(Obj("QuestionManager", managers));
		TimeWeekManager twm = Add<TimeWeekManager>(Obj("TimeWeekManager", managers));
		ShopManager shop = Add<ShopManager>(Obj("ShopManager", managers));
		FarmManager fm = Add<FarmManager>(Obj("FarmManager", managers));
		PauseManager pm = Add<PauseManager>(Obj("PauseManager", managers));
		ButtonManager bm = Add<ButtonManager>(Obj("ButtonManager", managers));
		GameoverManager gm = Add<GameoverManager>(Obj("GameoverManager", managers));
		GameObject coin = Obj("CoinManager", managers);
		Add<CoinManager>(coin);
		WithAnimator(Obj("CoinBar", coin), false);
		Language lang = Add<Language>(Obj("Language", managers));

		// The farm itself.
		GameObject farm = Obj("Farm");
		// These five groups are the parents that SaveLoadManager and FarmManager receive below.
		// Machine and Cattle start with nothing in them.
		GameObject land = Obj("Land", farm), house = Obj("House", farm), machine = Obj("Machine", farm);
		GameObject cattle = Obj("Cattle", farm), seedBag = Obj("SeedBag", farm);
		// The starting objects are built fresh by the Prefabs builders at farm coordinates, not
		// copied from Prefabs.ById. Both plots are shop id 0.
		Prefabs.Land("Land0", land, -5, -2);
		Prefabs.Land("Land1", land, -3, -2);
		Prefabs.SeedBag("PinkFlowerSeed", "pinkflowerseed", 1, seedBag, -6, 0.5f);
		Prefabs.Store("Store", house, 4, 2);
		Prefabs.Placed("Well", "well", 11, house, -4, 2);
		Prefabs.Placed("Box", "box", 10, house, 0, 2.5f);
		Prefabs.Placed("Pesticides", "pesticides", 13, house, -2, 2);
		Prefabs.Placed("Tools", "tools", 14, house, 2, 2);
		// The windmill is not made by Prefabs: it has no IdObj or MoveObj, and SaveLoadManager
		// gets it through its own windmill field.
		GameObject windmill = Obj("WindMill", farm, 6, -3);
		Add<BoxCollider2D>(windmill).size = new Vector2(1.5f, 1.5f);
		Add<SpriteRenderer>(windmill).sprite = Sprite("WindMill");
		Add<OrderStatic>(windmill);
		Add<WindMill>(windmill);
		WithAnimator(Obj("Propeller", windmill), true);

		// The farmer, his carry holders 0-4 and upgrade effect 5, and where he walks to.
		GameObject farmerObj = Obj("Farmer");
		Add<SpriteRenderer>(farmerObj).sprite = Sprite("Farmer");
		Add<Order>(farmerObj);
		WithAnimator(farmerObj, true);
		FarmerController farmer = Add<FarmerController>(farmerObj);
		farmer.listDoing = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			// The five holders sit 0.5 above the farmer, are made with the flag false, and each
			// gets its own SpriteRenderer.
			farmer.listDoing[i] = Obj("Doing" + i, farmerObj, 0, 0.5f, false);
			Add<SpriteRenderer>(farmer.listDoing[i]);
		}
		Obj("UpgradeEffect", farmerObj, 0, 0, false);
		farmer.listSpriteAhead = Sprites("CarryAhead", 58);
		farmer.listSprite12 = Sprites("Carry12", 58);
		farmer.listSprite34 = Sprites("Carry34", 58);
		farmer.targetMove = Obj("TargetMove");

		// The screen: buttons, popups and labels.
		GameObject ui = Obj("Canvas");
		GameObject shadow = Obj("Shadow", ui, 0, 0, false);
		GameObject shadowGame = WithAnimator(Obj("ShadowGame", ui, 0, 0, false), true);
		Transform posCam = Obj("PosCam", ui).transform;
		Transform posTime = Obj("PosTime", ui, 0, 7).transform;
		GameObject btnQuest = Obj("BtnQuest", ui, -8, 5);
		Obj("Icon", btnQuest);
		Obj("Marker", btnQuest, 0, 0, false);
		GameObject btnShovel = Obj("BtnShovel", ui, -8, 3);
		Obj("Highlight", btnShovel, 0, 0, false);
		GameObject btnPause = Obj("BtnPause", ui, 8, 5);
		GameObject btnShop = Obj("BtnShop", ui, -8, -6);
		Obj("Badge", btnShop, 0, 0, false);
		GameObject imgTime = Image("ImgTime", ui).gameObject;

		GameObject popupFinish = Popup("PopupFinish", ui);
		for (int i = 0; i < 3; i++) Obj("Part" + i, popupFinish);
		Image("Customer", popupFinish);
		GameObject popupGameOver = Popup("PopupGameOver", ui);
		Obj("Part0", popupGameOver);
		Obj("Part1", popupGameOver);
		Image("Customer", popupGameOver);
		GameObject popupSunday = Popup("PopupSunday", ui, true);
		Obj("Part0", popupSunday);
		Image("Notice", popupSunday);
		GameObject popupFinishWeek = Popup("PopupFinishWeek", ui, true);
		GameObject popupPause = Popup("PopupPause", ui);
		GameObject popupNotMoney = Popup("PopupNotMoney", ui, true);
		// The question popup starts at x -14, left of the view and on the PosQD0 mark; PosQD1 at x
		// -6 is the second mark.
		GameObject popupQuestion = Obj("PopupQuestionDay", ui, -14, 0, false);
		Transform posQD0 = Obj("PosQD0", ui, -14, 0).transform;
		Transform posQD1 = Obj("PosQD1", ui, -6, 0).transform;

		// Orders: 33 with a label (child 0), tick (child 1) and pending mark (child 2); 8 slots.
		GameObject quests = Obj("Quests", popupQuestion);
		GameObject slots = Obj("QuestSlots", popupQuestion);
		qm.listQuest = new GameObject[33];
		for (int i = 0; i < 33; i++)
		{
			GameObject quest = Obj("Quest" + i, quests, 0, 0, false);
			// Each quest's Label goes into UIManager's txtQ0 to txtQ32 by name. Unlike Tick,
			// Pending is made without the false flag.
			Set(uim, "txtQ" + i, Add<Text>(Obj("Label", quest)));
			Obj("Tick", quest, 0, 0, false);
			Obj("Pending", quest);
			qm.listQuest[i] = quest;
		}
		qm.listQuestLock = new GameObject[8];
		// Slot i sits at y = 3 - i, so Slot0 is at 3 and Slot7 at -4.
		for (int i = 0; i < 8; i++) qm.listQuestLock[i] = Obj("Slot" + i, slots, 0, 3 - i);
		qm.posQD0 = posQD0;
		qm.posQD1 = posQD1;
		qm.posCam = posCam;
		qm.posTime = posTime;
		qm.posBtnOK = Obj("PosBtnOK", popupFinish, 0, -2).transform;
		qm.popupQuestionDay = popupQuestion;
		qm.popupFinish = popupFinish;
		qm.popupFinishWeek = popupFinishWeek;
		qm.effClickBtn = Prefabs.EffectClick;
		qm.btnShop = btnShop;
		qm.btnQuest = btnQuest;
		qm.btnShovel = btnShovel;
		qm.btnPause = btnPause;
		qm.shadow = shadow;
		qm.shadowGame = shadowGame;
		qm.listQuestG = quests;
		qm.listPosQuestG = slots;
		qm.imgSunday = Image("ImgSunday", popupQuestion, false).gameObject;
		qm.listSpriteIconCustomer = Sprites("Customer", 7);
		// Here, and in lang.listSprite, the Vi sprite comes first; the menu's pairs put En first.
		qm.listImgSunday = new Sprite[] { Sprite("SundayVi"), Sprite("SundayEn") };
		qm.popupSunday = popupSunday;
		Labels(qm);

		// Labels for UIManager comes after the quest loop, which is what sets its txtQ fields.
		Labels(uim);

		// The managers below get the very same shadow, button, popup and mark objects as
		// QuestionManager, not copies, so whatever one manager does to them the others see.
		twm.imgTime = imgTime;
		twm.popupFinishGame = popupFinish;
		twm.popupGameOver = popupGameOver;
		twm.popupQuestions = popupQuestion;
		twm.posTime = posTime;
		twm.posCam = posCam;
		twm.btnQuest = btnQuest;
		twm.btnShowvel = btnShovel;
		twm.btnShop = btnShop;
		twm.btnPause = btnPause;
		twm.shadowGame = shadowGame;
		Labels(twm);

		save.house = house;
		save.land = land;
		save.machine = machine;
		save.cattle = cattle;
		save.seedbag = seedBag;
		save.windmill = windmill;
		// NewObj is the ById array itself, so SaveLoadManager picks templates by shop id.
		save.NewObj = Prefabs.ById;

		fm.Land = land;
		fm.House = house;
		fm.Machine = machine;
		fm.Cattle = cattle;
		fm.SeedBag = seedBag;
		fm.shadownGame = shadowGame;
		fm.shadow = shadow;
		fm.popupNotMoney = popupNotMoney;

		pm.popupPause = popupPause;
		pm.shadow = shadow;
		pm.shadowGame = shadowGame;
		pm.popupQuestions = popupQuestion;
		pm.effClickBtn = Prefabs.EffectClick;
		pm.btnQuest = btnQuest;
		pm.btnShop = btnShop;
		pm.btnShovel = btnShovel;
		pm.posPause = Obj("PosPause", ui, 8, 5).transform;
		pm.posCam = posCam;
		pm.posBtnPlay = Obj("PosBtnResume", popupPause, -2, -2).transform;
		pm.posBtnMenu = Obj("PosBtnMenu", popupPause, 0, -2).transform;
		pm.posBtnReplay = Obj("PosBtnReplay", popupPause, 2, -2).transform;

		bm.btnShovel = btnShovel;
		bm.effClickBtn = Prefabs.EffectClick;

		gm.posTime = posTime;
		gm.posCam = posCam;
		gm.effClickBtn = Prefabs.EffectClick;
		gm.posBtnOK = Obj("PosBtnOK", popupGameOver, 0, -2).transform;
		gm.btnQuest = btnQuest;
		gm.btnShowvel = btnShovel;
		gm.btnShop = btnShop;
		gm.btnPause = btnPause;
		gm.popupGameOver = popupGameOver;
		gm.shadow = shadow;
		gm.shadowGame = shadowGame;

		Shop(shop, save, lang, ui, btnShop, farmerObj);
		Labels(lang);
		lang.listSprite = new Sprite[] { Sprite("NewVi"), Sprite("NewEn") };

		// Common comes last in Farm, so the camera, event system and sound follow every manager in
		// scene order, and the sliders sit inside the pause popup.
		Common(popupPause);
	}

	/// <summary>
	/// The shop: four fan-out buttons and the main one (listBtnShop 0-4), one list of shop buttons
	/// per fan-out button, and the 45 entries that ShopManager.UnlockItemShop unlocks by week and day.
	/// </summary>
	static void Shop(ShopManager shop, SaveLoadManager save, Language lang, GameObject ui, GameObject btnShop, GameObject farmer)
	{
		shop.farmer = farmer;
		shop.effClickBtn = Prefabs.EffectClick;
		shop.posBtnShop = btnShop.transform;
		shop.bar = WithAnimator(Obj("ShopBar", ui, 0, -7.5f, false), false);
		shop.listBtnShop = new GameObject[5];
		shop.listPosBtnShop = new Transform[5];
		shop.listItem = new GameObject[4];
		shop.listMoreItem = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// The four fan-out buttons are made with the flag false and at half size, on the main
			// shop button's spot (-8, -6). Their marks are at x -6, -4, -2 and 0 on y -6.
			shop.listBtnShop[i] = Obj("BtnShopList" + i, ui, -8, -6, false);
			shop.listBtnShop[i].transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
			shop.listPosBtnShop[i] = Obj("PosBtnShopList" + i, ui, -6 + 2 * i, -6).transform;
			shop.listItem[i] = Obj("ShopList" + i, ui, 0, 0, false);
			shop.listMoreItem[i] = Obj("ShopMore" + i, ui, 0, 0, false);
		}
		shop.listBtnShop[4] = btnShop;
		shop.listPosBtnShop[4] = btnShop.transform;
		shop.listPosBtnUpdate = new Transform[4];
		for (int i = 0; i < 4; i++) shop.listPosBtnUpdate[i] = Obj("PosBtnUpdate" + i, ui, -6 + 2 * i, -7.5f).transform;

		// Entry i of listItemShop: the shop id it sells and the list it stands in. Entries 24-27,
		// which nothing unlocks, are the four upgrades (ids -1: no item to drag).
		int[] ids = {
			0, 1, 2, 3, 4, 5,          // week 0: land and the first seeds
			19, 20, 21, 22, 23,        // week 3: carrot to rose seeds
			6, 7, 8, 9,                // week 1: cowshed, hive, sheepcote, ostrich cage
			11, 13, 14,                // week 2: well, pesticides, tools
			10, 12,                    // week 4: box, store
			15, 16, 17, 18,            // week 5: ketchup, cheese, confectionery, bread
			-1, -1, -1, -1,            // upgrades: can, pesticides, time machine, seed bag
			0, 11, 10, 12,             // week 6: more land, well, box and store
			24, 25, 26, 27, 28, 29, 30, 31, 32, // weeks 8-10: cabbage to lavender seeds
			33, 34, 35,                // week 11: watermelon seeds, cake and popcorn machines
			36 };                      // week 12: soda machine
		string[] upgrades = { "UpdateCan", "UpdatePesticides", "UpdateTimeMachine", "UpdateSeedBag" };
		shop.listItemShop = new GameObject[45];
		shop.listLockItemShop = new GameObject[45];
		lang.listImgNew = new Image[45];
		int[] count = new int[4];
		for (int i = 0; i < 45; i++)
		{
			int id = ids[i];
			// The list is chosen by id: upgrades (id < 0) go to list 3, land and seeds (0-5,
			// 19-33) to list 0, pens and the hive (6-9) to list 1, and everything else (10-18,
			// 34-36) to list 2.
			int list = id < 0 ? 3 : id <= 5 || id >= 19 && id <= 33 ? 0 : id >= 6 && id <= 9 ? 1 : 2;
			// Entries 28-31 sell the ids of entries 0, 15, 18 and 19 a second time, so "2" keeps
			// their names apart (ShopLand2, ShopWell2, ShopBox2, ShopStore2). Upgrades are named
			// from upgrades[i - 24].
			string name = id < 0 ? "Shop" + upgrades[i - 24] : "Shop" + Prefabs.Names[id] + (i >= 28 && i <= 31 ? "2" : "");
			// count[list] gives each list its own row, starting at x -9 and 0.8 apart in entry
			// order. For example, entry 41 (id 33) is list 0's 22nd button, at -9 + 0.8 * 21 =
			// 7.8.
			GameObject button = Obj(name, shop.listItem[list], -9 + 0.8f * count[list]++, -7.5f, id < 0);
			button.transform.localScale = Vector3.zero;
			// Spawn is the button's first child, and listPosBtn below takes it back with
			// GetChild(0), so nothing may be made under the button before it.
			Obj("Spawn", button);
			Add<Text>(Obj("Price", button));
			lang.listImgNew[i] = Image("New", button, false);
			if (id >= 0)
			{
				// Only buttons that sell an item get the shop tag, a collider and an
				// ItemShopController; upgrade buttons get none of these.
				button.tag = "shop";
				Add<BoxCollider2D>(button).size = new Vector2(0.7f, 0.7f);
				ItemShopController item = Add<ItemShopController>(button);
				item.idItem = id;
				item.itemFake = Prefabs.ItemFake;
				item.listPosBtn = new Transform[] { button.transform.GetChild(0) };
			}
			shop.listItemShop[i] = button;
			// Each lock stands at its button's x with the flag reversed: item buttons are made
			// with false and their locks with true, and upgrades the other way round.
			shop.listLockItemShop[i] = Obj("Lock" + i, shop.listItem[list], button.transform.localPosition.x, -7.5f, id >= 0);
		}
		// SaveLoadManager gets the very same arrays, not copies, so both managers work on one set
		// of buttons and locks.
		save.listItemShop = shop.listItemShop;
		save.listItemShopShadow = shop.listLockItemShop;
	}
}
