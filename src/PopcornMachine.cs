/*
 * Runs a timed production cycle for one machine, capped at timesHarvestMax cycles. StartMachine
 * shows children 2 and 4 and starts a countdown that ticks once per second, halved when the
 * farmer's updateTimeMachine flag is set. When the countdown ends, the harvest count rises and
 * child 1 appears, and HarvestPopcorn hides it again. Hitting the cap on a start or a harvest
 * shows the error notice only once, because errorMachine stays set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PopcornMachine : Singleton<PopcornMachine>
{
    private FarmerController farmerController;

    [SerializeField] private int timeRemaining;
    [SerializeField] private int timeEnd;
    public int timesHarvest;
    [SerializeField] private int timesHarvestMax;
    public bool doingPopcorn, finishPopcorn;
    public bool errorMachine;
    public GameObject noticeErorr;
    // Start is called before the first frame update
    void Start()
    {
        farmerController = Singleton<FarmerController>.Instance;
    }

    public void StartMachine()   //bắt đầu sản xuất
    {
        if (timesHarvest < timesHarvestMax)
        {
            doingPopcorn = true;
            gameObject.transform.GetChild(2).gameObject.SetActive(true);
            gameObject.transform.GetChild(4).gameObject.SetActive(true);
            //bool updateTimeMachine coi lần nâng cấp thứ mấy
            if (farmerController.updateTimeMachine)
            {
                // Integer division truncates, so timeEnd 9 gives 4 seconds. timeEnd 1 gives 0, and
                // the countdown loop then never runs.
                timeRemaining = timeEnd / 2;
            }
            else
            {
                timeRemaining = timeEnd;
            }
            StartCoroutine(delayTime());
        }
        else
        {
            if (errorMachine == false)
            {
                finishPopcorn = false;
                noticeErorr.SetActive(true);
                errorMachine = true;
            }
        }
    }

    IEnumerator delayTime()
    {
        // Each pass waits a second before decrementing, so completion comes about timeRemaining
        // seconds after the start.
        while (timeRemaining > 0)
        {
            yield return new WaitForSeconds(1);
            timeRemaining--;
            if (timeRemaining <= 0)
            {
                timesHarvest += 1;
                finishPopcorn = true;
                doingPopcorn = false;
                gameObject.transform.GetChild(1).gameObject.SetActive(true);
                gameObject.transform.GetChild(2).gameObject.SetActive(false);
                gameObject.transform.GetChild(4).gameObject.SetActive(false);
            }
        }
    }

    public void HarvestPopcorn()   //thu thoạch
    {
        finishPopcorn = false;
        gameObject.transform.GetChild(1).gameObject.SetActive(false);
        // The finished cycle has already raised the count, so the notice appears as soon as the
        // last allowed batch is collected.
        if (timesHarvest >= timesHarvestMax)
        {
            if (errorMachine == false)
            {
                finishPopcorn = false;
                noticeErorr.SetActive(true);
                errorMachine = true;
            }
        }
    }
}
