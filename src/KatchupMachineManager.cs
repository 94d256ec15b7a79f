/*
 * Runs a timed production cycle for one machine. StartMachine shows the working children and
 * starts a countdown that ticks once per second. When the countdown reaches zero, the coroutine
 * adds a harvest and switches to the finished display, and HarvestKatchup later hides child 1.
 * Once timesHarvest reaches timesHarvestMax, either a start or a harvest shows the error notice,
 * and errorMachine lets that happen only once. The farmer's updateTimeMachine flag halves the
 * cycle length.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KatchupMachineManager : Singleton<KatchupMachineManager>
{
    private FarmerController farmerController;

    [SerializeField] private int timeRemaining;
    [SerializeField] private int timeEnd;
    public int timesHarvest;
    [SerializeField] private int timesHarvestMax;
    public bool doingKatchup, finishKatchup;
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
            doingKatchup = true;
            // Children are found by fixed index (1, 2, 3 and 5), so reordering the object's
            // children changes what these calls toggle.
            gameObject.transform.GetChild(3).gameObject.SetActive(true);
            gameObject.transform.GetChild(2).GetComponent<Animator>().enabled = true;
            gameObject.transform.GetChild(5).gameObject.SetActive(true);
            //bool updateTimeMachine coi lần nâng cấp thứ mấy
            if (farmerController.updateTimeMachine)
            {
                // timeEnd / 2 is integer division, so it truncates: timeEnd 15 gives 7, not
                // 8.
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
            // errorMachine stays true after this, and nothing in this class clears it, so the
            // notice is shown at most once.
            if (errorMachine == false)
            {
                finishKatchup = false;
                noticeErorr.SetActive(true);
                errorMachine = true;
            }
        }
    }

    IEnumerator delayTime()
    {
        // The loop waits before it decrements, so timeEnd 5 finishes after about five seconds. If
        // timeRemaining starts at 0 the loop never runs, and no harvest is counted.
        while (timeRemaining > 0)
        {
            yield return new WaitForSeconds(1);
            timeRemaining--;
            if (timeRemaining <= 0)
            {
                timesHarvest += 1;
                finishKatchup = true;
                doingKatchup = false;
                gameObject.transform.GetChild(1).gameObject.SetActive(true);
                gameObject.transform.GetChild(3).gameObject.SetActive(false);
                gameObject.transform.GetChild(2).GetComponent<Animator>().enabled = false;
                gameObject.transform.GetChild(5).gameObject.SetActive(false);
            }
        }
    }

    public void HarvestKatchup()   //thu thoạch
    {
        finishKatchup = false;
        gameObject.transform.GetChild(1).gameObject.SetActive(false);
        gameObject.transform.GetChild(5).gameObject.SetActive(false);
        // The count was already raised when the cycle ended, so collecting the last allowed batch
        // shows the notice at once.
        if (timesHarvest >= timesHarvestMax)
        {
            if (errorMachine == false)
            {
                finishKatchup = false;
                noticeErorr.SetActive(true);
                errorMachine = true;
            }
        }
    }
}
