/*
 * Gives each component a GUID string that is kept between sessions. Awake and Reset create one
 * when it is empty. They also replace it when another helper in the scene has the same value, so
 * the scene's GUIDs stay distinct. ExecuteInEditMode lets this run in the editor.
 */
namespace Pathfinding {
	using Pathfinding.Util;

	/// <summary>Helper for using the Unity inspector.</summary>
	[UnityEngine.ExecuteInEditMode]
	[UnityEngine.HelpURL("http://arongranberg.com/astar/docs/class_pathfinding_1_1_unity_reference_helper.php")]
	public class UnityReferenceHelper : UnityEngine.MonoBehaviour {
		[UnityEngine.HideInInspector]
		[UnityEngine.SerializeField]
		private string guid;

		public string GetGUID () {
			return guid;
		}

		public void Awake () {
			Reset();
		}

		public void Reset () {
			if (string.IsNullOrEmpty(guid)) {
				guid = Pathfinding.Util.Guid.NewGuid().ToString();
				UnityEngine.Debug.Log("Created new GUID - "+guid);
			} else {
				// Only the first clash found is replaced, and the method then returns.
				UnityReferenceHelper[] helpers = UnityEngine.Object.FindObjectsOfType(typeof(UnityReferenceHelper)) as UnityReferenceHelper[];
				foreach (UnityReferenceHelper helper in helpers) {
					if (helper != this && guid == helper.guid) {
						guid = Pathfinding.Util.Guid.NewGuid().ToString();
						UnityEngine.Debug.Log("Created new GUID - "+guid);
						return;
					}
				}
			}
		}
	}
}
