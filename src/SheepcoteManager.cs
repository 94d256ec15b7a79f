/*
 * Runs a timed feeding cycle for one pen. StartCattle shows the food child, triggers the eat
 * animation, hides child 6 and counts down timeEnd seconds. At zero, the relax animation plays and
 * children 3 and 6 appear, and HarvestWool later hides child 3. There is no cap on the number of
 * cycles.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SheepcoteManager : Singleton<SheepcoteManager>
{
    [SerializeField] private int timeRemaining;
    [SerializeField] private int timeEnd;
    public bool doingSheep, finishSheep;
    

    public void StartCattle()   //bắt đầu sản xuất
    {
        doingSheep = true;
        gameObject.transform.GetChild(1).gameObject.transform.GetChild(0).gameObject.SetActive(true);
        gameObject.transform.GetChild(2).GetComponent<Animator>().SetTrigger("eat");
        gameObject.transform.GetChild(6).gameObject.SetActive(false);

        timeRemaining = timeEnd;
        StartCoroutine(delayTime());
    }

    IEnumerator delayTime()
    {
        while (timeRemaining > 0)
        {
            yield return new WaitForSeconds(1);
            timeRemaining--;
            if (timeRemaining <= 0)
            {

                finishSheep = true;
                doingSheep = false;
                gameObject.transform.GetChild(1).gameObject.transform.GetChild(0).gameObject.SetActive(false);
                gameObject.transform.GetChild(2).GetComponent<Animator>().SetTrigger("relax");
                gameObject.transform.GetChild(3).gameObject.SetActive(true);
                // Child 6 stays visible after HarvestWool, because only StartCattle hides it
                // again.
                gameObject.transform.GetChild(6).gameObject.SetActive(true);
            }
        }
    }
    public void HarvestWool()   //thu thoạch
    {
        finishSheep = false;
        gameObject.transform.GetChild(3).gameObject.SetActive(false);
    }
}
