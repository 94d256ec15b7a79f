// Stand-ins for outside code that the scripts call: the touch-camera asset (BitBenderGames), the
// ads plugin's purchase types (GoogleMobileAds.Api), the pathfinding package's Guid
// (Pathfinding.Util) and the ad service (MyAdvertisement), which shows no ad.
using UnityEngine;

namespace BitBenderGames
{
	/// <summary>The camera-control asset; only its follow factor is read and written.</summary>
	public class MobileTouchCamera : MonoBehaviour
	{
		public static float camFollowFactor;
	}

	/// <summary>The camera-control asset's input behaviour; only switched on and off.</summary>
	public class TouchInputController : MonoBehaviour { }
}

namespace GoogleMobileAds.Api
{
	public enum PurchaseResolutionType { Cancelled, Failure, InvalidProduct, Success }

	public interface ICustomInAppPurchase
	{
		string ProductId { get; }
		void RecordResolution(PurchaseResolutionType resolution);
	}
}

namespace Pathfinding.Util
{
	public struct Guid
	{
		readonly System.Guid value;

		Guid(System.Guid value) { this.value = value; }

		public static Guid NewGuid() { return new Guid(System.Guid.NewGuid()); }

		public override string ToString() { return value.ToString("N"); }
	}
}

/// <summary>The ad service: no ad is shown; one log line says which ad would show.</summary>
public static class MyAdvertisement
{
	public static void ShowRewardedVideo() { Debug.Log("ad: rewarded video would show"); }

	public static void ShowFullNormal() { Debug.Log("ad: full-screen ad would show"); }
}
