/*
 * Shows one more honey object for each honey level from 1 to 3 and marks the hive full at 3;
 * HarvestHoney resets the count, the flag and all three objects.
 */
using UnityEngine;

public class HiveManager : Singleton<HiveManager>
{
    public int numberHoney;
    public bool finishHive;
    public GameObject[] listHoney;


    public void UpdateHoney()
    {
        // Only the slot for the current count is switched on, so a count outside 1 to 3 changes
        // nothing.
        switch (numberHoney)
        {
            case 1:
                listHoney[0].SetActive(true);
                break;
            case 2:
                listHoney[1].SetActive(true);
                break;
            case 3:
                listHoney[2].SetActive(true);
                finishHive = true;
                break;
        }
    }

    public void HarvestHoney()   //thu thoạch mật
    {
        numberHoney = 0;
        finishHive = false;
        listHoney[0].SetActive(false);
        listHoney[1].SetActive(false);
        listHoney[2].SetActive(false);
    }
}
