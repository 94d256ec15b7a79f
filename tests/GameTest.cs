using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh in the menu (the engine's state is static, so tests run one at
/// a time), in English, offline, and fails if a script threw.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected GameTest()
	{
		Player.Start(null);
		Application.systemLanguage = SystemLanguage.English;
		Application.internetReachability = NetworkReachability.NotReachable;
	}

	public void Dispose()
	{
		Assert.DoesNotContain(Engine.Log, line => line.StartsWith("Exception in "));
	}

	protected static GameObject Find(string name) { return Player.Find(name); }

	protected static T Get<T>() where T : Component { return Player.Get<T>(); }

	protected static void Wait(float seconds) { Player.Wait(seconds); }

	/// <summary>Opens the farm, as BtnPlay does, and lets its start-up delays pass.</summary>
	protected static void Farm()
	{
		Player.Load("ScenesFarm");
		Wait(1);
	}

	/// <summary>Puts the farmer (and where he walks to) on the stand point of the named object.</summary>
	protected static void StandAt(string name)
	{
		StandAt(Find(name));
	}

	protected static void StandAt(GameObject target)
	{
		Vector3 stand = target.transform.GetChild(0).position;
		FarmerController farmer = Get<FarmerController>();
		farmer.transform.position = stand;
		farmer.targetMove.transform.position = stand;
	}

	/// <summary>Sows a pink flower on Land0, the farmer standing there with the seed.</summary>
	protected static GameObject SowPinkFlower()
	{
		GameObject land = Find("Land0");
		StandAt(land);
		Hold(1);
		Player.Tap("Land0");
		Wait(2.2f);
		return land;
	}

	/// <summary>Puts something in the farmer's hands, as a pick-up does.</summary>
	protected static void Hold(int code)
	{
		FarmerController farmer = Get<FarmerController>();
		farmer._idDoing = code;
		farmer._doing = code != 0;
	}

	/// <summary>Places a bought object as ItemFakeController.InstantiateLand does.</summary>
	protected static GameObject Place(int id, GameObject group, float x, float y)
	{
		GameObject placed = UnityEngine.Object.Instantiate(Prefabs.ById[id], new Vector3(x, y, 0), Quaternion.identity);
		placed.transform.SetParent(group.transform);
		return placed;
	}
}
