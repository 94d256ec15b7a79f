/*
 * Grows a crop each time the object is enabled. A countdown that ticks once per second moves
 * through seedling, half-grown and ripe sprites and counts one harvest when it ends. Once
 * timesHarvest reaches timesHarvestMax, StartCrop gives the plant a bad state instead: dead or dry
 * land before week 5, with bugs added as a third option from week 5. Each state has its own sprite
 * and flag, and any set flag stops a new roll.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlantManager : Singleton<PlantManager>
{
    private TimeWeekManager timeWeekManager;
    private SpriteRenderer objSpriteRenderer;
    [SerializeField] private int timeRemaining;
    [SerializeField] private int timeEnd;
    public int timesHarvest;
    [SerializeField] private int timesHarvestMax;
    /// <summary>
    /// Needs six sprites: 0 to 2 are the growth stages, 3 is dead, 4 is bugs and 5 is dry land.
    /// </summary>
    public Sprite[] listSpritePlant;
    public bool growUpPlant;
    public bool diePlant, bugPlant, droughtLand;

    /// <summary>
    /// OnEnable runs on every activation, so re-enabling the plant starts a fresh countdown.
    /// </summary>
    private void OnEnable()
    {
        timeWeekManager = Singleton<TimeWeekManager>.Instance;
        objSpriteRenderer = gameObject.GetComponent<SpriteRenderer>();
        StartCrop();
    }


    public void StartCrop()   //bắt đầu sản xuất
    {
        if (timesHarvest < timesHarvestMax)
        {
            timeRemaining = timeEnd;
            StartCoroutine(delayTime());
        }
        else
        {
            if(diePlant == false && bugPlant == false && droughtLand == false)
            {
                growUpPlant = false;
                if(timeWeekManager.week >= 5)
                {
                    // With int arguments Random.Range excludes the upper bound, so (1, 4) yields
                    // 1, 2 or 3 and (1, 3) below yields 1 or 2.
                    switch (Random.Range(1, 4))//random 1 trong 3 trạng thái: chết, sâu, khô hạn
                    {
                        case 1:
                            objSpriteRenderer.sprite = listSpritePlant[3];
                            diePlant = true;
                            break;
                        case 2:
                            objSpriteRenderer.sprite = listSpritePlant[4];
                            bugPlant = true;
                            break;
                        case 3:
                            objSpriteRenderer.sprite = listSpritePlant[5];
                            droughtLand = true;
                            break;
                    }
                }
                else
                {
                    switch (Random.Range(1, 3))//random 1 trong 2 trạng thái: chết, khô hạn
                    {
                        case 1:
                            objSpriteRenderer.sprite = listSpritePlant[3];
                            diePlant = true;
                            break;
                        case 2:
                            objSpriteRenderer.sprite = listSpritePlant[5];
                            droughtLand = true;
                            break;
                    }
                }
                
            }
        }
    }

    IEnumerator delayTime()
    {
        while (timeRemaining > 0)
        {
            yield return new WaitForSeconds(1);
            timeRemaining--;
            // The threshold is timeEnd minus its truncated half. For timeEnd 10 that is 5:
            // remaining 9 to 6 shows sprite 0, and 4 to 1 shows sprite 1. At exactly 5 neither
            // branch runs, so the previous sprite stays.
            if (timeRemaining > (timeEnd - timeEnd / 2))
            {
                objSpriteRenderer.sprite = listSpritePlant[0];
            }
            if (timeRemaining < (timeEnd - timeEnd / 2) && timeRemaining > 0)
            {
                objSpriteRenderer.sprite = listSpritePlant[1];
            }
            if (timeRemaining <= 0)
            {
                objSpriteRenderer.sprite = listSpritePlant[2];
                timesHarvest += 1;
                growUpPlant = true;
            }
        }
    }

    
}
