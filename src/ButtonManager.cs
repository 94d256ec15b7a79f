/*
 * Turns the shovel button into a toggle on the shared FarmerController. One press sets the
 * farmer's action id to 23 and shows the button's first child as a highlight; the next press sets
 * the id to 0 and hides it. Update clears the highlight whenever the farmer is idle and the id has
 * left 23 and the 18 to 22 range. Both controllers come from singletons fetched in Start, so they
 * are unset until Start has run.
 */
using UnityEngine;

public class ButtonManager : MonoBehaviour {
    FarmerController farmController;
    SoundController soundController;

    public GameObject btnShovel;
    public GameObject effClickBtn;
    /// <summary>
    /// Tracks whether the highlight child is shown, and BtnShovel uses it to choose between
    /// switching the shovel on or off.
    /// </summary>
    bool checkShovel;

    // Use this for initialization
    void Start () {
        soundController = Singleton<SoundController>.Instance;
        farmController = Singleton<FarmerController>.Instance;
    }
	
	// Update is called once per frame
	void Update () {
        // Checked every frame. For example, with _idDoing 5 and _working false the highlight and
        // flag are cleared, while with 23 or 20 they are kept.
        if (farmController._idDoing != 23 && farmController._working == false && farmController._idDoing != 18
            && farmController._idDoing != 19 && farmController._idDoing != 20 && farmController._idDoing != 21
            && farmController._idDoing != 22) {
            btnShovel.transform.GetChild(0).gameObject.SetActive(false);
            checkShovel = false;
        }
    }

    public void BtnShovel() {
        Instantiate(effClickBtn, btnShovel.transform.position, Quaternion.identity);
        if (checkShovel == true) {
            // Switching off is skipped while the farmer is working or the id is 18 to 22, so the
            // highlight stays on in those cases.
            if (farmController._working == false && farmController._idDoing != 18
            && farmController._idDoing != 19 && farmController._idDoing != 20 && farmController._idDoing != 21
            && farmController._idDoing != 22) {
                soundController.Sound2(1);
                farmController._idDoing = 0;
                farmController._doing = false;
                farmController.AnimDoingController();
                btnShovel.transform.GetChild(0).gameObject.SetActive(false);
                checkShovel = false;
            }
        } else {
            // Switching on is refused while the farmer is working or the id is any value in this
            // list, and the press then only spawns the click effect.
            if (farmController._working == false && farmController._idDoing != 6 
                && farmController._idDoing != 7 && farmController._idDoing != 8 && farmController._idDoing != 9
                && farmController._idDoing != 13 && farmController._idDoing != 14
                && farmController._idDoing != 15 && farmController._idDoing != 16
                && farmController._idDoing != 18 && farmController._idDoing != 19 && farmController._idDoing != 20 
                && farmController._idDoing != 21 && farmController._idDoing != 22
                && farmController._idDoing != 29 && farmController._idDoing != 30 && farmController._idDoing != 31 
                && farmController._idDoing != 32 && farmController._idDoing != 33 && farmController._idDoing != 34 
                && farmController._idDoing != 35 && farmController._idDoing != 36 && farmController._idDoing != 37 
                && farmController._idDoing != 38 && farmController._idDoing != 39 && farmController._idDoing != 40 
                && farmController._idDoing != 41 && farmController._idDoing != 42 && farmController._idDoing != 43
                && farmController._idDoing != 54 && farmController._idDoing != 55
                && farmController._idDoing != 56 && farmController._idDoing != 57 && farmController._idDoing != 58) {
                soundController.Sound2(1);
                // This id of 23 is the value Update checks to keep the highlight on across frames.
                farmController._idDoing = 23;
                farmController._doing = false;
                farmController.AnimDoingController();
                farmController.AnimMoveController(farmController.targetMove, 0.5f);
                btnShovel.transform.GetChild(0).gameObject.SetActive(true);
                checkShovel = true;
            } 
        }
    }
}
