/*
 * Checks two helpers on their own. CustomInAppPurchase is tested over a dictionary-backed
 * AndroidJavaObject, and UnityReferenceHelper is tested on how its GUID behaves through Awake and
 * Instantiate.
 */
using System;
using System.Collections.Generic;
using GoogleMobileAds.Android;
using GoogleMobileAds.Api;
using Pathfinding;
using UnityEngine;
using Xunit;

/// <summary>The parts other code uses.</summary>
public class PartsTests : GameTest
{
	[Fact]
	public void CustomInAppPurchaseGoesThroughToTheJavaObject()
	{
		List<object> recorded = new List<object>();
		// Each entry maps a Java method name to the delegate that answers it. recordResolution
		// logs its first argument.
		Dictionary<string, Func<object[], object>> java = new Dictionary<string, Func<object[], object>>
		{
			{ "getProductId", args => "coins_1000" },
			{ "recordResolution", args => { recorded.Add(args[0]); return null; } },
		};
		CustomInAppPurchase purchase = new CustomInAppPurchase(new AndroidJavaObject(java));
		Assert.Equal("coins_1000", purchase.ProductId);
		purchase.RecordResolution(PurchaseResolutionType.Success);
		purchase.RecordResolution(PurchaseResolutionType.Cancelled);
		// Success reaches Java as 3 and Cancelled as 0.
		Assert.Equal(new object[] { 3, 0 }, recorded);
	}

	[Fact]
	public void UnityReferenceHelperKeepsItsGuidAndRenewsOnlyADuplicate()
	{
		Player.Frame();
		UnityReferenceHelper helper = new GameObject("Helper").AddComponent<UnityReferenceHelper>();
		string guid = helper.GetGUID();
		Assert.False(string.IsNullOrEmpty(guid));
		helper.Awake();
		Assert.Equal(guid, helper.GetGUID());

		// The copy gets its own GUID while the original keeps its GUID.
		UnityReferenceHelper copy = UnityEngine.Object.Instantiate(helper, Vector3.zero, Quaternion.identity);
		Assert.Equal(guid, helper.GetGUID());
		Assert.False(string.IsNullOrEmpty(copy.GetGUID()));
		Assert.NotEqual(guid, copy.GetGUID());
	}
}
