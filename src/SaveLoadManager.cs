/*
 * Saves the farm to PlayerPrefs and restores it when the scene starts. Save writes each group
 * parent (house, land, machine, cattle, seedbag) as indexed keys holding every child's prefab id
 * and local position plus a child count, and also stores coins, day and week, shop item visibility
 * and four farmer upgrade flags. Loading matches saved entries to scene children by index and
 * instantiates NewObj prefabs for entries beyond them. Booleans are stored as 1 and 2, so 0, the
 * PlayerPrefs default for a missing key, means never saved.
 */
using UnityEngine;

public class SaveLoadManager : Singleton<SaveLoadManager> {
    TimeWeekManager timeWeekManager;
    StoreManager storeManager;
    FarmerController farmerController;

    public GameObject house;
    public GameObject land;
    public GameObject machine;
    public GameObject cattle;
    public GameObject seedbag;
    public GameObject windmill;
    /// <summary>
    /// Prefabs looked up by a saved IdObj value. All five group loaders index this one array, so
    /// ids from every group share the same numbering.
    /// </summary>
    public GameObject[] NewObj;
    /// <summary>
    /// States are saved and loaded by array position, and listItemShopShadow works the same way
    /// under its own keys. If either array is reordered in the inspector, the saved states land on
    /// different items.
    /// </summary>
    public GameObject[] listItemShop;
    public GameObject[] listItemShopShadow;
	// Use this for initialization
	void Start () {
        // These singletons must be fetched before any loader runs, because the loaders write
        // straight into their fields.
        storeManager = Singleton<StoreManager>.Instance;
        timeWeekManager = Singleton<TimeWeekManager>.Instance;
        farmerController = Singleton<FarmerController>.Instance;
        LoadTime();
        LoadHouse();
        LoadLand();
        LoadCattle();
        LoadMachine();
        LoadSeedBag();
        LoadStore();
        LoadShop();
        LoadFarmerUpdate();
    }
    #region Save
    /// <summary>
    /// Only sets PlayerPrefs keys; nothing here calls PlayerPrefs.Save to flush them.
    /// </summary>
    public void Save() {
        SaveHouse();
        SaveLand();
        SaveCattle();
        SaveMachine();
        SaveSeedBag();
        SaveStore();
        SaveTime();
        SaveShop();
        SaveFarmerUpdate();
    }
    public void SaveHouse() {
        // Keys combine the group name, child index and field. For example, the third child writes
        // house2id, house2posX, house2posY and house2posZ. Keys left from an earlier save with a
        // higher index stay stored, but the count written below limits what loading reads.
        for (int i = 0; i < house.transform.childCount; i++) {
            GameObject temp = house.transform.GetChild(i).gameObject;
            PlayerPrefs.SetInt("house" + i + "id", temp.GetComponent<IdObj>().idObj);
            PlayerPrefs.SetFloat("house" + i + "posX", temp.transform.localPosition.x);
            PlayerPrefs.SetFloat("house" + i + "posY", temp.transform.localPosition.y);
            PlayerPrefs.SetFloat("house" + i + "posZ", temp.transform.localPosition.z);
        }
        PlayerPrefs.SetInt("housechildCount", house.transform.childCount);

        // The windmill is saved with every house save, but LoadHouse restores it only when
        // housechildCount is above 0.
        PlayerPrefs.SetFloat("windmillposX", windmill.transform.localPosition.x);
        PlayerPrefs.SetFloat("windmillposY", windmill.transform.localPosition.y);
        PlayerPrefs.SetFloat("windmillposZ", windmill.transform.localPosition.z);
    }

    public void SaveLand() {
        for (int i = 0; i < land.transform.childCount; i++) {
            GameObject temp = land.transform.GetChild(i).gameObject;
            PlayerPrefs.SetInt("land" + i + "id", temp.GetComponent<IdObj>().idObj);
            PlayerPrefs.SetFloat("land" + i + "posX", temp.transform.localPosition.x);
            PlayerPrefs.SetFloat("land" + i + "posY", temp.transform.localPosition.y);
            PlayerPrefs.SetFloat("land" + i + "posZ", temp.transform.localPosition.z);
            // Reads growth state from each child's LandManager, so every land child needs one as
            // well as an IdObj.
            PlayerPrefs.SetInt("land" + i + "idPlantGrowing", temp.GetComponent<LandManager>().idPlantGrowing);
            // Stored as 1 for true and 2 for false.
            PlayerPrefs.SetInt("land" + i + "cropping", temp.GetComponent<LandManager>().cropping == true ? 1 : 2);
        }
        PlayerPrefs.SetInt("landchildCount", land.transform.childCount);
    }

    public void SaveMachine() {
        for (int i = 0; i < machine.transform.childCount; i++) {
            GameObject temp = machine.transform.GetChild(i).gameObject;
            PlayerPrefs.SetInt("machine" + i + "id", temp.GetComponent<IdObj>().idObj);
            PlayerPrefs.SetFloat("machine" + i + "posX", temp.transform.localPosition.x);
            PlayerPrefs.SetFloat("machine" + i + "posY", temp.transform.localPosition.y);
            PlayerPrefs.SetFloat("machine" + i + "posZ", temp.transform.localPosition.z);
        }
        PlayerPrefs.SetInt("machinechildCount", machine.transform.childCount);
    }

    public void SaveCattle() {
        for (int i = 0; i < cattle.transform.childCount; i++) {
            GameObject temp = cattle.transform.GetChild(i).gameObject;
            PlayerPrefs.SetInt("cattle" + i + "id", temp.GetComponent<IdObj>().idObj);
            PlayerPrefs.SetFloat("cattle" + i + "posX", temp.transform.localPosition.x);
            PlayerPrefs.SetFloat("cattle" + i + "posY", temp.transform.localPosition.y);
            PlayerPrefs.SetFloat("cattle" + i + "posZ", temp.transform.localPosition.z);
        }
        PlayerPrefs.SetInt("cattlechildCount", cattle.transform.childCount);
    }

    public void SaveSeedBag() {
        for (int i = 0; i < seedbag.transform.childCount; i++) {
            GameObject temp = seedbag.transform.GetChild(i).gameObject;
            PlayerPrefs.SetInt("seedbag" + i + "id", temp.GetComponent<IdObj>().idObj);
            PlayerPrefs.SetFloat("seedbag" + i + "posX", temp.transform.localPosition.x);
            PlayerPrefs.SetFloat("seedbag" + i + "posY", temp.transform.localPosition.y);
            PlayerPrefs.SetFloat("seedbag" + i + "posZ", temp.transform.localPosition.z);
        }
        PlayerPrefs.SetInt("seedbagchildCount", seedbag.transform.childCount);
    }

    public void SaveStore() {
        PlayerPrefs.SetInt("storenumberCoin", storeManager.numberCoin);
    }

    public void SaveTime() {
        PlayerPrefs.SetInt("timeweekmanagerday", timeWeekManager.day);
        PlayerPrefs.SetInt("timeweekmanagerweek", timeWeekManager.week);
    }

    public void SaveShop() {
        // Active items are stored as 1 and inactive ones as 2.
        for (int i = 0; i < listItemShop.Length; ++i) {
            if (listItemShop[i].activeSelf == true) {
                PlayerPrefs.SetInt("Shop" + i + "enable", 1);
            } else {
                PlayerPrefs.SetInt("Shop" + i + "enable", 2);
            }
        }

        for (int j = 0; j < listItemShopShadow.Length; ++j) {
            if (listItemShopShadow[j].activeSelf == true) {
                // The "ShopShadown" key spelling must match the one LoadShop reads.
                PlayerPrefs.SetInt("ShopShadown" + j + "enable", 1);
            } else {
                PlayerPrefs.SetInt("ShopShadown" + j + "enable", 2);
            }
        }
    }

    public void SaveFarmerUpdate() {
        // Each upgrade flag uses the same 1/2 encoding, and LoadFarmerUpdate treats only 1 as
        // true.
        if (farmerController.updateCan == true) {
            PlayerPrefs.SetInt("farmerupdateCan", 1);
        } else {
            PlayerPrefs.SetInt("farmerupdateCan", 2);
        }
        if (farmerController.updatePesticides == true) {
            PlayerPrefs.SetInt("farmerupdatePesticides", 1);
        } else {
            PlayerPrefs.SetInt("farmerupdatePesticides", 2);
        }
        if (farmerController.updateTimeMachine == true) {
            PlayerPrefs.SetInt("farmerupdateTimeMachine", 1);
        } else {
            PlayerPrefs.SetInt("farmerupdateTimeMachine", 2);
        }
        if (farmerController.updateSeedBag == true) {
            PlayerPrefs.SetInt("farmerupdateSeedBag", 1);
        } else {
            PlayerPrefs.SetInt("farmerupdateSeedBag", 2);
        }
    }
    #endregion

    #region Load
    public void LoadHouse() {
        // Defaults to 0 when no save exists, so nothing is moved or spawned and the scene keeps
        // its authored layout.
        int childCount = PlayerPrefs.GetInt("housechildCount", 0);
        for (int i = 0; i < childCount; i++) {
            float x = PlayerPrefs.GetFloat("house" + i + "posX");
            float y = PlayerPrefs.GetFloat("house" + i + "posY");
            // Saved entry i goes to scene child i, which assumes the children keep their order
            // between runs. For example, with 3 scene houses and a saved count of 5, children 0 to
            // 2 are moved and entries 3 and 4 are instantiated. Scene children beyond the saved
            // count keep their scene positions.
            if (i < house.transform.childCount) {
                // A Vector2 converts to a Vector3 with z of 0, so existing children get z 0 rather
                // than the saved posZ.
                house.transform.GetChild(i).transform.localPosition = new Vector2(x, y);
            } else {
                int idObj = PlayerPrefs.GetInt("house" + i + "id");
                float posZ = PlayerPrefs.GetFloat("house" + i + "posZ");
                // The saved id indexes NewObj directly, so idObj values must stay valid indices
                // into that array. The saved localPosition is set again after parenting.
                GameObject spawned = Instantiate(NewObj[idObj], new Vector3(x, y, posZ), Quaternion.identity);
                spawned.transform.SetParent(house.transform);
                spawned.transform.localPosition = new Vector3(x, y, posZ);
            }
        }
        // Only runs once at least one house entry has been saved, so on a first run the windmill
        // stays where the scene put it.
        if (childCount > 0) {
            float posX = PlayerPrefs.GetFloat("windmillposX");
            float posY = PlayerPrefs.GetFloat("windmillposY");
            float posZ = PlayerPrefs.GetFloat("windmillposZ");
            windmill.transform.localPosition = new Vector3(posX, posY, posZ);
        }
    }

    public void LoadLand() {
        int childCount = PlayerPrefs.GetInt("landchildCount", 0);
        for (int i = 0; i < childCount; i++) {
            float x = PlayerPrefs.GetFloat("land" + i + "posX");
            float y = PlayerPrefs.GetFloat("land" + i + "posY");
            if (i < land.transform.childCount) {
                land.transform.GetChild(i).transform.localPosition = new Vector2(x, y);
            } else {
                int idObj = PlayerPrefs.GetInt("land" + i + "id");
                float posZ = PlayerPrefs.GetFloat("land" + i + "posZ");
                GameObject spawned = Instantiate(NewObj[idObj], new Vector3(x, y, posZ), Quaternion.identity);
                spawned.transform.SetParent(land.transform);
                // Entries below the scene's count were handled above and SetParent appends at the
                // end, so the object spawned for entry i is child i here.
                land.transform.GetChild(i).transform.localPosition = new Vector2(x, y);
            }
            // Applies to both existing and spawned children. A missing key gives 0.
            int idPlantGrowing = PlayerPrefs.GetInt("land" + i + "idPlantGrowing");
            land.transform.GetChild(i).GetComponent<LandManager>().idPlantGrowing = idPlantGrowing;

            // Compared with 1 and 2; a missing key gives 0 and keeps the scene's cropping value.
            int cropping = PlayerPrefs.GetInt("land" + i + "cropping");
            if (cropping == 1) {
                land.transform.GetChild(i).GetComponent<LandManager>().cropping = true;
            } else if (cropping == 2) {
                land.transform.GetChild(i).GetComponent<LandManager>().cropping = false;
            }
        }
    }

    public void LoadMachine() {
        // Uses the same index matching as LoadHouse but restores only positions, with no extra
        // per-object state and no windmill step.
        int childCount = PlayerPrefs.GetInt("machinechildCount", 0);
        for (int i = 0; i < childCount; i++) {
            float x = PlayerPrefs.GetFloat("machine" + i + "posX");
            float y = PlayerPrefs.GetFloat("machine" + i + "posY");
            if (i < machine.transform.childCount) {
                machine.transform.GetChild(i).transform.localPosition = new Vector2(x, y);
            } else {
                int idObj = PlayerPrefs.GetInt("machine" + i + "id");
                float posZ = PlayerPrefs.GetFloat("machine" + i + "posZ");
                GameObject spawned = Instantiate(NewObj[idObj], new Vector3(x, y, posZ), Quaternion.identity);
                spawned.transform.SetParent(machine.transform);
                spawned.transform.localPosition = new Vector3(x, y, posZ);
            }
        }
    }

    public void LoadCattle() {
        int childCount = PlayerPrefs.GetInt("cattlechildCount", 0);
        for (int i = 0; i < childCount; i++) {
            float x = PlayerPrefs.GetFloat("cattle" + i + "posX");
            float y = PlayerPrefs.GetFloat("cattle" + i + "posY");
            if (i < cattle.transform.childCount) {
                cattle.transform.GetChild(i).transform.localPosition = new Vector2(x, y);
            } else {
                int idObj = PlayerPrefs.GetInt("cattle" + i + "id");
                float posZ = PlayerPrefs.GetFloat("cattle" + i + "posZ");
                GameObject spawned = Instantiate(NewObj[idObj], new Vector3(x, y, posZ), Quaternion.identity);
                spawned.transform.SetParent(cattle.transform);
                spawned.transform.localPosition = new Vector3(x, y, posZ);
            }
        }
    }

    public void LoadSeedBag() {
        int childCount = PlayerPrefs.GetInt("seedbagchildCount", 0);
        for (int i = 0; i < childCount; i++) {
            float x = PlayerPrefs.GetFloat("seedbag" + i + "posX");
            float y = PlayerPrefs.GetFloat("seedbag" + i + "posY");
            if (i < seedbag.transform.childCount) {
                seedbag.transform.GetChild(i).transform.localPosition = new Vector2(x, y);
            } else {
                int idObj = PlayerPrefs.GetInt("seedbag" + i + "id");
                float posZ = PlayerPrefs.GetFloat("seedbag" + i + "posZ");
                GameObject spawned = Instantiate(NewObj[idObj], new Vector3(x, y, posZ), Quaternion.identity);
                spawned.transform.SetParent(seedbag.transform);
                spawned.transform.localPosition = new Vector3(x, y, posZ);
            }
        }
    }

    public void LoadStore() {
        // 1000 is the starting coin amount when no save exists.
        storeManager.numberCoin = PlayerPrefs.GetInt("storenumberCoin", 1000);
    }

    public void LoadTime() {
        // Missing keys give day 0 and week 0.
        timeWeekManager.day = PlayerPrefs.GetInt("timeweekmanagerday");
        timeWeekManager.week = PlayerPrefs.GetInt("timeweekmanagerweek");
    }

    public void LoadShop() {
        for (int i = 0; i < listItemShop.Length; ++i) {
            // The 0 from a missing key matches neither branch, so that item keeps its scene state.
            int enable = PlayerPrefs.GetInt("Shop" + i + "enable");
            if (enable == 1) {
                listItemShop[i].SetActive(true);
            } else if (enable == 2) {
                listItemShop[i].SetActive(false);
            }
        }

        for (int j = 0; j < listItemShopShadow.Length; ++j) {
            int enable = PlayerPrefs.GetInt("ShopShadown" + j + "enable");
            if (enable == 1) {
                listItemShopShadow[j].SetActive(true);
            } else if (enable == 2) {
                listItemShopShadow[j].SetActive(false);
            }
        }
    }

    public void LoadFarmerUpdate() {
        // Unlike LoadShop, any value other than 1 sets the upgrade to false, including 0 for a
        // never-saved key, which overrides any value set in the inspector.
        int updateCan = PlayerPrefs.GetInt("farmerupdateCan");
        int updatePesticides = PlayerPrefs.GetInt("farmerupdatePesticides");
        int updateTimeMachine = PlayerPrefs.GetInt("farmerupdateTimeMachine");
        int updateSeedBag = PlayerPrefs.GetInt("farmerupdateSeedBag");
        if (updateCan == 1) {
            farmerController.updateCan = true;
        } else {
            farmerController.updateCan = false;
        }
        if (updatePesticides == 1) {
            farmerController.updatePesticides = true;
        } else {
            farmerController.updatePesticides = false;
        }
        if (updateTimeMachine == 1) {
            farmerController.updateTimeMachine = true;
        } else {
            farmerController.updateTimeMachine = false;
        }
        if (updateSeedBag == 1) {
            farmerController.updateSeedBag = true;
        } else {
            farmerController.updateSeedBag = false;
        }
    }
    #endregion
}
