/*
 * Builds each object the game can place once, as a template. Build walks shop ids 0-36, hands each
 * id to the builder for its kind (plot, hive, store, pen, machine or plain placed object) and
 * keeps the result in ById under that id. Every builder starts from Placed, so all templates are
 * tappable, carry their id and can be dragged. Every template is registered with the engine by
 * name, and so are the click effect, the placement effect and the dragged shop item. The farm
 * scene also calls Land, Store, SeedBag and Placed for its starting objects.
 */
using System;
using UnityEngine;
using static Make;

/// <summary>
/// The prefabs, by shop id (SaveLoadManager.NewObj) and by Resources name, plus the click effect,
/// the placement effect "EffectIntance" and the dragged shop item. Timers are the inspector values
/// the README lists.
/// </summary>
public static class Prefabs
{
	/// <summary>
	/// Copied into every template: a plot's plants get timeEnd 6 and timesHarvestMax 2, machines
	/// get 5 and 2, and pens get only timeEnd 5.
	/// </summary>
	public const int PlantTime = 6, PlantHarvests = 2, MachineTime = 5, MachineBatches = 2, PenTime = 5;

	/// <summary>
	/// The index is the shop id (Land 0, Bread 18, WaterMachine 36). The name is also the
	/// registered prefab name and, with "Shop" before it, the name of the shop button in
	/// Scenes.Shop.
	/// </summary>
	public static readonly string[] Names = {
		"Land", "PinkFlowerSeed", "TomatoSeed", "CornSeed", "RiceSeed", "YellowFlowerSeed",
		"Cowshed", "Hive", "Sheepcote", "OstrichCage", "Box", "Well", "Store", "Pesticides", "Tools",
		"Katchup", "Cheese", "Confectionery", "Bread", "CarrotSeed", "ChilliSeed", "GrapeSeed", "LilySeed",
		"RoseSeed", "CabbageSeed", "CherrySeed", "EggplantSeed", "PepperSeed", "PineappleSeed", "RadishSeed",
		"RaspberrySeed", "StrawberrySeed", "LavenderSeed", "WatermelonSeed", "CakeMachine", "PopcornMachine",
		"WaterMachine" };

	/// <summary>
	/// Parallel to Names but written out rather than derived, and some tags differ from the
	/// lowercased name, such as "toaster" for Bread. Ids 0, 7 and 12 ignore this table, because
	/// their builders fix their own tag.
	/// </summary>
	static readonly string[] Tags = {
		"land", "pinkflowerseed", "tomatoseed", "cornseed", "riceseed", "yellowflowerseed",
		"cowshed", "hive", "sheepcote", "ostrichcage", "box", "well", "store", "pesticides", "tools",
		"katchupmachine", "cheesemachine", "confectionerymachine", "toaster", "carrotseed", "chilliseed",
		"grapeseed", "lilyseed", "roseseed", "cabbageseed", "cherryseed", "eggplantseed", "pepperseed",
		"pineappleseed", "radishseed", "rashberryseed", "strawberryseed", "violetflowerseed",
		"watermelonseed", "cakemachine", "popcornmachine", "watermachine" };

	/// <summary>The crop of each plant child 1-20 of a plot.</summary>
	public static readonly string[] Crops = {
		null, "PinkFlower", "Tomato", "Corn", "Rice", "YellowFlower", "Carrot", "Chilli", "Grape", "Lily",
		"Rose", "Cabbage", "Cherry", "Eggplant", "Pepper", "Pineapple", "Radish", "Raspberry", "Strawberry",
		"Lavender", "Watermelon" };

	/// <summary>
	/// Handed to SaveLoadManager.NewObj, which therefore looks up templates by the same shop id.
	/// </summary>
	public static GameObject[] ById;
	public static GameObject EffectClick, ItemFake;

	public static void Build()
	{
		ById = new GameObject[Names.Length];
		for (int id = 0; id < Names.Length; id++)
		{
			string name = Names[id];
			GameObject prefab;
			// Each template is made at the origin with no parent. Land, Hive and Store take no tag
			// or id here because they fix both themselves.
			if (id == 0) prefab = Land(name, null, 0, 0);
			else if (id == 7) prefab = Hive(name, null, 0, 0);
			else if (id == 12) prefab = Store(name, null, 0, 0);
			else if (id == 6) prefab = Pen<CowshedManager>(name, Tags[id], id, null, 0, 0);
			else if (id == 8) prefab = Pen<SheepcoteManager>(name, Tags[id], id, null, 0, 0);
			else if (id == 9) prefab = Pen<OstrichCageManager>(name, Tags[id], id, null, 0, 0);
			else if (id == 15) prefab = Machine<KatchupMachineManager>(name, Tags[id], id, null, 0, 0);
			else if (id == 16) prefab = Machine<CheeseMachineManager>(name, Tags[id], id, null, 0, 0);
			else if (id == 17) prefab = Machine<ConfectioneryMachineManager>(name, Tags[id], id, null, 0, 0);
			else if (id == 18) prefab = Machine<ToasterManager>(name, Tags[id], id, null, 0, 0);
			else if (id == 34) prefab = Machine<CakeMachine>(name, Tags[id], id, null, 0, 0);
			else if (id == 35) prefab = Machine<PopcornMachine>(name, Tags[id], id, null, 0, 0);
			else if (id == 36) prefab = Machine<WaterMachine>(name, Tags[id], id, null, 0, 0);
			else prefab = Placed(name, Tags[id], id, null, 0, 0);
			// RegisterPrefab takes the object out of the scene roots, so the template never runs
			// as part of a scene.
			ById[id] = prefab;
			Engine.RegisterPrefab(name, prefab);
		}
		EffectClick = Obj("EffectClick");
		Add<DestroyEffect>(EffectClick);
		Engine.RegisterPrefab("EffectClick", EffectClick);
		GameObject placedEffect = Obj("EffectIntance");
		Add<DestroyEffect>(placedEffect);
		Engine.RegisterPrefab("EffectIntance", placedEffect);

		ItemFake = Obj("ItemFake");
		// Layer 2 is Unity's Ignore Raycast layer, and the box is a trigger of 1.2 by 1.2.
		ItemFake.layer = 2;
		Add<SpriteRenderer>(ItemFake);
		BoxCollider2D box = Add<BoxCollider2D>(ItemFake);
		box.size = new Vector2(1.2f, 1.2f);
		box.isTrigger = true;
		Add<ItemFakeController>(ItemFake).listSprite = Sprites("Item", 37);
		Engine.RegisterPrefab("ItemFake", ItemFake);
	}

	/// <summary>A placed object: tappable, its shop id, and dragging with MoveObj.</summary>
	public static GameObject Placed(string name, string tag, int id, GameObject parent, float x, float y, float size = 1.2f)
	{
		GameObject go = Tappable(name, tag, parent, x, y, size);
		Add<IdObj>(go).idObj = id;
		Add<MoveObj>(go);
		return go;
	}

	public static GameObject SeedBag(string name, string tag, int id, GameObject parent, float x, float y)
	{
		return Placed(name, tag, id, parent, x, y);
	}

	/// <summary>A plot: children 1-20 the plants (off), child 21 the harvest effect.</summary>
	public static GameObject Land(string name, GameObject parent, float x, float y)
	{
		// The tag is always "land" and the id always 0, whatever the name, so the farm's Land0 and
		// Land1 are both shop id 0. The size 1.6 is larger than the 1.2 default.
		GameObject land = Placed(name, "land", 0, parent, x, y, 1.6f);
		Add<LandManager>(land);
		// Starts from 1 because Crops[0] is null, which keeps each crop's index equal to its
		// plant's child number.
		for (int n = 1; n <= 20; n++)
		{
			GameObject plant = Obj(Crops[n], land, 0, 0, false);
			Add<SpriteRenderer>(plant);
			PlantManager pm = Add<PlantManager>(plant);
			// Set works by field name, so these strings must match the manager's fields exactly.
			Set(pm, "timeEnd", PlantTime);
			Set(pm, "timesHarvestMax", PlantHarvests);
			string c = Crops[n];
			// Six sprites in this order; for n 2 they are Tomato0, Tomato1, Tomato2, TomatoDead,
			// TomatoBugs and TomatoDry.
			pm.listSpritePlant = new Sprite[] { Sprite(c + "0"), Sprite(c + "1"), Sprite(c + "2"), Sprite(c + "Dead"), Sprite(c + "Bugs"), Sprite(c + "Dry") };
		}
		Obj("HarvestEffect", land, 0, 0, false);
		return land;
	}

	/// <summary>The store: child 1 the weekday sale effect, child 2 the Sunday one.</summary>
	public static GameObject Store(string name, GameObject parent, float x, float y)
	{
		GameObject store = Placed(name, "store", 12, parent, x, y);
		Obj("SaleEffect", store, 0, 0, false);
		Obj("SundayEffect", store, 0, 0, false);
		return store;
	}

	/// <summary>A machine: child 1 the product, child 2 its Animator, 3-6 working parts, 7 the error notice.</summary>
	static GameObject Machine<T>(string name, string tag, int id, GameObject parent, float x, float y) where T : Component
	{
		GameObject m = Placed(name, tag, id, parent, x, y);
		// WaterMachine gets sodas in the product slot and in slots 5 and 6, instead of Product,
		// Part5 and Part6. The child positions stay the same as on the other machines.
		Obj(typeof(T) == typeof(WaterMachine) ? "GrapeSoda" : "Product", m, 0, 0, false);
		WithAnimator(Obj("Work", m), false);
		Obj("Part3", m, 0, 0, false);
		Obj("Part4", m, 0, 0, false);
		Obj(typeof(T) == typeof(WaterMachine) ? "PepperSoda" : "Part5", m, 0, 0, false);
		Obj(typeof(T) == typeof(WaterMachine) ? "WatermelonSoda" : "Part6", m, 0, 0, false);
		GameObject notice = Obj("Notice", m, 0, 1, false);
		// The manager is added only after all children exist. The string "noticeErorr" must keep
		// that spelling for Set to find the field.
		T manager = Add<T>(m);
		Set(manager, "timeEnd", MachineTime);
		Set(manager, "timesHarvestMax", MachineBatches);
		Set(manager, "noticeErorr", notice);
		return m;
	}

	/// <summary>A pen: child 1 the trough with the feed (child 0), child 2 the animals' Animator, child 3 the product.</summary>
	static GameObject Pen<T>(string name, string tag, int id, GameObject parent, float x, float y) where T : Component
	{
		GameObject pen = Placed(name, tag, id, parent, x, y);
		GameObject trough = Obj("Trough", pen);
		Obj("Feed", trough, 0, 0, false);
		WithAnimator(Obj("Animals", pen), true);
		Obj("Product", pen, 0, 0, false);
		Obj("Fence", pen);
		Obj("Ready", pen, 0, 0, false);
		Obj("Idle", pen);
		// Pens get only timeEnd here; no harvest limit is set, unlike plants and machines.
		Set(Add<T>(pen), "timeEnd", PenTime);
		return pen;
	}

	/// <summary>A hive: honey 1-3, the bee (child 4) and the full sign (child 5).</summary>
	static GameObject Hive(string name, GameObject parent, float x, float y)
	{
		GameObject hive = Placed(name, "hive", 7, parent, x, y);
		// Unlike the other builders, Hive adds its manager before making the children, and it
		// fills listHoney directly with Honey1 to Honey3.
		HiveManager hm = Add<HiveManager>(hive);
		hm.listHoney = new GameObject[3];
		for (int i = 0; i < 3; i++) hm.listHoney[i] = Obj("Honey" + (i + 1), hive, 0, 0, false);
		GameObject bee = Obj("Bee", hive);
		for (int i = 0; i < 4; i++) Obj("Wing" + i, bee);
		Add<BeeManager>(bee);
		Obj("Full", hive, 0, 0, false);
		return hive;
	}
}
