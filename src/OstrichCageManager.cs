/*
 * Runs a timed feeding cycle for one cage. StartCattle shows the food child, triggers the eat
 * animation and counts down timeEnd seconds. At zero, the relax animation plays and child 3
 * appears until HarvestEgg hides it. There is no cap on the number of cycles.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OstrichCageManager : Singleton<OstrichCageManager>
{
    [SerializeField] private int timeRemaining;
    [SerializeField] private int timeEnd;
    public bool doingOstrich, finishOstrich;
    

    public void StartCattle()   //bắt đầu sản xuất
    {
        doingOstrich = true;
        gameObject.transform.GetChild(1).gameObject.transform.GetChild(0).gameObject.SetActive(true);
        gameObject.transform.GetChild(2).GetComponent<Animator>().SetTrigger("eat");

        timeRemaining = timeEnd;
        StartCoroutine(delayTime());
    }

    IEnumerator delayTime()
    {
        // If timeEnd is 0 or less the loop never runs, so doingOstrich stays true and the food
        // stays shown.
        while (timeRemaining > 0)
        {
            yield return new WaitForSeconds(1);
            timeRemaining--;
            if (timeRemaining <= 0)
            {

                finishOstrich = true;
                doingOstrich = false;
                gameObject.transform.GetChild(1).gameObject.transform.GetChild(0).gameObject.SetActive(false);
                gameObject.transform.GetChild(2).GetComponent<Animator>().SetTrigger("relax");
                gameObject.transform.GetChild(3).gameObject.SetActive(true);
            }
        }
    }
    public void HarvestEgg()   //thu thoạch
    {
        finishOstrich = false;
        gameObject.transform.GetChild(3).gameObject.SetActive(false);
    }
}
