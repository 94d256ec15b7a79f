/*
 * Drives a click-to-move farmer. A left click that is not over UI is raycast into the 2D scene,
 * and the hit object's tag starts a coroutine. That coroutine moves the shared targetMove marker,
 * waits the estimated walk time and acts only if the farmer arrived. The carried item is one
 * integer, _idDoing, with _doing marking that something is held and _working blocking clicks
 * during timed actions. Machines, pens and cages pass finished products on to delayCheckDoing, and
 * products are sold at the store. Each frame Update steps toward targetMove, AnimMoveController
 * sets the facing code _idMove, and AnimDoingController draws the held item from that code.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Other scripts reach this component through Singleton&lt;FarmerController&gt;.Instance, the same
/// pattern this class uses to find the sound, time and store managers. The held-item and busy
/// fields are public, so code outside this class can also change them.
/// </summary>
public class FarmerController : Singleton<FarmerController> {
	/// <summary>
	/// Resolved in Start from the scene's singleton. Sound2 plays on store sales and Sound3 on
	/// every other cue in this class.
	/// </summary>
	private SoundController soundController;
	/// <summary>
	/// Animator on this same GameObject. The named triggers fired below (Idle, Idlelift, Move*,
	/// Lift*, Thuhoach, Trongcay) must exist as trigger parameters in its controller.
	/// </summary>
	private Animator objAnimator;
	/// <summary>
	/// Not set in Start. delayCheckLand assigns it from the clicked plot before its first yield, so
	/// it is non-null whenever checkLandCoroutine is non-null.
	/// </summary>
	private LandManager landManager;
	/// <summary>
	/// The PlantManager on the plot child chosen by landManager.idPlantGrowing, read once when a
	/// land coroutine starts. After planting changes idPlantGrowing, this reference still names the
	/// old child until the next land click.
	/// </summary>
	private PlantManager plantManager;
	/// <summary>
	/// Receives weekday sales through AddStore(slot, 1) and Sunday sales through AddCoin.
	/// </summary>
	private StoreManager storeManager;
	/// <summary>
	/// Its day field chooses the store handler: day 6 sends sales to the coin-paying Sunday
	/// coroutine, and any other value sends them to stock.
	/// </summary>
	private TimeWeekManager timeWeekManager;
	/// <summary>
	/// Facing code set by AnimMoveController: 0 means standing on the target and 1 to 8 are the
	/// direction sectors. AnimDoingController turns it into a held-item slot and sprite array.
	/// </summary>
	[SerializeField] private int _idMove;
	/// <summary>
	/// Handle of the latest land coroutine, so that a new land click can stop it. It is never set
	/// back to null, so after the first land visit every later one stops the previous handle and
	/// hides that plot's child 21. StopCoroutine on a finished coroutine does nothing.
	/// </summary>
	private Coroutine checkLandCoroutine;
	/// <summary>
	/// True while the farmer holds something. AnimMoveController picks Lift* triggers when it is
	/// set and Move* triggers when it is not.
	/// </summary>
	public bool _doing;
	/// <summary>
	/// Id of the held item, 0 for nothing. Seed tags give 1-5, 24-28 and 44-53; well, pesticides,
	/// tools and box give 10, 11, 12 and 17. The sellable ids are 6-9, 13-16, 18-22, 29-43 and
	/// 54-58. It also indexes the sprite arrays as _idDoing - 1.
	/// </summary>
	public int _idDoing;
	/// <summary>
	/// Set while a timed action plays. CastRay ignores every click while it is true, and Update
	/// hides all five held-item slots each frame.
	/// </summary>
	public bool _working;
	/// <summary>
	/// Guard shared by the store and land coroutines. A store visit sets it on arrival and clears
	/// it after its pause. While it is set, another store visit does nothing on arrival and a land
	/// visit is skipped entirely.
	/// </summary>
	[SerializeField] private bool checkDouble;
	/// <summary>
	/// The farmer walks toward this marker every frame. Coroutines move it, and the arrival checks
	/// compare against it, so a later click that moves it makes earlier coroutines fail their
	/// check.
	/// </summary>
	public GameObject targetMove;
	/// <summary>
	/// Held-item sprite slots. Update and several coroutines address indices 0 to 4, so at least
	/// five are needed. AnimDoingController assumes at most one is active at a time.
	/// </summary>
	public GameObject[] listDoing;
	/// <summary>
	/// Indexed by _idDoing - 1, so it needs at least 58 entries for the highest id, 58. Used for
	/// facing codes 0, 4 and 5.
	/// </summary>
	public Sprite[] listSpriteAhead;
	/// <summary>
	/// Same indexing as listSpriteAhead; used for facing codes 2 and 8.
	/// </summary>
	public Sprite[] listSprite12;
	/// <summary>
	/// Same indexing; used for facing codes 1, 3, 6 and 7.
	/// </summary>
	public Sprite[] listSprite34;

	/// <summary>
	/// Upgrade flags. updateCan and updatePesticides keep the watering or spraying item in hand
	/// after curing a plot, and updateSeedBag doubles every Sunday coin payout.
	/// </summary>
	public bool updateCan, updatePesticides, updateSeedBag, updateTimeMachine;
	
	/// <summary>
	/// Caches three singletons and the Animator. landManager and plantManager stay null until the
	/// first land click.
	/// </summary>
	void Start(){
		soundController = Singleton<SoundController>.Instance;
		timeWeekManager = Singleton<TimeWeekManager>.Instance;
		storeManager = Singleton<StoreManager>.Instance;
		objAnimator = this.gameObject.GetComponent<Animator>();
	}
	/// <summary>
	/// Clicks that land on UI (pointer id 0) are ignored so buttons do not also send the farmer.
	/// He walks toward targetMove at 1.65 units a second, the speed the arrival waits assume, and
	/// animation is refreshed every frame toward it.
	/// </summary>
	void Update () {
		if(!EventSystem.current.IsPointerOverGameObject(0)){
			if(Input.GetMouseButtonDown(0)){
				CastRay();
			}
		}
		// MoveTowards never passes the target, so the walk ends exactly on targetMove. The arrival
		// tests that compare positions rely on this. Unity's == on Vector3 also tolerates tiny
		// float differences.
		this.gameObject.transform.position = Vector3.MoveTowards(this.gameObject.transform.position, targetMove.transform.position, 1.65f * Time.deltaTime);
		// Runs every frame, but AnimMoveController fires triggers only when the facing code
		// changes, so animations are not restarted each frame.
		AnimMoveController(targetMove, 0.5f);	
		// This runs after AnimMoveController in the same frame, so any slot that call enabled is
		// hidden again while an action plays.
		if(_working){
			for(int i = 0; i < 5; i++){
				listDoing[i].SetActive(false);
			}
		}
	}
	/// <summary>
	/// Tests each tag with its own if. A collider has one tag and every literal differs, so at most
	/// one branch fires per click. Most branches also require the clicked object's Animator to be
	/// disabled and the held id to be outside the sellable set. Holding a product therefore lets
	/// the farmer use only the store, the machines and pens that take that id, and the tags that
	/// lack the check.
	/// </summary>
	public void CastRay(){
		Ray _rayPoint = Camera.main.ScreenPointToRay(Input.mousePosition);
		// The Vector3 origin and direction convert to Vector2 here, dropping z, so the cast runs
		// in the 2D plane at the cursor's x and y.
		RaycastHit2D _raycastHit = Physics2D.Raycast(_rayPoint.origin, _rayPoint.direction, Mathf.Infinity);
		// A hit is required, and nothing starts while _working is set, so a timed action is not
		// interrupted by clicks.
		if(_raycastHit && !_working){
			// Seed-bag tags pick up their seed id through delayCheckDoing, and child 0 of the bag
			// is the standing spot. The ids run 1 to 5 for the first five tags, 24 to 28 for the
			// next five and 44 to 53 for the last ten. delayCheckLand later maps these ids to plot
			// children 1 to 20.
			if(_raycastHit.collider.tag == "pinkflowerseed" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(1, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "tomatoseed" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(2, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "cornseed" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(3, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "riceseed" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(4, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "yellowflowerseed" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(5, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "carrotseed" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				// carrotseed starts the second seed range at 24, which delayCheckLand plants as
				// plot child 6.
				StartCoroutine(delayCheckDoing(24, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "chilliseed" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(25, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "grapeseed" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(26, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "lilyseed" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(27, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "roseseed" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(28, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "cabbageseed" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				// cabbageseed starts the third range at 44, which runs to 53 for watermelonseed;
				// these become plot children 11 to 20.
				StartCoroutine(delayCheckDoing(44, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "cherryseed" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(45, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "eggplantseed" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(46, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "pepperseed" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(47, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "pineappleseed" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(48, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "radishseed" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(49, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "rashberryseed" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(50, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "strawberryseed" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(51, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "violetflowerseed" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(52, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "watermelonseed" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				// Only this seed plays a cue at click time, before the walk starts.
				// delayCheckDoing may add its own cue on arrival, depending on what was held
				// before.
				soundController.Sound3(13);
				StartCoroutine(delayCheckDoing(53, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}

			// Product pickup with no Animator check. Picking up replaces whatever non-sellable
			// item was held, because delayCheckDoing overwrites _idDoing.
			if(_raycastHit.collider.tag == "milk" && _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(6, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			// Also needs HiveManager.finishHive. delayCheckDoing takes the honey through
			// HarvestHoney only after a confirmed arrival, so an interrupted walk leaves the hive
			// full.
			if(_raycastHit.collider.tag == "hive" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58
				&& _raycastHit.collider.gameObject.GetComponent<HiveManager>().finishHive){
				StartCoroutine(delayCheckDoing(7, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			// wool, egg and the four processed-product tags below have no guard at all, so
			// clicking them swaps any held id, sellable or not, for the clicked one.
			if(_raycastHit.collider.tag == "wool"){
				StartCoroutine(delayCheckDoing(8, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "egg"){
				StartCoroutine(delayCheckDoing(9, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			// well, pesticides and tools give ids 10, 11 and 12. The land coroutine takes 10 for
			// drought and 11 for bugs, and the machine coroutines take 12 to clear an error.
			if(_raycastHit.collider.tag == "well" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(10, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "pesticides" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(11, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "tools" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(12, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}

			// These tags give ids 13 to 16, the same ids that the ketchup, cheese, confectionery
			// and toaster coroutines hand to delayCheckDoing after a harvest.
			if(_raycastHit.collider.tag == "kitchup" ){
				StartCoroutine(delayCheckDoing(13, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "cheese" ){
				StartCoroutine(delayCheckDoing(14, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "confectionery" ){
				StartCoroutine(delayCheckDoing(15, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "bread" ){
				StartCoroutine(delayCheckDoing(16, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			// box gives id 17. delayCheckLand requires it to harvest a grown plant, and the store
			// puts it back in hand after selling the ids that do not empty the hand.
			if(_raycastHit.collider.tag == "box" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckDoing(17, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}

			// Only one land coroutine runs at a time. The previous one is stopped, and checkDouble
			// and its plot's harvest effect cleared, since a stopped coroutine would never reach
			// its own resets.
			if(_raycastHit.collider.tag == "land" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				// landManager still refers to the previously visited plot here, because
				// delayCheckLand reassigns it only when the new coroutine starts on the next line.
				if(checkLandCoroutine != null){
					checkDouble = false;
					StopCoroutine(checkLandCoroutine);
					landManager.transform.GetChild(21).gameObject.SetActive(false);
				}
				// StartCoroutine runs delayCheckLand up to its first yield before returning, so
				// targetMove, landManager and plantManager already point at the new plot when the
				// handle is stored.
				checkLandCoroutine = StartCoroutine(delayCheckLand(_raycastHit.collider.gameObject, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			// A store click needs a sellable id in hand; with anything else it does nothing. Child
			// 0 is the standing spot, child 1 the weekday sale effect and child 2 the Sunday one.
			if(_raycastHit.collider.tag == "store" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled){
				if(timeWeekManager.day == 6){ // check Sunday 
					if(_idDoing == 6 || _idDoing == 7 || _idDoing == 8 || _idDoing == 9
						|| _idDoing == 13 || _idDoing == 14 || _idDoing == 15 || _idDoing == 16
						|| _idDoing == 18 || _idDoing == 19 || _idDoing == 20 || _idDoing == 21 || _idDoing == 22
						|| _idDoing == 29 || _idDoing == 30 || _idDoing == 31 || _idDoing == 32 || _idDoing == 33
						|| _idDoing == 34 || _idDoing == 35 || _idDoing == 36 || _idDoing == 37 || _idDoing == 38
						|| _idDoing == 39 || _idDoing == 40 || _idDoing == 41 || _idDoing == 42 || _idDoing == 43
						|| _idDoing == 54 || _idDoing == 55 || _idDoing == 56 || _idDoing == 57 || _idDoing == 58){
						// The held id is passed by value, so the sale uses the id held at click
						// time even if a pickup changes _idDoing during the walk.
						StartCoroutine(delayCheckStoreSunday(_idDoing, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject, 
							_raycastHit.collider.gameObject.transform.GetChild(2).gameObject));
					}
				} else {
					if(_idDoing == 6 || _idDoing == 7 || _idDoing == 8 || _idDoing == 9
						|| _idDoing == 13 || _idDoing == 14 || _idDoing == 15 || _idDoing == 16
						|| _idDoing == 18 || _idDoing == 19 || _idDoing == 20 || _idDoing == 21 || _idDoing == 22
						|| _idDoing == 29 || _idDoing == 30 || _idDoing == 31 || _idDoing == 32 || _idDoing == 33
						|| _idDoing == 34 || _idDoing == 35 || _idDoing == 36 || _idDoing == 37 || _idDoing == 38
						|| _idDoing == 39 || _idDoing == 40 || _idDoing == 41 || _idDoing == 42 || _idDoing == 43
						|| _idDoing == 54 || _idDoing == 55 || _idDoing == 56 || _idDoing == 57 || _idDoing == 58){
						// Same hand-over of the click-time id as the Sunday branch.
						StartCoroutine(delayCheckStore(_idDoing, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject, 
							_raycastHit.collider.gameObject.transform.GetChild(1).gameObject));
					}
				}
			}

			// Machine tags reuse the sellable-id guard but leave out the ingredient each machine
			// accepts, so that item can be carried in. The missing ids are 19 here, 20 for cheese
			// and popcorn, 29 for confectionery, 21 for the toaster, 38 for cake, and 31, 38 and
			// 43 for the water machine.
			if(_raycastHit.collider.tag == "katchupmachine" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				soundController.Sound3(9);
				// The cue plays at click time, whether or not anything happens on arrival.
				StartCoroutine(delayCheckKatchupMachine(_raycastHit.collider.gameObject, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "cheesemachine" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				soundController.Sound3(9);
				// Same cue as the other machines, played before the walk.
				StartCoroutine(delayCheckCheeseMachine(_raycastHit.collider.gameObject, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "confectionerymachine" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				soundController.Sound3(9);
				StartCoroutine(delayCheckConfectioneryMachine(_raycastHit.collider.gameObject, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "toaster" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				soundController.Sound3(9);
				StartCoroutine(delayCheckToaster(_raycastHit.collider.gameObject, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "cakemachine" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 39
				&& _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				soundController.Sound3(9);
				StartCoroutine(delayCheckCakeMachine(_raycastHit.collider.gameObject, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "popcornmachine" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				soundController.Sound3(9);
				StartCoroutine(delayCheckPopcornMachine(_raycastHit.collider.gameObject, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			// Three ids are let through here, one per soda slot, which delayCheckWaterMachine maps
			// to slots 0, 1 and 2.
			if(_raycastHit.collider.tag == "watermachine" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				soundController.Sound3(9);
				StartCoroutine(delayCheckWaterMachine(_raycastHit.collider.gameObject, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			// Animal pens follow the same pattern: the cowshed leaves 18 out of the guard, the
			// ostrichcage 21 and the sheepcote 22.
			if(_raycastHit.collider.tag == "cowshed" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 19 && _idDoing != 20 && _idDoing != 21 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				soundController.Sound3(10);
				StartCoroutine(delayCheckCowshed(_raycastHit.collider.gameObject, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			// Unlike the other two pens, no click cue plays here.
			if(_raycastHit.collider.tag == "ostrichcage" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 22
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				StartCoroutine(delayCheckOstrichCage(_raycastHit.collider.gameObject, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
			if(_raycastHit.collider.tag == "sheepcote" && !_raycastHit.collider.gameObject.GetComponent<Animator>().enabled
				&& _idDoing != 6 && _idDoing != 7 && _idDoing != 8 && _idDoing != 9
				&& _idDoing != 13 && _idDoing != 14 && _idDoing != 15 && _idDoing != 16
				&& _idDoing != 18 && _idDoing != 19 && _idDoing != 20 && _idDoing != 21
				&& _idDoing != 29 && _idDoing != 30 && _idDoing != 31 && _idDoing != 32 && _idDoing != 33
				&& _idDoing != 34 && _idDoing != 35 && _idDoing != 36 && _idDoing != 37 && _idDoing != 38
				&& _idDoing != 39 && _idDoing != 40 && _idDoing != 41 && _idDoing != 42 && _idDoing != 43
				&& _idDoing != 54 && _idDoing != 55 && _idDoing != 56 && _idDoing != 57 && _idDoing != 58){
				soundController.Sound3(3);
				StartCoroutine(delayCheckSheepcote(_raycastHit.collider.gameObject, _raycastHit.collider.gameObject.transform.GetChild(0).gameObject));
			}
		}
	}
	/// <summary>
	/// Clears checkDouble 0.3 s after it starts. The store coroutines start it on every completed
	/// wait, so the flag also clears when the farmer did not arrive.
	/// </summary>
	IEnumerator delayCheckDouble(){
		yield return new WaitForSeconds(0.3f);
		checkDouble = false;
	}
	/// <summary>
	/// Walks-then-picks-up helper. It waits the estimated travel time, distance / 1.65 s (a 3.3
	/// unit trip waits 2 s), and acts only if the farmer has actually reached obj. A tap that
	/// starts another walk in between moves targetMove and cancels the pickup.
	/// </summary>
	IEnumerator delayCheckDoing(int _id, GameObject obj){
		// Moving targetMove first starts the walk through Update. It also invalidates any earlier
		// coroutine still waiting, since their arrival tests compare against targetMove.
		targetMove.transform.position = obj.transform.position;
		yield return new WaitForSeconds(0.1f);
		// Distance is measured after 0.1 s of walking, so the two waits together cover the trip.
		// From 3.3 units away the farmer covers 0.165 in the pause, leaving 3.135 units and a 1.9
		// s wait, 2.0 s in all.
		float _distance = Vector3.Distance(this.gameObject.transform.position, obj.transform.position);
		yield return new WaitForSeconds(_distance/1.65f);
		// Both tests must pass: targetMove must still be on obj (x within 0.05) and the farmer
		// must stand on the target. Otherwise nothing changes and the held item stays as it was.
		if(Mathf.Abs(targetMove.transform.position.x - obj.transform.position.x) < 0.05f && this.gameObject.transform.position == targetMove.transform.position){ 
			// The cue depends on the item held before the pickup, not the new one. Seeds,
			// pesticides (11) and tools (12) give one cue, the well id 10 another, and everything
			// else none.
			if(_idDoing == 1 || _idDoing == 2 || _idDoing == 3 || _idDoing == 4 || _idDoing == 5
				|| _idDoing == 24 || _idDoing == 25 || _idDoing == 26 || _idDoing == 27 || _idDoing == 28
				|| _idDoing == 44 || _idDoing == 45 || _idDoing == 46 || _idDoing == 47 || _idDoing == 48 || _idDoing == 49
				|| _idDoing == 50 || _idDoing == 51 || _idDoing == 52 || _idDoing == 53 || _idDoing == 11 || _idDoing == 12){
				soundController.Sound3(13);
			} else if(_idDoing == 10){
				soundController.Sound3(15);
			}
			// The flag and id are set before the animation calls below, so both draw the new item.
			_doing = true;
			_idDoing = _id;
			// Honey is taken from the hive only here, after a confirmed arrival;
			// GetComponentInParent finds the HiveManager above the standing-spot child.
			if(_idDoing == 7){ //rút mật ong
				obj.GetComponentInParent<HiveManager>().HarvestHoney();
			}
			// Forcing _idMove to 1 makes AnimDoingController first draw the item in slot 1. It
			// also ensures that AnimMoveController, seeing the farmer on the target with a
			// non-zero code, runs its arrival branch and redraws the item in slot 4 with the ahead
			// sprite.
			_idMove = 1;
			AnimDoingController();
			AnimMoveController(targetMove, 0.5f);
		}
	}
	/// <summary>
	/// Handles a land plot click. On an empty plot it plants a held seed. On a cropping plot it
	/// clears a dead plant with id 23, cures bugs with 11 or drought with 10, harvests a grown
	/// plant into the box (17), or clears the plot with 23. CastRay stops the previous instance, so
	/// one runs at a time, and the whole visit is skipped while a store visit holds checkDouble.
	/// </summary>
	IEnumerator delayCheckLand(GameObject _land, GameObject _obj){
		// _obj is the plot's child 0, the standing spot. Unlike the other coroutines there is no
		// 0.1 s pause, so the wait covers the whole distance measured right now.
		targetMove.transform.position = _obj.transform.position;
		landManager = _land.GetComponent<LandManager>();
		// idPlantGrowing names the plot child holding the current plant. The clearing branches
		// below do not reset it, so on a cleared plot it still points at the last plant's child.
		plantManager = _land.transform.GetChild(landManager.idPlantGrowing).transform.GetComponent<PlantManager>();

		if(!checkDouble){
			float _distance = Vector3.Distance(this.gameObject.transform.position, _obj.transform.position);
			yield return new WaitForSeconds(_distance/1.65f);

			// Arrival compares the farmer with child 0 directly, accepting an exact position or an
			// x within 0.05. It does not look at targetMove, so a later click elsewhere does not
			// cancel the action unless the farmer has left.
			if(this.gameObject.transform.position == _land.transform.GetChild(0).transform.position
						|| Mathf.Abs(this.gameObject.transform.position.x - _land.transform.GetChild(0).transform.position.x) < 0.05f){ 
				// Problems come before harvest. While any of the three flags is set, only the
				// matching item does anything, and the harvest and clear branches below are not
				// reached.
				if(landManager.cropping){ // đất này đang trồng cây
					if(plantManager.bugPlant || plantManager.diePlant || plantManager.droughtLand){
						// chết cây?
						if(plantManager.diePlant){
							// Death is checked first, so a dead plant that also has bugs or
							// drought needs id 23.
							if(_idDoing == 23){ // thu hoạch cây
								// _working blocks new clicks and hides the held item for the 2.05
								// s the planting animation runs.
								_working = true;
								_doing = true;
								soundController.Sound3(7);
								this.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
								objAnimator.SetTrigger("Trongcay");
								yield return new WaitForSeconds(0.05f);
								yield return new WaitForSeconds(2);
								// Returns the plot to empty: the plant child gets its first sprite
								// back and is hidden, and idPlantGrowing is left as it was.
								landManager.cropping = false;
								plantManager.timesHarvest = 0;
								plantManager.diePlant = false;
								_land.transform.GetChild(landManager.idPlantGrowing).GetComponent<SpriteRenderer>().sprite = plantManager.listSpritePlant[0];
								_land.transform.GetChild(landManager.idPlantGrowing).gameObject.SetActive(false);
								objAnimator.SetTrigger("Idle");
								// Only _doing is cleared, so _idDoing stays 23 after a dead plant
								// is removed.
								_doing = false;
								_working = false;
							}
						}
						// sâu hại?
						else if(plantManager.bugPlant){
							if(_idDoing == 11){ // thu hoạch sâu bệnh
								_working = true;
								soundController.Sound3(7);
								this.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
								objAnimator.SetTrigger("Thuhoach");
								yield return new WaitForSeconds(0.05f);
								yield return new WaitForSeconds(2);
								// Curing resets the harvest count and calls StartCrop on the same
								// plant; cropping stays true.
								plantManager.bugPlant = false;
								plantManager.timesHarvest = 0;
								plantManager.StartCrop();
								// With the pesticide upgrade the farmer keeps id 11 in hand and
								// redraws it, ready for the next plot. Otherwise he puts it down
								// and the hand is emptied.
								if(updatePesticides){ // streng thuốc tự động
									objAnimator.SetTrigger("Idlelift");
									AnimDoingController();
									AnimMoveController(targetMove, 0.5f);
								} else {
									objAnimator.SetTrigger("Idle");
									_idDoing = 0;
									_doing = false;
								}
								_working = false;
							}
						}
						// hạn hán?
						else if(plantManager.droughtLand){
							if(_idDoing == 10){ // thu hoạch hạn hán
								_working = true;
								soundController.Sound3(7);
								this.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
								objAnimator.SetTrigger("Thuhoach");
								yield return new WaitForSeconds(0.05f);
								yield return new WaitForSeconds(2);
								plantManager.droughtLand = false;
								plantManager.timesHarvest = 0;
								plantManager.StartCrop();
								// With updateCan the watering item, id 10, stays in hand the same
								// way; otherwise it is put down.
								if(updateCan){ // tưới nước tự động
									objAnimator.SetTrigger("Idlelift");
									AnimDoingController();
									AnimMoveController(targetMove, 0.5f);
								} else {
									objAnimator.SetTrigger("Idle");
									_idDoing = 0;
									_doing = false;
								}
								_working = false;
							}
						}
					} else if(_doing && _idDoing == 17){ // tăng tốc cây
						// A box on a plot whose plant has not grown yet does nothing.
						if(plantManager.growUpPlant){
							_working = true;
							soundController.Sound3(7);
							// The timed steps add up to 2.11 s before _working clears: 0.1, 0.01
							// and 1 s before growth restarts, then 0.9 s before child 21 shows,
							// then 0.1 s. Child 21 is hidden one second after that.
							yield return new WaitForSeconds(0.1f);
							this.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
							objAnimator.SetTrigger("Thuhoach");
							yield return new WaitForSeconds(0.01f);
							yield return new WaitForSeconds(1);
							// landManager.cropping is left true, so the plot keeps its plant after
							// the harvest.
							plantManager.growUpPlant = false;
							plantManager.StartCrop();
							yield return new WaitForSeconds(0.9f);
							_land.transform.GetChild(21).gameObject.SetActive(true);
							yield return new WaitForSeconds(0.1f);
							objAnimator.SetTrigger("Idlelift");
							listDoing[4].SetActive(true);
							// The plant child index becomes the product id: children 1-5 give
							// 18-22, 6-10 give 29-33 and 11-20 give 34-43. For example, a plot
							// growing child 7 hands over id 30, which a weekday sale puts into
							// stock slot 10. Child 0 has no case, so the box id 17 stays in hand.
							switch(landManager.idPlantGrowing){
								case 0: break;
								case 1: _idDoing = 18; break;
								case 2: _idDoing = 19; break;
								case 3: _idDoing = 20; break;
								case 4: _idDoing = 21; break;
								case 5: _idDoing = 22; break;
								case 6: _idDoing = 29; break;
								case 7: _idDoing = 30; break;
								case 8: _idDoing = 31; break;
								case 9: _idDoing = 32; break;
								case 10: _idDoing = 33; break;
								case 11: _idDoing = 34; break;
								case 12: _idDoing = 35; break;
								case 13: _idDoing = 36; break;
								case 14: _idDoing = 37; break;
								case 15: _idDoing = 38; break;
								case 16: _idDoing = 39; break;
								case 17: _idDoing = 40; break;
								case 18: _idDoing = 41; break;
								case 19: _idDoing = 42; break;
								case 20: _idDoing = 43; break;
							}
							_doing = true;
							// The product is drawn in the same frame that _working clears.
							// Update's hiding loop has already run for this frame, so the product
							// stays visible.
							AnimDoingController();
							AnimMoveController(targetMove, 0.5f);
							_working = false;
							// The harvest effect stays up one more second. If another land click
							// stops this coroutine first, CastRay hides child 21 itself.
							yield return new WaitForSeconds(1);
							_land.transform.GetChild(21).gameObject.SetActive(false);
						}
					} else if(_idDoing == 23){ // trồng lại cây
						// With no problem and no box, id 23 clears a living plant the same way it
						// clears a dead one, and also drops growUpPlant.
						_working = true;
						_doing = true;
						soundController.Sound3(7);
						this.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
						objAnimator.SetTrigger("Trongcay");
						yield return new WaitForSeconds(0.01f);
						yield return new WaitForSeconds(2);
						landManager.cropping = false;
						plantManager.growUpPlant = false;
						plantManager.timesHarvest = 0;
						_land.transform.GetChild(landManager.idPlantGrowing).GetComponent<SpriteRenderer>().sprite = plantManager.listSpritePlant[0];
						_land.transform.GetChild(landManager.idPlantGrowing).gameObject.SetActive(false);
						objAnimator.SetTrigger("Idle");
						_doing = false;
						_working = false;
					}
				} else if(_doing){ // đất này chưa trồng cây
					// An empty plot accepts a held seed. The switch maps the seed id to the plot
					// child that shows the plant and records it in idPlantGrowing: 1-5 go to
					// children 1-5, 24-28 to 6-10 and 44-53 to 11-20. For example, id 46 shows
					// child 13.
					if(_idDoing == 1 || _idDoing == 2 || _idDoing == 3 || _idDoing == 4 || _idDoing == 5 || _idDoing == 6 
						|| _idDoing == 24 || _idDoing == 25 || _idDoing == 26 || _idDoing == 27 || _idDoing == 28
						|| _idDoing == 44 || _idDoing == 45 || _idDoing == 46 || _idDoing == 47 || _idDoing == 48 || _idDoing == 49
						|| _idDoing == 50 || _idDoing == 51 || _idDoing == 52 || _idDoing == 53){ // trồng hoa
						_working = true;
						// Planting takes 2.1 s under _working: 0.05 s, then the 2 s animation,
						// then 0.05 s after the child is shown.
						yield return new WaitForSeconds(0.05f);
						soundController.Sound3(7);
						this.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
						objAnimator.SetTrigger("Thuhoach");
						yield return new WaitForSeconds(2);
						switch(_idDoing){
							case 1: _land.transform.GetChild(1).gameObject.SetActive(true); landManager.idPlantGrowing = 1; break;
							case 2: _land.transform.GetChild(2).gameObject.SetActive(true); landManager.idPlantGrowing = 2; break;
							case 3: _land.transform.GetChild(3).gameObject.SetActive(true); landManager.idPlantGrowing = 3; break;
							case 4: _land.transform.GetChild(4).gameObject.SetActive(true); landManager.idPlantGrowing = 4; break;
							case 5: _land.transform.GetChild(5).gameObject.SetActive(true); landManager.idPlantGrowing = 5; break;
							case 24: _land.transform.GetChild(6).gameObject.SetActive(true); landManager.idPlantGrowing = 6; break;
							case 25: _land.transform.GetChild(7).gameObject.SetActive(true); landManager.idPlantGrowing = 7; break;
							case 26: _land.transform.GetChild(8).gameObject.SetActive(true); landManager.idPlantGrowing = 8; break;
							case 27: _land.transform.GetChild(9).gameObject.SetActive(true); landManager.idPlantGrowing = 9; break;
							case 28: _land.transform.GetChild(10).gameObject.SetActive(true); landManager.idPlantGrowing = 10; break;
							case 44: _land.transform.GetChild(11).gameObject.SetActive(true); landManager.idPlantGrowing = 11; break;
							case 45: _land.transform.GetChild(12).gameObject.SetActive(true); landManager.idPlantGrowing = 12; break;
							case 46: _land.transform.GetChild(13).gameObject.SetActive(true); landManager.idPlantGrowing = 13; break;
							case 47: _land.transform.GetChild(14).gameObject.SetActive(true); landManager.idPlantGrowing = 14; break;
							case 48: _land.transform.GetChild(15).gameObject.SetActive(true); landManager.idPlantGrowing = 15; break;
							case 49: _land.transform.GetChild(16).gameObject.SetActive(true); landManager.idPlantGrowing = 16; break;
							case 50: _land.transform.GetChild(17).gameObject.SetActive(true); landManager.idPlantGrowing = 17; break;
							case 51: _land.transform.GetChild(18).gameObject.SetActive(true); landManager.idPlantGrowing = 18; break;
							case 52: _land.transform.GetChild(19).gameObject.SetActive(true); landManager.idPlantGrowing = 19; break;
							case 53: _land.transform.GetChild(20).gameObject.SetActive(true); landManager.idPlantGrowing = 20; break;
						}
						yield return new WaitForSeconds(0.05f);
						// Once cropping is true, the next click on this plot takes the cropping
						// branch, and plantManager there is read from the new idPlantGrowing.
						landManager.cropping = true;
						objAnimator.SetTrigger("Idle");
						// The seed is used up and the hand is emptied.
						_idDoing = 0;
						_doing = false;
						_working = false;
					}
				}
			}
			// Runs whether or not the farmer arrived, but only when checkDouble was clear at the
			// start.
			checkDouble = false;
		}
	}
	/// <summary>
	/// Weekday sale. After the walk it adds the held product to stock with AddStore(slot, 1). Ids
	/// 6-9 and 13-16 empty the hand, while 18-22, 29-43 and 54-58 leave the box id 17 in hand.
	/// checkDouble is held for a 0.3 s pause, so another store or land visit that completes in that
	/// time does nothing.
	/// </summary>
	IEnumerator delayCheckStore(int _id, GameObject _obj, GameObject _effect){
		targetMove.transform.position = _obj.transform.position;
		yield return new WaitForSeconds(0.1f);
		float _distance = Vector3.Distance(this.gameObject.transform.position, _obj.transform.position);
		// Same pause-then-measure timing as delayCheckDoing.
		yield return new WaitForSeconds(_distance/1.65f);

		// checkDouble is tested after the walk, not at the click, so of two store visits that
		// finish together only the first sells.
		if(!checkDouble){
			checkDouble = true;
			// Only targetMove is compared, not the farmer's position. The sale goes through even
			// if he is still a step away, as long as no later click moved the target.
			if(Mathf.Abs(targetMove.transform.position.x - _obj.transform.position.x) < 0.05f){ 
				// Ids 6, 7, 8 and 9 go to stock slots 5, 6, 8 and 7 in that order, and 13 to 16 go
				// to slots 14 to 17.
				if(_id == 6){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					storeManager.AddStore(5, 1);
					// The effect child shows for one second through delayEffectStore, which runs
					// alongside this coroutine.
					StartCoroutine(delayEffectStore(_effect));
					// The sold item is hidden from all five slots before the hand is emptied.
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
				} else if(_id == 7){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					storeManager.AddStore(6, 1);
					StartCoroutine(delayEffectStore(_effect));
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
				} else if(_id == 8){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					storeManager.AddStore(8, 1);
					StartCoroutine(delayEffectStore(_effect));
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
				} else if(_id == 9){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					storeManager.AddStore(7, 1);
					StartCoroutine(delayEffectStore(_effect));
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
				} else if(_id == 13){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					storeManager.AddStore(14, 1);
					StartCoroutine(delayEffectStore(_effect));
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
				} else if(_id == 14){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					storeManager.AddStore(15, 1);
					StartCoroutine(delayEffectStore(_effect));
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
				} else if(_id == 15){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					storeManager.AddStore(16, 1);
					StartCoroutine(delayEffectStore(_effect));
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
				} else if(_id == 16){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					storeManager.AddStore(17, 1);
					StartCoroutine(delayEffectStore(_effect));
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
				} else if(_id == 18){
					// These ids keep the box: _idDoing becomes 17 and is redrawn. 18 to 22 go to
					// slots 0 to 4. For example, id 20 adds one to slot 2.
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(0, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 19){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(1, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 20){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(2, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 21){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(3, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 22){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(4, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 29){
					// 29 to 33 continue at slots 9 to 13, so id 31 adds one to slot 11.
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(9, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 30){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(10, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 31){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(11, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 32){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(12, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 33){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(13, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 34){
					// 34 to 43 go to slots 18 to 27, one apart, so id 35 adds one to slot 19.
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(18, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 35){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(19, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 36){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(20, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 37){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(21, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 38){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(22, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 39){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(23, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 40){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(24, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 41){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(25, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 42){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(26, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 43){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(27, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 54){
					// 54 to 58 go to slots 28 to 32; these are the cake, popcorn and three soda
					// ids from the machines.
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(28, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 55){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(29, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 56){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(30, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 57){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(31, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 58){
					_working = true;
					soundController.Sound2(12);
					yield return new WaitForSeconds(0.03f);
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					storeManager.AddStore(32, 1);
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				}
				// After 0.3 s the guard and _working clear and the held item is redrawn. This
				// brings the box back after a box-keeping sale and draws nothing once the hand is
				// empty.
				yield return new WaitForSeconds(0.3f);
				checkDouble = false;
				_working = false;
				AnimDoingController();
				AnimMoveController(targetMove, 0.5f);
			}
			// Reached whether or not a sale happened. After a sale it clears checkDouble again 0.3
			// s later.
			StartCoroutine(delayCheckDouble());
		}
	}
	/// <summary>
	/// Sunday sale. It uses the same walk and checkDouble guard, but turns the product into coins
	/// with storeManager.AddCoin, and updateSeedBag doubles each amount. Ids 6-9 and 13-16 empty
	/// the hand as on weekdays, and the other sellable ids leave the box id 17.
	/// </summary>
	IEnumerator delayCheckStoreSunday(int _id, GameObject _obj, GameObject _effect){
		targetMove.transform.position = _obj.transform.position;
		yield return new WaitForSeconds(0.1f);
		float _distance = Vector3.Distance(this.gameObject.transform.position, _obj.transform.position);
		yield return new WaitForSeconds(_distance/1.65f);

		if(!checkDouble){
			checkDouble = true;
			if(Mathf.Abs(targetMove.transform.position.x - _obj.transform.position.x) < 0.05f){ 
				// The sale cue plays on every arrival, before the id is matched.
				soundController.Sound2(12);
				yield return new WaitForSeconds(0.03f);
				// Base coins: 6 pays 100, 7 pays 110, 8 pays 130, 9 pays 120, and 13 to 16 pay
				// 140, 150, 160 and 170. With updateSeedBag, id 8 pays 260.
				if(_id == 6){
					if(updateSeedBag){
						storeManager.AddCoin(200);
					} else {
						storeManager.AddCoin(100);
					}
					StartCoroutine(delayEffectStore(_effect));
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
				} else if(_id == 7){
					if(updateSeedBag){
						storeManager.AddCoin(220);
					} else {
						storeManager.AddCoin(110);
					}
					StartCoroutine(delayEffectStore(_effect));
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
				} else if(_id == 8){
					if(updateSeedBag){
						storeManager.AddCoin(260);
					} else {
						storeManager.AddCoin(130);
					}
					StartCoroutine(delayEffectStore(_effect));
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
				} else if(_id == 9){
					if(updateSeedBag){
						storeManager.AddCoin(240);
					} else {
						storeManager.AddCoin(120);
					}
					StartCoroutine(delayEffectStore(_effect));
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
				} else if(_id == 13){
					if(updateSeedBag){
						storeManager.AddCoin(280);
					} else {
						storeManager.AddCoin(140);
					}
					StartCoroutine(delayEffectStore(_effect));
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
				} else if(_id == 14){
					if(updateSeedBag){
						storeManager.AddCoin(300);
					} else {
						storeManager.AddCoin(150);
					}
					StartCoroutine(delayEffectStore(_effect));
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
				} else if(_id == 15){
					if(updateSeedBag){
						storeManager.AddCoin(320);
					} else {
						storeManager.AddCoin(160);
					}
					StartCoroutine(delayEffectStore(_effect));
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
				} else if(_id == 16){
					if(updateSeedBag){
						storeManager.AddCoin(340);
					} else {
						storeManager.AddCoin(170);
					}
					StartCoroutine(delayEffectStore(_effect));
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
				} else if(_id == 18){
					// Base coins rise by 5 per id from 50 at 18 to 95 at 33, then by 10 from 100
					// at 34 to 190 at 43, and from 200 at 54 to 240 at 58. With the upgrade, id 31
					// pays 170 instead of 85.
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(100);
					} else {
						storeManager.AddCoin(50);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 19){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(110);
					} else {
						storeManager.AddCoin(55);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 20){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(120);
					} else {
						storeManager.AddCoin(60);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 21){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(130);
					} else {
						storeManager.AddCoin(65);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 22){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(140);
					} else {
						storeManager.AddCoin(70);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 29){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(150);
					} else {
						storeManager.AddCoin(75);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 30){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(160);
					} else {
						storeManager.AddCoin(80);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 31){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(170);
					} else {
						storeManager.AddCoin(85);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 32){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(180);
					} else {
						storeManager.AddCoin(90);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 33){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(190);
					} else {
						storeManager.AddCoin(95);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 34){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(200);
					} else {
						storeManager.AddCoin(100);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 35){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(220);
					} else {
						storeManager.AddCoin(110);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 36){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(240);
					} else {
						storeManager.AddCoin(120);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 37){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(260);
					} else {
						storeManager.AddCoin(130);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 38){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(280);
					} else {
						storeManager.AddCoin(140);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 39){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(300);
					} else {
						storeManager.AddCoin(150);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 40){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(320);
					} else {
						storeManager.AddCoin(160);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 41){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(340);
					} else {
						storeManager.AddCoin(170);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 42){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(360);
					} else {
						storeManager.AddCoin(180);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 43){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(380);
					} else {
						storeManager.AddCoin(190);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 54){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(400);
					} else {
						storeManager.AddCoin(200);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 55){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(420);
					} else {
						storeManager.AddCoin(210);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 56){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(440);
					} else {
						storeManager.AddCoin(220);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 57){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(460);
					} else {
						storeManager.AddCoin(230);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				} else if(_id == 58){
					_idDoing = 17;
					StartCoroutine(delayEffectStore(_effect));
					if(updateSeedBag){
						storeManager.AddCoin(480);
					} else {
						storeManager.AddCoin(240);
					}
					AnimDoingController();
					AnimMoveController(targetMove, 0.5f);
				}
				// Unlike the weekday handler, this leaves _working untouched.
				yield return new WaitForSeconds(0.5f);
				// The guard clears half a second after the sale. delayCheckDouble below clears it
				// again 0.3 s later.
				checkDouble = false;
			}
			StartCoroutine(delayCheckDouble());
		}
	}

	/// <summary>
	/// Ketchup machine visit, skipped at the click if the machine is already producing. On arrival
	/// an error needs tool id 12 to clear. Otherwise a finished batch is harvested unless id 19 is
	/// held, and holding 19 at an unfinished machine starts it and empties the hand.
	/// </summary>
	IEnumerator delayCheckKatchupMachine(GameObject obj, GameObject _obj){
		// doingKatchup is read once before the walk, so a machine that starts producing during the
		// walk is still acted on.
		if(!obj.GetComponent<KatchupMachineManager>().doingKatchup){
			targetMove.transform.position = _obj.transform.position;
			yield return new WaitForSeconds(0.1f);
			float _distance = Vector3.Distance(this.gameObject.transform.position, _obj.transform.position);
			yield return new WaitForSeconds(_distance/1.65f);
			if(Mathf.Abs(targetMove.transform.position.x - _obj.transform.position.x) < 0.05f){
				// tac loi?
				if(obj.GetComponent<KatchupMachineManager>().errorMachine){
					// The error cue plays on every arrival at a jammed machine, with or without
					// the tool.
					soundController.Sound3(17);
					if(_idDoing == 12){
						obj.GetComponent<KatchupMachineManager>().errorMachine = false;
						obj.GetComponent<KatchupMachineManager>().timesHarvest = 0;
						obj.GetComponent<KatchupMachineManager>().noticeErorr.SetActive(false);
						listDoing[4].SetActive(false);
						for(int i = 0; i < 5; i++){
							listDoing[i].SetActive(false);
						}
						objAnimator.SetTrigger("Idle");
						_idDoing = 0;
						_doing = false;
						_working = false;
					}
				} else if(obj.GetComponent<KatchupMachineManager>().finishKatchup && _idDoing != 19){ // Thu hoach
					soundController.Sound3(13);
					// The batch is taken first. delayCheckDoing then targets the spot the farmer
					// already stands on, so the pickup of id 13 follows after its 0.1 s pause with
					// a zero-length wait.
					obj.GetComponent<KatchupMachineManager>().HarvestKatchup();
					StartCoroutine(delayCheckDoing(13, _obj));
				} else if(_idDoing == 19 && !obj.GetComponent<KatchupMachineManager>().finishKatchup){ // bat dau san xuat
					// Input 19 starts production only while no finished batch is waiting, and the
					// held item is used up.
					soundController.Sound3(16);
					obj.GetComponent<KatchupMachineManager>().StartMachine();
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
					_working = false;
				}
			}
		}
	}
	/// <summary>
	/// Same flow as the ketchup machine, with input 20 and product 14, except that the error cue
	/// plays on every arrival, jammed or not.
	/// </summary>
	IEnumerator delayCheckCheeseMachine(GameObject obj, GameObject _obj){
		if(!obj.GetComponent<CheeseMachineManager>().doingCheese){
			targetMove.transform.position = _obj.transform.position;
			yield return new WaitForSeconds(0.1f);
			float _distance = Vector3.Distance(this.gameObject.transform.position, _obj.transform.position);
			yield return new WaitForSeconds(_distance/1.65f);
			if(Mathf.Abs(targetMove.transform.position.x - _obj.transform.position.x) < 0.05f){
				soundController.Sound3(17);
				// tac loi?
				if(obj.GetComponent<CheeseMachineManager>().errorMachine){
					if(_idDoing == 12){
						obj.GetComponent<CheeseMachineManager>().errorMachine = false;
						obj.GetComponent<CheeseMachineManager>().timesHarvest = 0;
						obj.GetComponent<CheeseMachineManager>().noticeErorr.SetActive(false);
						for(int i = 0; i < 5; i++){
							listDoing[i].SetActive(false);
						}
						objAnimator.SetTrigger("Idle");
						_idDoing = 0;
						_doing = false;
						_working = false;
					}
				} else if(obj.GetComponent<CheeseMachineManager>().finishCheese && _idDoing != 20){ // Thu hoach
					soundController.Sound3(13);
					// Here the pickup walk starts before HarvestCheese. StartCoroutine runs
					// delayCheckDoing up to its first yield at once, so both happen in the same
					// frame.
					StartCoroutine(delayCheckDoing(14, _obj));
					obj.GetComponent<CheeseMachineManager>().HarvestCheese();
				} else if(_idDoing == 20 && !obj.GetComponent<CheeseMachineManager>().finishCheese){ // bat dau san xuat
					soundController.Sound3(16);
					obj.GetComponent<CheeseMachineManager>().StartMachine();
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
					_working = false;
				}
			}
		}
	}
	/// <summary>
	/// Same flow with input 29 and product 15; the error cue plays only at a jammed machine.
	/// </summary>
	IEnumerator delayCheckConfectioneryMachine(GameObject obj, GameObject _obj){
		if(!obj.GetComponent<ConfectioneryMachineManager>().doingConfectionery){
			targetMove.transform.position = _obj.transform.position;
			yield return new WaitForSeconds(0.1f);
			float _distance = Vector3.Distance(this.gameObject.transform.position, _obj.transform.position);
			yield return new WaitForSeconds(_distance/1.65f);
			if(Mathf.Abs(targetMove.transform.position.x - _obj.transform.position.x) < 0.05f){
				// tac loi?
				if(obj.GetComponent<ConfectioneryMachineManager>().errorMachine){
					soundController.Sound3(17);
					if(_idDoing == 12){
						obj.GetComponent<ConfectioneryMachineManager>().errorMachine = false;
						obj.GetComponent<ConfectioneryMachineManager>().timesHarvest = 0;
						obj.GetComponent<ConfectioneryMachineManager>().noticeErorr.SetActive(false);
						for(int i = 0; i < 5; i++){
							listDoing[i].SetActive(false);
						}
						objAnimator.SetTrigger("Idle");
						_idDoing = 0;
						_doing = false;
						_working = false;
					}
				} else if(obj.GetComponent<ConfectioneryMachineManager>().finishConfectionery && _idDoing != 29){ // Thu hoach
					soundController.Sound3(13);
					StartCoroutine(delayCheckDoing(15, _obj));
					obj.GetComponent<ConfectioneryMachineManager>().HarvestConfectionery();
				} else if(_idDoing == 29 && !obj.GetComponent<ConfectioneryMachineManager>().finishConfectionery){ // bat dau san xuat
					soundController.Sound3(16);
					obj.GetComponent<ConfectioneryMachineManager>().StartMachine();
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
					_working = false;
				}
			}
		}
	}
	/// <summary>
	/// Same flow with input 21 and product 16; like the cheese machine it plays the error cue on
	/// every arrival.
	/// </summary>
	IEnumerator delayCheckToaster(GameObject obj, GameObject _obj){
		if(!obj.GetComponent<ToasterManager>().doingBread){
			targetMove.transform.position = _obj.transform.position;
			yield return new WaitForSeconds(0.1f);
			float _distance = Vector3.Distance(this.gameObject.transform.position, _obj.transform.position);
			yield return new WaitForSeconds(_distance/1.65f);
			if(Mathf.Abs(targetMove.transform.position.x - _obj.transform.position.x) < 0.05f){
				soundController.Sound3(17);
				// tac loi?
				if(obj.GetComponent<ToasterManager>().errorMachine){
					if(_idDoing == 12){
						obj.GetComponent<ToasterManager>().errorMachine = false;
						obj.GetComponent<ToasterManager>().timesHarvest = 0;
						obj.GetComponent<ToasterManager>().noticeErorr.SetActive(false);
						for(int i = 0; i < 5; i++){
							listDoing[i].SetActive(false);
						}
						objAnimator.SetTrigger("Idle");
						_idDoing = 0;
						_doing = false;
						_working = false;
					}
				} else if(obj.GetComponent<ToasterManager>().finishBread && _idDoing != 21){ // Thu hoach
					soundController.Sound3(13);
					StartCoroutine(delayCheckDoing(16, _obj));
					obj.GetComponent<ToasterManager>().HarvestBread();
				} else if(_idDoing == 21 && !obj.GetComponent<ToasterManager>().finishBread){ // bat dau san xuat
					soundController.Sound3(16);
					obj.GetComponent<ToasterManager>().StartMachine();
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
					_working = false;
				}
			}
		}
	}
	/// <summary>
	/// Same flow with input 38 and product 54, which a weekday sale puts into stock slot 28.
	/// </summary>
	IEnumerator delayCheckCakeMachine(GameObject obj, GameObject _obj){
		if(!obj.GetComponent<CakeMachine>().doingCake){
			targetMove.transform.position = _obj.transform.position;
			yield return new WaitForSeconds(0.1f);
			float _distance = Vector3.Distance(this.gameObject.transform.position, _obj.transform.position);
			yield return new WaitForSeconds(_distance/1.65f);
			if(Mathf.Abs(targetMove.transform.position.x - _obj.transform.position.x) < 0.05f){
				// tac loi?
				if(obj.GetComponent<CakeMachine>().errorMachine){
					soundController.Sound3(17);
					if(_idDoing == 12){
						obj.GetComponent<CakeMachine>().errorMachine = false;
						obj.GetComponent<CakeMachine>().timesHarvest = 0;
						obj.GetComponent<CakeMachine>().noticeErorr.SetActive(false);
						for(int i = 0; i < 5; i++){
							listDoing[i].SetActive(false);
						}
						objAnimator.SetTrigger("Idle");
						_idDoing = 0;
						_doing = false;
						_working = false;
					}
				} else if(obj.GetComponent<CakeMachine>().finishCake && _idDoing != 38){ // Thu hoach
					soundController.Sound3(13);
					StartCoroutine(delayCheckDoing(54, _obj));
					obj.GetComponent<CakeMachine>().HarvestCake();
				} else if(_idDoing == 38 && !obj.GetComponent<CakeMachine>().finishCake){ // bat dau san xuat
					soundController.Sound3(16);
					obj.GetComponent<CakeMachine>().StartMachine();
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
					_working = false;
				}
			}
		}
	}
	/// <summary>
	/// Same flow with input 20 and product 55. Id 20 is also the cheese machine's input, so the
	/// same held item can start either machine.
	/// </summary>
	IEnumerator delayCheckPopcornMachine(GameObject obj, GameObject _obj){
		if(!obj.GetComponent<PopcornMachine>().doingPopcorn){
			targetMove.transform.position = _obj.transform.position;
			yield return new WaitForSeconds(0.1f);
			float _distance = Vector3.Distance(this.gameObject.transform.position, _obj.transform.position);
			yield return new WaitForSeconds(_distance/1.65f);
			if(Mathf.Abs(targetMove.transform.position.x - _obj.transform.position.x) < 0.05f){
				// tac loi?
				if(obj.GetComponent<PopcornMachine>().errorMachine){
					soundController.Sound3(17);
					if(_idDoing == 12){
						obj.GetComponent<PopcornMachine>().errorMachine = false;
						obj.GetComponent<PopcornMachine>().timesHarvest = 0;
						obj.GetComponent<PopcornMachine>().noticeErorr.SetActive(false);
						for(int i = 0; i < 5; i++){
							listDoing[i].SetActive(false);
						}
						objAnimator.SetTrigger("Idle");
						_idDoing = 0;
						_doing = false;
						_working = false;
					}
				} else if(obj.GetComponent<PopcornMachine>().finishPopcorn && _idDoing != 20){ // Thu hoach
					soundController.Sound3(13);
					StartCoroutine(delayCheckDoing(55, _obj));
					obj.GetComponent<PopcornMachine>().HarvestPopcorn();
				} else if(_idDoing == 20 && !obj.GetComponent<PopcornMachine>().finishPopcorn){ // bat dau san xuat
					soundController.Sound3(16);
					obj.GetComponent<PopcornMachine>().StartMachine();
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
					_working = false;
				}
			}
		}
	}
	/// <summary>
	/// The water machine makes three sodas from ingredients 31, 38 and 43, which select slots 0, 1
	/// and 2. When several are finished, only the first in this order is collected per visit, and
	/// none while one of the ingredients is held.
	/// </summary>
	IEnumerator delayCheckWaterMachine(GameObject obj, GameObject _obj){
		targetMove.transform.position = _obj.transform.position;
		yield return new WaitForSeconds(0.1f);
		float _distance = Vector3.Distance(this.gameObject.transform.position, _obj.transform.position);
		yield return new WaitForSeconds(_distance/1.65f);
		// doingSoda is tested here, on arrival, rather than before the walk, so a busy machine
		// still draws the farmer over.
		if(Mathf.Abs(targetMove.transform.position.x - _obj.transform.position.x) < 0.05f && !obj.GetComponent<WaterMachine>().doingSoda){
			// tac loi?
			if(obj.GetComponent<WaterMachine>().errorMachine){
				soundController.Sound3(17);
				if(_idDoing == 12){
					obj.GetComponent<WaterMachine>().errorMachine = false;
					obj.GetComponent<WaterMachine>().timesHarvest = 0;
					obj.GetComponent<WaterMachine>().noticeErorr.SetActive(false);
					for(int i = 0; i < 5; i++){
						listDoing[i].SetActive(false);
					}
					objAnimator.SetTrigger("Idle");
					_idDoing = 0;
					_doing = false;
					_working = false;
				}
			} else {
				// Thu hoach grape
				if(obj.GetComponent<WaterMachine>().finishGrapeSoda && _idDoing != 31 && _idDoing != 38 && _idDoing != 43){
					soundController.Sound3(13);
					// Grape becomes id 56, pepper 57 and watermelon 58, which a weekday sale puts
					// into slots 30, 31 and 32.
					StartCoroutine(delayCheckDoing(56, _obj));
					obj.GetComponent<WaterMachine>().HarvestSoda(0);
				} else if(obj.GetComponent<WaterMachine>().finishPepperSoda && _idDoing != 31 && _idDoing != 38 && _idDoing != 43){ // Thu hoach pepper
					soundController.Sound3(13);
					StartCoroutine(delayCheckDoing(57, _obj));
					obj.GetComponent<WaterMachine>().HarvestSoda(1);
				} else if(obj.GetComponent<WaterMachine>().finishWatermelonSoda && _idDoing != 31 && _idDoing != 38 && _idDoing != 43){ // Thu hoach watermelon
					soundController.Sound3(13);
					StartCoroutine(delayCheckDoing(58, _obj));
					obj.GetComponent<WaterMachine>().HarvestSoda(2);
				} else {
					// bat dau san xuat
					soundController.Sound3(16);
					switch(_idDoing){
						// Each input starts its own slot only while that slot has no finished soda
						// waiting.
						case 31:
						if(!obj.GetComponent<WaterMachine>().finishGrapeSoda){
							obj.GetComponent<WaterMachine>().StartMachine(0);
							for(int i = 0; i < 5; i++){
								listDoing[i].SetActive(false);
							}
							objAnimator.SetTrigger("Idle");
							_idDoing = 0;
							_doing = false;
							_working = false;
						}
						break;
						case 38:
						if(!obj.GetComponent<WaterMachine>().finishPepperSoda){
							obj.GetComponent<WaterMachine>().StartMachine(1);
							for(int i = 0; i < 5; i++){
								listDoing[i].SetActive(false);
							}
							objAnimator.SetTrigger("Idle");
							_idDoing = 0;
							_doing = false;
							_working = false;
						}
						break;
						case 43:
						if(!obj.GetComponent<WaterMachine>().finishWatermelonSoda){
							obj.GetComponent<WaterMachine>().StartMachine(2);
							for(int i = 0; i < 5; i++){
								listDoing[i].SetActive(false);
							}
							objAnimator.SetTrigger("Idle");
							_idDoing = 0;
							_doing = false;
							_working = false;
						}
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Pen visit, skipped on arrival while the pen is busy. A finished pen is collected into id 6
	/// unless the pen's input 18 is held. Holding 18 at an unfinished pen starts it with
	/// StartCattle and empties the hand.
	/// </summary>
	IEnumerator delayCheckCowshed(GameObject obj, GameObject _obj){
		targetMove.transform.position = _obj.transform.position;
		yield return new WaitForSeconds(0.1f);
		float _distance = Vector3.Distance(this.gameObject.transform.position, _obj.transform.position);
		yield return new WaitForSeconds(_distance/1.65f);
		if(Mathf.Abs(targetMove.transform.position.x - _obj.transform.position.x) < 0.05f && !obj.GetComponent<CowshedManager>().doingCow){ 
			if(obj.GetComponent<CowshedManager>().finishCow && _idDoing != 18){
				soundController.Sound3(13);
				obj.GetComponent<CowshedManager>().HarvestMilk();
				// The harvest is taken first, then the pickup follows as a zero-distance
				// delayCheckDoing to the same spot.
				StartCoroutine(delayCheckDoing(6, _obj));
			} else if(_idDoing == 18 && !obj.GetComponent<CowshedManager>().finishCow){
				obj.GetComponent<CowshedManager>().StartCattle();
				for(int i = 0; i < 5; i++){
					listDoing[i].SetActive(false);
				}
				objAnimator.SetTrigger("Idle");
				_idDoing = 0;
				_doing = false;
				_working = false;
			}
		}
	}
	/// <summary>
	/// Same flow as the cowshed, with input 21 and product id 9.
	/// </summary>
	IEnumerator delayCheckOstrichCage(GameObject obj, GameObject _obj){
		targetMove.transform.position = _obj.transform.position;
		yield return new WaitForSeconds(0.1f);
		float _distance = Vector3.Distance(this.gameObject.transform.position, _obj.transform.position);
		yield return new WaitForSeconds(_distance/1.65f);
		if(Mathf.Abs(targetMove.transform.position.x - _obj.transform.position.x) < 0.05f && !obj.GetComponent<OstrichCageManager>().doingOstrich){ 
			if(obj.GetComponent<OstrichCageManager>().finishOstrich && _idDoing != 21){
				soundController.Sound3(13);
				obj.GetComponent<OstrichCageManager>().HarvestEgg();
				StartCoroutine(delayCheckDoing(9, _obj));
			} else if(_idDoing == 21 && !obj.GetComponent<OstrichCageManager>().finishOstrich){
				obj.GetComponent<OstrichCageManager>().StartCattle();
				for(int i = 0; i < 5; i++){
					listDoing[i].SetActive(false);
				}
				objAnimator.SetTrigger("Idle");
				_idDoing = 0;
				_doing = false;
				_working = false;
			}
		}
	}
	/// <summary>
	/// Same flow as the cowshed, with input 22 and product id 8.
	/// </summary>
	IEnumerator delayCheckSheepcote(GameObject obj, GameObject _obj){
		targetMove.transform.position = _obj.transform.position;
		yield return new WaitForSeconds(0.1f);
		float _distance = Vector3.Distance(this.gameObject.transform.position, _obj.transform.position);
		yield return new WaitForSeconds(_distance/1.65f);
		if(Mathf.Abs(targetMove.transform.position.x - _obj.transform.position.x) < 0.05f && !obj.GetComponent<SheepcoteManager>().doingSheep){ 
			if(obj.GetComponent<SheepcoteManager>().finishSheep && _idDoing != 22){
				soundController.Sound3(13);
				obj.GetComponent<SheepcoteManager>().HarvestWool();
				StartCoroutine(delayCheckDoing(8, _obj));
			} else if(_idDoing == 22 && !obj.GetComponent<SheepcoteManager>().finishSheep){
				obj.GetComponent<SheepcoteManager>().StartCattle();
				for(int i = 0; i < 5; i++){
					listDoing[i].SetActive(false);
				}
				objAnimator.SetTrigger("Idle");
				_idDoing = 0;
				_doing = false;
				_working = false;
			}
		}
	}

	/// <summary>
	/// Each call hides the object one second after its own start, independent of any other call on
	/// the same object.
	/// </summary>
	IEnumerator delayEffectStore(GameObject obj){
		obj.SetActive(true);
		yield return new WaitForSeconds(1f);
		obj.SetActive(false);
	}
	/// <summary>
	/// Redraws the held item. It first switches off the first active slot it finds; then, if
	/// something is held, it switches on the slot chosen by _idMove. Codes 0 and 5 use slot 4 and
	/// code 4 uses slot 0, both with listSpriteAhead. Codes 1 and 6 use slot 1 and codes 3 and 7
	/// slot 3, with listSprite34; codes 2 and 8 use slot 2 with listSprite12.
	/// </summary>
	public void AnimDoingController(){
		for(int i = 0; i < listDoing.Length; i++){
			if(listDoing[i].activeSelf){
				listDoing[i].SetActive(false);
				// Only one slot is switched off, so this relies on at most one slot being active
				// when it is called.
				break;
			}
		}
		// With nothing held no slot is drawn, which also keeps the index _idDoing - 1 from
		// reaching -1.
		if(_idDoing > 0){
			switch(_idMove){
				case 0:
				listDoing[4].SetActive(true);
				listDoing[4].GetComponent<SpriteRenderer>().sprite = listSpriteAhead[_idDoing-1];
				break;
				case 1:
				listDoing[1].SetActive(true);
				listDoing[1].GetComponent<SpriteRenderer>().sprite = listSprite34[_idDoing-1];
				break;
				case 2:
				listDoing[2].SetActive(true);
				listDoing[2].GetComponent<SpriteRenderer>().sprite = listSprite12[_idDoing-1];
				break;
				case 3:
				listDoing[3].SetActive(true);
				listDoing[3].GetComponent<SpriteRenderer>().sprite = listSprite34[_idDoing-1];
				break;
				case 4:
				listDoing[0].SetActive(true);
				listDoing[0].GetComponent<SpriteRenderer>().sprite = listSpriteAhead[_idDoing-1];
				break;
				case 5:
				listDoing[4].SetActive(true);
				listDoing[4].GetComponent<SpriteRenderer>().sprite = listSpriteAhead[_idDoing-1];
				break;
				case 6:
				listDoing[1].SetActive(true);
				listDoing[1].GetComponent<SpriteRenderer>().sprite = listSprite34[_idDoing-1];
				break;
				case 7:
				listDoing[3].SetActive(true);
				listDoing[3].GetComponent<SpriteRenderer>().sprite = listSprite34[_idDoing-1];
				break;
				case 8:
				listDoing[2].SetActive(true);
				listDoing[2].GetComponent<SpriteRenderer>().sprite = listSprite12[_idDoing-1];
				break;
			}
		}
	}
	/// <summary>
	/// Chooses a facing code from dx and dy, the offset to the target, with _radius as the band
	/// width. Triggers and rotation change only when the code changes. For example, with the farmer
	/// at (0,0) and the target at (2,0.3), dx exceeds 0.5 and dy lies in the middle band, so the
	/// code is 8, the sprite is mirrored and Move12 or Lift12 fires. A y rotation of 180 mirrors
	/// codes 1, 7 and 8.
	/// </summary>
	public void AnimMoveController(GameObject _targetMove, float _radius){
		float dx = _targetMove.transform.position.x - this.gameObject.transform.position.x;
		float dy = _targetMove.transform.position.y - this.gameObject.transform.position.y;
		// The walk ends exactly on the target, so this branch is reached once per arrival and
		// resets the code to 0.
		if(_targetMove.transform.position == this.gameObject.transform.position){
			if(_idMove != 0){
				_idMove = 0;
				this.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
				// While holding, the lift-idle pose is set unless a timed action is running, whose
				// own trigger is then kept. The item is redrawn either way.
				if(_doing){ // ko lam gi
					if(!_working){
						objAnimator.SetTrigger("Idlelift");
					}
					AnimDoingController();
				} else if(_idDoing == 0){ // cam toolbox
					objAnimator.SetTrigger("Idle");
				} else { // cam toolbox co _idown
					// An id with _doing false, as after clearing a plot with id 23, still gets the
					// lift pose and the item drawn.
					objAnimator.SetTrigger("Idlelift");
					AnimDoingController();
				}
			}
		} else if(dx <= -_radius){ // duoi bien sang phai
			// Target at least _radius to the left. dy chooses code 1 above the band, 2 within it
			// on either side of the axis, or 3 below it.
			if(dy >= _radius){ // phai tren
				if(_idMove != 1){
					_idMove = 1;
					// The 180 rotation mirrors the sprite; among the left-side codes only code 1
					// is mirrored.
					this.gameObject.transform.localEulerAngles = new Vector3(0, 180, 0);
					if(_doing){
						objAnimator.SetTrigger("Lift34s");
						AnimDoingController();
					} else {
						objAnimator.SetTrigger("Move34s");
					}
				}
			} 
			if(dy < _radius && dy >= 0){ // phai (gan truc X)
				if(_idMove != 2){
					_idMove = 2;
					this.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
					if(_doing){
						objAnimator.SetTrigger("Lift12");
						AnimDoingController();
					} else {
						objAnimator.SetTrigger("Move12");
					}
				}
			} 
			if(dy >= -_radius && dy < 0){ // phai (gan truc X)
				if(_idMove != 2){
					_idMove = 2;
					this.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
					if(_doing){
						objAnimator.SetTrigger("Lift12");
						AnimDoingController();
					} else {
						objAnimator.SetTrigger("Move12");
					}
				}
			} 
			if(dy < -_radius){ // phai duoi
				if(_idMove != 3){
					_idMove = 3;
					this.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
					if(_doing){
						objAnimator.SetTrigger("Lift34t");
						AnimDoingController();
					} else {
						objAnimator.SetTrigger("Move34t");
					}
				}
			}
		} else if(dx > -_radius && dx <= 0){ // dung sang phai
			// Target less than _radius to the left or straight above or below. dy of 0 or more
			// gives code 4, a small negative dy gives 3, and a large negative dy gives 5.
			if(dy >= _radius){ // tren
				if(_idMove != 4){
					_idMove = 4;
					this.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
					if(_doing){
						objAnimator.SetTrigger("Liftbehind");
						AnimDoingController();
					} else {
						objAnimator.SetTrigger("Movebehind");
					}
				}
			} 
			if(dy < _radius && dy >= 0){ // tren (gan truc Y)
				if(_idMove != 4){
					_idMove = 4;
					this.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
					if(_doing){
						objAnimator.SetTrigger("Liftbehind");
						AnimDoingController();
					} else {
						objAnimator.SetTrigger("Movebehind");
					}
				}
			} 
			if(dy >= -_radius && dy < 0){ // duoi (gan truc Y)
				if(_idMove != 3){
					_idMove = 3;
					this.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
					if(_doing){
						objAnimator.SetTrigger("Lift34t");
						AnimDoingController();
					} else {
						objAnimator.SetTrigger("Move34t");
					}
				}
			} 
			if(dy < -_radius){ // duoi
				if(_idMove != 5){
					_idMove = 5;
					this.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
					if(_doing){
						objAnimator.SetTrigger("Liftahead");
						AnimDoingController();
					} else {
						objAnimator.SetTrigger("Moveahead");
					}
				}
			}
		} else if(dx > 0 && dx <= _radius){ // xem sang phai
			// Target up to _radius to the right. Large positive dy gives 4, small positive or zero
			// dy gives 6, small negative dy gives mirrored 7, and large negative dy gives 5.
			if(dy >= _radius){ // tren
				if(_idMove != 4){
					_idMove = 4;
					this.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
					if(_doing){
						objAnimator.SetTrigger("Liftbehind");
						AnimDoingController();
					} else {
						objAnimator.SetTrigger("Movebehind");
					}
				}
			} 
			if(dy < _radius && dy >= 0){ // tren (gan truc Y)
				if(_idMove != 6){
					_idMove = 6;
					this.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
					if(_doing){
						objAnimator.SetTrigger("Lift34s");
						AnimDoingController();
					} else {
						objAnimator.SetTrigger("Move34s");
					}
				}
			} 
			if(dy >= -_radius && dy < 0){ // duoi (gan truc Y)
				if(_idMove != 7){
					_idMove = 7;
					this.gameObject.transform.localEulerAngles = new Vector3(0, 180, 0);
					if(_doing){
						objAnimator.SetTrigger("Lift34t");
						AnimDoingController();
					} else {
						objAnimator.SetTrigger("Move34t");
					}
				}
			} 
			if(dy < -_radius){ // duoi
				if(_idMove != 5){
					_idMove = 5;
					this.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
					if(_doing){
						objAnimator.SetTrigger("Liftahead");
						AnimDoingController();
					} else {
						objAnimator.SetTrigger("Moveahead");
					}
				}
			}
		} else if(dx > _radius){ // dai ben trai
			// Target more than _radius to the right. The codes are 6 above the band, mirrored 8
			// within it and mirrored 7 below it.
			if(dy >= _radius){ // tren
				if(_idMove != 6){
					_idMove = 6;
					this.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
					if(_doing){
						objAnimator.SetTrigger("Lift34s");
						AnimDoingController();
					} else {
						objAnimator.SetTrigger("Move34s");
					}
				}
			} 
			if(dy < _radius && dy >= 0){ // tren (gan truc Y)
				if(_idMove != 8){
					_idMove = 8;
					this.gameObject.transform.localEulerAngles = new Vector3(0, 180, 0);
					if(_doing){
						objAnimator.SetTrigger("Lift12");
						AnimDoingController();
					} else {
						objAnimator.SetTrigger("Move12");
					}
				}
			} 
			if(dy >= -_radius && dy < 0){ // duoi (gan truc Y)
				if(_idMove != 8){
					_idMove = 8;
					this.gameObject.transform.localEulerAngles = new Vector3(0, 180, 0);
					if(_doing){
						objAnimator.SetTrigger("Lift12");
						AnimDoingController();
					} else {
						objAnimator.SetTrigger("Move12");
					}
				}
			} 
			if(dy < -_radius){ // duoi
				if(_idMove != 7){
					_idMove = 7;
					this.gameObject.transform.localEulerAngles = new Vector3(0, 180, 0);
					if(_doing){
						objAnimator.SetTrigger("Lift34t");
						AnimDoingController();
					} else {
						objAnimator.SetTrigger("Move34t");
					}
				}
			}
		}
	}
}
