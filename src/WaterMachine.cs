/*
 * Runs a soda machine that brews one of three flavours on a per-second countdown, up to a set
 * number of batches. StartMachine takes a flavour index 0-2, starts the countdown and shows the
 * working markers. delayTime counts the batch and shows that flavour's ready marker. HarvestSoda
 * clears it and, once the batch limit is reached, shows the error notice a single time, latched by
 * errorMachine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WaterMachine : Singleton<WaterMachine>
{
    FarmerController farmerController;
    [SerializeField] int timeRemaining;
    [SerializeField] int timeEnd, timesHarvestMax;
    public int timesHarvest;
    /// <summary>
    /// Each flavour has its own ready flag and child marker: 0 uses child 1, 1 uses child 5, 2 uses
    /// child 6.
    /// </summary>
    public bool doingSoda, finishGrapeSoda, finishPepperSoda, finishWatermelonSoda, errorMachine;
    public GameObject noticeErorr;
    // Start is called before the first frame update
    void Start()
    {
        farmerController = Singleton<FarmerController>.Instance;
    }

    public void StartMachine(int i)
    {
        // Checks the count of finished batches, so a brew already running does not count toward
        // the limit yet.
        if(timesHarvest < timesHarvestMax)
        {
            doingSoda = true;
            transform.GetChild(2).gameObject.SetActive(true);
            transform.GetChild(4).gameObject.SetActive(true);
            if (farmerController.updateTimeMachine)
            {
                // The shorter brew uses integer division. For example, timeEnd 15 gives 7 seconds,
                // and timeEnd 1 gives 0, which makes the countdown loop never run.
                timeRemaining = timeEnd / 2;
            }
            else
            {
                timeRemaining = timeEnd;
            }
            StartCoroutine(delayTime(i));
        }
        else
        {
            if(!errorMachine)
            {
                finishGrapeSoda = false;
                finishPepperSoda = false;
                finishWatermelonSoda = false;
                noticeErorr.SetActive(true);
                errorMachine = true;
            }
        }
    }

    IEnumerator delayTime(int i)
    {
        while (timeRemaining > 0)
        {
            yield return new WaitForSeconds(1f);
            timeRemaining -= 1;
            if (timeRemaining <= 0)
            {
                // The batch counts even for a flavour index outside 0-2, which sets no ready flag
                // and shows no marker.
                timesHarvest += 1;
                switch (i)
                {
                    case 0:
                        finishGrapeSoda = true;
                        this.gameObject.transform.GetChild(1).gameObject.SetActive(true);
                        break;
                    case 1:
                        finishPepperSoda = true;
                        this.gameObject.transform.GetChild(5).gameObject.SetActive(true);
                        break;
                    case 2:
                        finishWatermelonSoda = true;
                        this.gameObject.transform.GetChild(6).gameObject.SetActive(true);
                        break;
                }
                doingSoda = false;
                this.gameObject.transform.GetChild(2).gameObject.SetActive(false);
                this.gameObject.transform.GetChild(4).gameObject.SetActive(false);
            }
        }
    }

    public void HarvestSoda(int i)
    {
        switch (i)
        {
            case 0:
                finishGrapeSoda = false;
                transform.GetChild(1).gameObject.SetActive(false);
                break;
            case 1:
                finishPepperSoda = false;
                transform.GetChild(5).gameObject.SetActive(false);
                break;
            case 2:
                finishWatermelonSoda = false;
                transform.GetChild(6).gameObject.SetActive(false);
                break;
        }
        // The limit is checked after collecting, so the notice appears as soon as the last allowed
        // batch is taken. For example, with timesHarvestMax 3 it appears when the third soda is
        // harvested.
        if(timesHarvest >= timesHarvestMax)
        {
            if(!errorMachine)
            {
                // Repeats the clearing done above for the same flavour, so it changes nothing
                // further before the notice is shown.
                switch (i)
                {
                    case 0:
                        finishGrapeSoda = false;
                        transform.GetChild(1).gameObject.SetActive(false);
                        break;
                    case 1:
                        finishPepperSoda = false;
                        transform.GetChild(5).gameObject.SetActive(false);
                        break;
                    case 2:
                        finishWatermelonSoda = false;
                        transform.GetChild(6).gameObject.SetActive(false);
                        break;
                }
                
                noticeErorr.SetActive(true);
                errorMachine = true;
            }
        }
    }
}
