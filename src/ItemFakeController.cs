/*
 * Runs a drag-and-drop placement preview for a purchasable farm object. SetID picks the sprite and
 * the prefab to spawn, Start caches the managers, the start position and an effect prefab, and
 * Update makes the object follow the pointer with camera touch input switched off. On release,
 * CastRay decides whether to place anything, and InstantiateLand charges the item's coin price and
 * spawns the prefab under a FarmManager container. The trigger callbacks keep _checkInstan up to
 * date, and that flag can block placement. Each path that ends the drag turns touch input back on
 * before it destroys the preview.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
 
public class ItemFakeController : MonoBehaviour {
	
	/// <summary>
	/// Manager references are filled from Singleton instances in Start. Update and InstantiateLand
	/// rely on them, so the component must have started before a drop is handled.
	/// </summary>
	private FarmManager farmManager;
	private StoreManager storeManager;
	private CoinManager coinManager;
	private SoundController soundController;
	/// <summary>
	/// World position at Start. Update compares it with the release position to tell a drag from a
	/// release made in place.
	/// </summary>
	private Vector3 posStart;

	/// <summary>
	/// Indexed directly by idItem in SetID, so it needs an entry at every id that can be passed in,
	/// for example at least 37 entries for id 36.
	/// </summary>
	public Sprite[] listSprite;
	/// <summary>
	/// Selects the prefab in SetID and the price and parent container in InstantiateLand. Both
	/// switches must agree on the same id values.
	/// </summary>
	public int idItem;
	/// <summary>
	/// True while any trigger collider overlaps the preview. InstantiateLand is only reached from
	/// CastRay while this is false.
	/// </summary>
	public bool _checkInstan;
	/// <summary>
	/// Prefab spawned on a successful purchase. SetID sets it, and an id with no case leaves
	/// whatever value it already held.
	/// </summary>
	public GameObject obj;
	/// <summary>
	/// Loaded in Start from the resource "EffectIntance". It is spawned at the same spot as each
	/// placed object.
	/// </summary>
	public GameObject objEff;
 
	/// <summary>
	/// Runs before the first Update, so the managers, posStart and objEff are set before any
	/// release can be processed.
	/// </summary>
	void Start () {

		farmManager = Singleton<FarmManager>.Instance;
		storeManager = Singleton<StoreManager>.Instance;
		coinManager = Singleton<CoinManager>.Instance;
		soundController  = Singleton<SoundController>.Instance;

		// Captured once. Later movement in Update does not change this reference point.
		posStart = transform.position;

		// The as-cast yields null if the loaded asset is missing or is not a GameObject.
		objEff = Resources.Load("EffectIntance", typeof(GameObject)) as GameObject;
	}

	/// <summary>
	/// Called every physics step while a trigger overlaps. It tints the sprite reddish, (1, 0.5,
	/// 0.5), as feedback that the current spot blocks placement.
	/// </summary>
	void OnTriggerStay2D(Collider2D coll)
    {
		if (coll.gameObject.tag != null)
		{
			_checkInstan = true;
			gameObject.GetComponent<SpriteRenderer> ().color = new Color (1, 0.5f, 0.5f, 1);
		}
    }

    /// <summary>
    /// Clears the blocked flag and restores white. Because there is no count, leaving one collider
    /// clears the flag even if another still overlaps, until the next Stay call sets it again.
    /// </summary>
    void OnTriggerExit2D(Collider2D coll)
	{
		if (coll.gameObject.tag != null)
		{
			_checkInstan = false;
			gameObject.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		}
    }

	/// <summary>
	/// Must be called before the drag is released so that obj holds the prefab InstantiateLand
	/// spawns. An id outside listSprite's bounds throws at the sprite assignment, before the switch
	/// runs.
	/// </summary>
	public void SetID(int id)
	{
		idItem = id;
		// The sprite is set from the same index that picks the prefab, so listSprite order must
		// match the id numbering below.
		gameObject.GetComponent<SpriteRenderer> ().sprite = listSprite [idItem];

		// Ids 0 to 5 and 19 to 33 load land or seed prefabs, 6 to 9 animal housing, and 10 to 18
		// and 34 to 36 buildings and machines. Case order does not matter in a C# switch.
		switch (idItem) {
		    case 0:
				obj = Resources.Load ("Land", typeof(GameObject)) as GameObject;
				break;
			case 1:
				obj = Resources.Load ("PinkFlowerSeed", typeof(GameObject)) as GameObject;
				break;
			case 2:
				obj = Resources.Load ("TomatoSeed", typeof(GameObject)) as GameObject;
				break;
			case 3:
				obj = Resources.Load ("CornSeed", typeof(GameObject)) as GameObject;
				break;
			case 4:
				obj = Resources.Load ("RiceSeed", typeof(GameObject)) as GameObject;
				break;
			case 5:
				obj = Resources.Load ("YellowFlowerSeed", typeof(GameObject)) as GameObject;
				break;
			case 19:
				obj = Resources.Load ("CarrotSeed", typeof(GameObject)) as GameObject;
				break;
			case 20:
				obj = Resources.Load ("ChilliSeed", typeof(GameObject)) as GameObject;
				break;
			case 21:
				obj = Resources.Load ("GrapeSeed", typeof(GameObject)) as GameObject;
				break;
			case 22:
				obj = Resources.Load ("LilySeed", typeof(GameObject)) as GameObject;
				break;
			case 23:
				obj = Resources.Load ("RoseSeed", typeof(GameObject)) as GameObject;
				break;		
			case 24:
				obj = Resources.Load ("CabbageSeed", typeof(GameObject)) as GameObject;
				break;
			case 25:
				obj = Resources.Load ("CherrySeed", typeof(GameObject)) as GameObject;
				break;		
			case 26:
				obj = Resources.Load ("EggplantSeed", typeof(GameObject)) as GameObject;
				break;				
			case 27:
				obj = Resources.Load ("PepperSeed", typeof(GameObject)) as GameObject;
				break;
			case 28:
				obj = Resources.Load ("PineappleSeed", typeof(GameObject)) as GameObject;
				break;
			case 29:
				obj = Resources.Load ("RadishSeed", typeof(GameObject)) as GameObject;
				break;
			case 30:
				obj = Resources.Load ("RaspberrySeed", typeof(GameObject)) as GameObject;
				break;
			case 31:
				obj = Resources.Load ("StrawberrySeed", typeof(GameObject)) as GameObject;
				break;
			case 32:
				obj = Resources.Load ("LavenderSeed", typeof(GameObject)) as GameObject;
				break;
			case 33:
				obj = Resources.Load ("WatermelonSeed", typeof(GameObject)) as GameObject;
				break;
		
			// These ids share their parent container in InstantiateLand: 6 to 9 go under
			// farmManager.Cattle.
			case 6:
				obj = Resources.Load ("Cowshed", typeof(GameObject)) as GameObject;
				break;
			case 7:
				obj = Resources.Load ("Hive", typeof(GameObject)) as GameObject;
				break;
			case 8:
				obj = Resources.Load ("Sheepcote", typeof(GameObject)) as GameObject;
				break;
			case 9:
				obj = Resources.Load ("OstrichCage", typeof(GameObject)) as GameObject;
				break;

				
			// Ids 10 to 12 are parented to farmManager.House, and 13 to 18 and 34 to 36 to
			// farmManager.Machine.
			case 10:
				obj = Resources.Load ("Box", typeof(GameObject)) as GameObject;
				break;
			case 11:
				obj = Resources.Load ("Well", typeof(GameObject)) as GameObject;
				break;
			case 12:
				obj = Resources.Load ("Store", typeof(GameObject)) as GameObject;
				break;
			case 13:
				obj = Resources.Load ("Pesticides", typeof(GameObject)) as GameObject;
				break;
			case 14:
				obj = Resources.Load ("Tools", typeof(GameObject)) as GameObject;
				break;
			case 15:
				obj = Resources.Load ("Katchup", typeof(GameObject)) as GameObject;
				break;
			case 16:
				obj = Resources.Load ("Cheese", typeof(GameObject)) as GameObject;
				break;
			case 17:
				obj = Resources.Load ("Confectionery", typeof(GameObject)) as GameObject;
				break;
			case 18:
				obj = Resources.Load ("Bread", typeof(GameObject)) as GameObject;
				break;
			case 34:
				obj = Resources.Load ("CakeMachine", typeof(GameObject)) as GameObject;
				break;
			case 35:
				obj = Resources.Load ("PopcornMachine", typeof(GameObject)) as GameObject;
				break;
			case 36:
				obj = Resources.Load ("WaterMachine", typeof(GameObject)) as GameObject;
				break;

		// Any other id loads nothing, so obj keeps its previous value. InstantiateLand also has no
		// case for such ids and spawns nothing.
		default:

			break;
		}

	}
	
	/// <summary>
	/// Runs every frame for the life of the preview, so the object keeps tracking the pointer until
	/// release.
	/// </summary>
	void Update () {
		
		// Disabled every frame instead of once, so camera touch panning stays off for the whole
		// drag. Every exit path below turns it back on.
		Camera.main.GetComponent<BitBenderGames.TouchInputController>().enabled = false;

		// ScreenToWorldPoint returns a Vector3, and assigning it to a Vector2 drops z. The preview
		// is then placed at z = 0.
		Vector2 pointer  =  Camera.main.ScreenToWorldPoint(Input.mousePosition);	
		transform.position = new Vector2 (pointer.x,pointer.y );
			
		// Fires only on the frame the primary mouse button or touch is lifted. Until then the
		// preview just follows the pointer.
		if (Input.GetMouseButtonUp(0)) {

			// The current position has z = 0 after the line above, so a nonzero z in posStart also
			// adds to this distance.
			float distance = Vector3.Distance (posStart, transform.position);

			// Any nonzero distance counts as a drag and goes on to the raycast. A release exactly
			// at the start point cancels without buying.
			if(distance > 0 ) {
			
			CastRay();

			}
			else {
				// Input is restored before Destroy. Without this line, camera panning would stay
				// disabled after the preview disappears.
				Camera.main.GetComponent<BitBenderGames.TouchInputController> ().enabled = true;
				Destroy (gameObject);
			}
		}
	}

	/// <summary>
	/// Decides the outcome of a drop. If the ray reports any collider under the pointer, the
	/// preview is discarded. Only an empty spot leads to a purchase attempt, and then only when
	/// _checkInstan is false.
	/// </summary>
	void CastRay(){
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
		// The Vector3 ray origin and direction are passed as Vector2 values, which keeps only
		// their x and y components.
		RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction, Mathf.Infinity);
		// A hit means something already occupies the spot. Both branches below end the same way:
		// input is re-enabled, the preview is destroyed and no coins are spent.
		if (hit) {
			
			// A "house_home" hit is handled separately but has the same effect as any other hit.
			if(hit.collider.gameObject.tag == "house_home"){
				Camera.main.GetComponent<BitBenderGames.TouchInputController> ().enabled = true;
				Destroy (gameObject);
			}
			else{
				Camera.main.GetComponent<BitBenderGames.TouchInputController>().enabled = true;
				Destroy(gameObject);
			}

			
		} else {
			// Re-enabled before the purchase attempt, so input comes back whether or not the item
			// is bought.
			Camera.main.GetComponent<BitBenderGames.TouchInputController> ().enabled = true;
			// Blocks placement when a trigger still overlaps the preview even though the ray found
			// nothing.
			if (_checkInstan == false) {
				InstantiateLand ();
			}
			// Destroy is deferred to the end of the frame, so InstantiateLand and the start of its
			// coroutine finish before the preview goes away.
			Destroy (gameObject);
		}
 	}

	/// <summary>
	/// Plays a sound, then checks storeManager.numberCoin against the item's price. With enough
	/// coins it deducts the price, spawns obj and objEff at the preview's position and parents the
	/// new object under a FarmManager container. Otherwise it shows not-enough-coins feedback. It
	/// is public, but obj and objEff must already be loaded.
	/// </summary>
	public void InstantiateLand(){
		// Played before the switch, so it sounds on failed purchases and on ids with no case as
		// well.
		soundController.Sound3(14);
		// Prices by id: 0 and 1 cost 100; 2 to 5 cost 300 to 600; 19 to 33 rise by 100 from 700 to
		// 2100, so id 25 costs 1300; 6 to 9 cost 1000 to 4000; 10 to 12 cost 1000 to 3000; 13 to
		// 18 cost 4000 to 9000; 34 to 36 cost 10000.
		switch (idItem) {
			// Land is the only item parented under farmManager.Land.
			case 0:

				// The check uses >=, so holding exactly the price is enough. For example, 100
				// coins buys id 0, while 99 goes to the else branch.
				if (storeManager.numberCoin >= 100) {
					storeManager.MinusCoin (100);

					// Only the spawned object is kept in a variable so it can be reparented. The
					// effect instance stays at the scene root.
					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					// SetParent keeps the world position by default, so the object stays where it
					// was dropped under its container.
					placed.transform.SetParent (farmManager.Land.transform);
				} else {
					// The coin bar animation is enabled on every shortfall, whether or not the
					// coroutine then shows the popup.
					coinManager.animCoinBar.enabled = true;

					// The coroutine runs synchronously up to its first yield. The popup activates
					// and its tween starts even though CastRay destroys this object in the same
					// frame.
					StartCoroutine (delayShowDialogNotMoney ());
				}

				break;
			// Ids 1 to 5 and 19 to 33 all go under farmManager.SeedBag.
			case 1:
				if (storeManager.numberCoin >= 100) {
					storeManager.MinusCoin (100);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.SeedBag.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}

				break;
		// With 250 coins, id 2's 300 check fails, nothing is deducted or spawned, and only the
		// shortfall feedback runs.
		case 2:
			if (storeManager.numberCoin >= 300) {
				storeManager.MinusCoin (300);

				GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
				Instantiate (objEff, transform.position, Quaternion.identity);
				placed.transform.SetParent (farmManager.SeedBag.transform);
			} else {
				coinManager.animCoinBar.enabled = true;

				StartCoroutine (delayShowDialogNotMoney ());
			}

			break;
			case 3:
				if (storeManager.numberCoin >= 400) {
					storeManager.MinusCoin (400);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.SeedBag.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}

				break;
			case 4:
				if (storeManager.numberCoin >= 500) {
					storeManager.MinusCoin (500);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.SeedBag.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}

				break;
			case 5:
				if (storeManager.numberCoin >= 600) {
					storeManager.MinusCoin (600);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.SeedBag.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}

				break;
			// Ids 6 to 9 cost 1000, 2000, 3000 and 4000 and share farmManager.Cattle as parent.
			case 6:
				if (storeManager.numberCoin >= 1000) {
					storeManager.MinusCoin (1000);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.Cattle.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}

				break;
			case 7:
				if (storeManager.numberCoin >= 2000) {
					storeManager.MinusCoin (2000);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.Cattle.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}

				break;
			case 8:
				if (storeManager.numberCoin >= 3000) {
					storeManager.MinusCoin (3000);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.Cattle.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}

				break;
			case 9:
				if (storeManager.numberCoin >= 4000) {
					storeManager.MinusCoin (4000);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.Cattle.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}

			break;

			// Ids 10 to 12 share farmManager.House.
			case 10:
				if (storeManager.numberCoin >= 1000) {
					storeManager.MinusCoin (1000);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.House.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}

				break;
			case 11:
				if (storeManager.numberCoin >= 2000) {
					storeManager.MinusCoin (2000);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.House.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}

				break;
			case 12:
				if (storeManager.numberCoin >= 3000) {
					storeManager.MinusCoin (3000);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.House.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}

				break;
			// From id 13 the prices climb by 1000 per id up to 9000 for id 18, all under
			// farmManager.Machine.
			case 13:
				if (storeManager.numberCoin >= 4000) {
					storeManager.MinusCoin (4000);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.Machine.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}

				break;
			case 14:
				if (storeManager.numberCoin >= 5000) {
					storeManager.MinusCoin (5000);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.Machine.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}

				break;
			case 15:
				if (storeManager.numberCoin >= 6000) {
					storeManager.MinusCoin (6000);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.Machine.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}

				break;
			case 16:
				if (storeManager.numberCoin >= 7000) {
					storeManager.MinusCoin (7000);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.Machine.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}

				break;
			case 17:
				if (storeManager.numberCoin >= 8000) {
					storeManager.MinusCoin (8000);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.Machine.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}

				break;
			case 18:
				if (storeManager.numberCoin >= 9000) {
					storeManager.MinusCoin (9000);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.Machine.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}

				break;

			// The seed prices resume here at 700, one step above id 5's 600, and continue in 100
			// steps to 2100 at id 33.
			case 19:

			if (storeManager.numberCoin >= 700) {
					storeManager.MinusCoin (700);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.SeedBag.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}
			break;
			case 20:
			if (storeManager.numberCoin >= 800) {
					storeManager.MinusCoin (800);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.SeedBag.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}
			break;
			case 21:
			if (storeManager.numberCoin >= 900) {
					storeManager.MinusCoin (900);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.SeedBag.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}
			break;
			case 22:
			if (storeManager.numberCoin >= 1000) {
					storeManager.MinusCoin (1000);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.SeedBag.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}
			break;
			case 23:
				if (storeManager.numberCoin >= 1100) {
					storeManager.MinusCoin (1100);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.SeedBag.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}
				break;
			case 24:
				if (storeManager.numberCoin >= 1200) {
					storeManager.MinusCoin (1200);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.SeedBag.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}
			break;
			case 25:
				if (storeManager.numberCoin >= 1300) {
					storeManager.MinusCoin (1300);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.SeedBag.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}
			break;
			case 26:
				if (storeManager.numberCoin >= 1400) {
					storeManager.MinusCoin (1400);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.SeedBag.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}
			break;
			case 27:
				if (storeManager.numberCoin >= 1500) {
					storeManager.MinusCoin (1500);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.SeedBag.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}
			break;
			case 28:
				if (storeManager.numberCoin >= 1600) {
					storeManager.MinusCoin (1600);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.SeedBag.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}
			break;
			case 29:
				if (storeManager.numberCoin >= 1700) {
					storeManager.MinusCoin (1700);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.SeedBag.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}
			break;
			case 30:
				if (storeManager.numberCoin >= 1800) {
					storeManager.MinusCoin (1800);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.SeedBag.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}
			break;
			case 31:
				if (storeManager.numberCoin >= 1900) {
					storeManager.MinusCoin (1900);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.SeedBag.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}
			break;
			case 32:
				if (storeManager.numberCoin >= 2000) {
					storeManager.MinusCoin (2000);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.SeedBag.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}
			break;
			case 33:
				if (storeManager.numberCoin >= 2100) {
					storeManager.MinusCoin (2100);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.SeedBag.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}
			break;
			// Ids 34 to 36 have the same 10000 price and the same Machine parent.
			case 34:
			if (storeManager.numberCoin >= 10000) {
					storeManager.MinusCoin (10000);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.Machine.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}
			break;
			case 35:
			if (storeManager.numberCoin >= 10000) {
					storeManager.MinusCoin (10000);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.Machine.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}
			break;
			case 36:
			if (storeManager.numberCoin >= 10000) {
					storeManager.MinusCoin (10000);

					GameObject placed = Instantiate (obj, transform.position, Quaternion.identity);
					Instantiate (objEff, transform.position, Quaternion.identity);
					placed.transform.SetParent (farmManager.Machine.transform);
				} else {
					coinManager.animCoinBar.enabled = true;

					StartCoroutine (delayShowDialogNotMoney ());
				}
			break;

		}
	}


	/// <summary>
	/// Started only from the insufficient-coins branches of InstantiateLand. Everything visible
	/// happens before the first yield.
	/// </summary>
	IEnumerator  delayShowDialogNotMoney()  {
			// The popup only appears when a network is reachable and farmManager.watchedAd is false.
			// Otherwise the coin bar animation is the only feedback.
			if (Application.internetReachability != NetworkReachability.NotReachable && farmManager.watchedAd == false) {
			// The popup is enabled before it is scaled, so the tween animates an object that is
			// already showing.
			farmManager.popupNotMoney.SetActive (true);
			// Animates the popup to full scale (1, 1, 1) over 0.5 seconds with a bouncing ease.
			iTween.ScaleTo (farmManager.popupNotMoney.gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", .5f, "easetype", iTween.EaseType.easeOutBounce));
			// Waits 0.6 seconds, just past the 0.5-second tween, and has nothing after the wait.
			// The routine stops early if this object has been destroyed by then.
			yield return new WaitForSeconds (0.6f);
			}
	}
}
