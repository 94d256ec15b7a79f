/*
 * Sends a bee from its hive to a grown plant and back, then adds one honey to the hive. Each
 * frame, Update reads the parent hive's finishHive flag. While that flag is false, Update starts a
 * flight if none is running and hides the hive's child at index 5; otherwise it shows that child.
 * BeeFly picks the first land under Farm/Land that has plant id 1 and a grown plant, then starts
 * delayFly toward it. The fly flag is set at the start of delayFly and cleared at its end, so
 * Update starts no new trip while one is under way.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class BeeManager : MonoBehaviour
{
    private bool fly;
    public GameObject listLand;
    // Start is called before the first frame update
    void Start()
    {
        // Looked up by path; each child is scanned by BeeFly as a plot of land.
        listLand = GameObject.Find("Farm/Land");

    }

    // Update is called once per frame
    void Update()
    {
        if (!gameObject.GetComponentInParent<HiveManager>().finishHive)
        {
            if (!fly)
            {
                // If no land qualifies, nothing starts and fly stays false, so the scan runs again
                // next frame.
                BeeFly();
            }
            gameObject.transform.parent.GetChild(5).gameObject.SetActive(false);
        }
        else
        {
            gameObject.transform.parent.GetChild(5).gameObject.SetActive(true);
        }

    }
    public void BeeFly()
    {
        
        for (int i = 0; i < listLand.transform.childCount; i++)
        {
            LandManager landManager = listLand.transform.GetChild(i).GetComponent<LandManager>();
            // The land's child at index 1 is expected to carry the PlantManager.
            if(landManager.idPlantGrowing==1 && landManager.gameObject.transform.GetChild(1).GetComponent<PlantManager>().growUpPlant)
            {
                StartCoroutine(delayFly(listLand.transform.GetChild(i).transform, 1f));
                // Only the first matching land in child order gets a bee.
                break;
            }
        }
    }
    IEnumerator delayFly(Transform target, float speed)
    {
        fly = true;
        float distance = Vector3.Distance(gameObject.transform.position, target.position);
        // When the target is to the right, children 0 to 3 turn 180 degrees about y so the bee
        // faces its travel direction.
        if (gameObject.transform.position.x <= target.position.x)
        {
            gameObject.transform.GetChild(0).localEulerAngles = new Vector3(0, 180, 0);
            gameObject.transform.GetChild(1).localEulerAngles = new Vector3(0, 180, 0);
            gameObject.transform.GetChild(2).localEulerAngles = new Vector3(0, 180, 0);
            gameObject.transform.GetChild(3).localEulerAngles = new Vector3(0, 180, 0);
        }
        else
        {
            gameObject.transform.GetChild(0).localEulerAngles = new Vector3(0, 0, 0);
            gameObject.transform.GetChild(1).localEulerAngles = new Vector3(0, 0, 0);
            gameObject.transform.GetChild(2).localEulerAngles = new Vector3(0, 0, 0);
            gameObject.transform.GetChild(3).localEulerAngles = new Vector3(0, 0, 0);
        }

        // Speed is in units per second: a distance of 4 at speed 1 gives a 4-second linear move.
        iTween.MoveTo(gameObject, iTween.Hash("position", target.position, "time", distance / speed, "easetype", iTween.EaseType.linear));
        // Waits for the move plus 2 extra seconds spent at the plant.
        yield return new WaitForSeconds(((distance / speed)) + 2);
        // The return distance is measured from where the bee is now to the hive's position.
        float distanceBack = Vector3.Distance(gameObject.transform.position, gameObject.transform.parent.transform.position);
        if (gameObject.transform.position.x >= gameObject.transform.parent.gameObject.transform.position.x)
        {
            gameObject.transform.GetChild(0).localEulerAngles = new Vector3(0, 0, 0);
            gameObject.transform.GetChild(1).localEulerAngles = new Vector3(0, 0, 0);
            gameObject.transform.GetChild(2).localEulerAngles = new Vector3(0, 0, 0);
            gameObject.transform.GetChild(3).localEulerAngles = new Vector3(0, 0, 0);
        }
        else
        {
            gameObject.transform.GetChild(0).localEulerAngles = new Vector3(0, 180, 0);
            gameObject.transform.GetChild(1).localEulerAngles = new Vector3(0, 180, 0);
            gameObject.transform.GetChild(2).localEulerAngles = new Vector3(0, 180, 0);
            gameObject.transform.GetChild(3).localEulerAngles = new Vector3(0, 180, 0);
        }
        iTween.MoveTo(gameObject, iTween.Hash("position", gameObject.transform.parent.transform.position, "time", distanceBack / speed, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(distanceBack / speed);
        // The honey is counted only after the bee is back, and the hive then refreshes its
        // display.
        gameObject.GetComponentInParent<HiveManager>().numberHoney++;
        gameObject.GetComponentInParent<HiveManager>().UpdateHoney();
        yield return new WaitForSeconds(3f);
        // Cleared after a 3-second rest, and only then can Update start the next trip.
        fly = false;
    }
}
