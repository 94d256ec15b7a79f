/*
 * Runs a single-slot toaster that produces bread on a per-second countdown and can only run a set
 * number of batches. StartMachine starts a batch and the delayTime coroutine finishes it, showing
 * the ready marker. HarvestBread clears the ready state. Once the batch limit is reached,
 * StartMachine shows the error notice a single time and starts nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ToasterManager : Singleton<ToasterManager>
{
    FarmerController farmerController;
    [SerializeField] int timeRemaining;
    /// <summary>
    /// Counts finished batches and is compared against timesHarvestMax. Nothing here resets it.
    /// </summary>
    public int timesHarvest;
    [SerializeField] int timeEnd, timesHarvestMax;
    public bool doingBread, finishBread, errorMachine;
    public GameObject noticeErorr;

    void start()
    {
        farmerController = Singleton<FarmerController>.Instance;
    }

    /// <summary>
    /// While batches remain, this shows child objects 2 and 4 and restarts the countdown from
    /// timeEnd. At the limit, the errorMachine latch means the notice is shown only on the first
    /// refused start.
    /// </summary>
    public void StartMachine()
    {
        if(timesHarvest < timesHarvestMax)
        {
            doingBread = true;
            transform.GetChild(2).gameObject.SetActive(true);
            transform.GetChild(4).gameObject.SetActive(true);
            timeRemaining = timeEnd;
            StartCoroutine(delayTime());
        }
        else
        {
            if(!errorMachine)
            {
                finishBread = false;
                noticeErorr.SetActive(true);
                errorMachine = true;
            }
        }
    }

    IEnumerator delayTime()
    {
        // If timeEnd is zero or less the loop never runs, so doingBread stays true and no batch is
        // counted.
        while (timeRemaining > 0)
        {
            yield return new WaitForSeconds(1f);
            timeRemaining -= 1;
            if (timeRemaining <= 0)
            {
                timesHarvest += 1;
                finishBread = true;
                doingBread = false;
                this.gameObject.transform.GetChild(1).gameObject.SetActive(true);
                this.gameObject.transform.GetChild(2).gameObject.SetActive(false);
                this.gameObject.transform.GetChild(4).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Hides the ready marker (child 1) and child 4. It does not count a batch or check the limit.
    /// </summary>
    public void HarvestBread()
    {
        finishBread = false;
        transform.GetChild(1).gameObject.SetActive(false);
        transform.GetChild(4).gameObject.SetActive(false);
    }
}
