/*
 * Runs the in-game calendar: a day index from 0 to 6 that rolls into a week counter, a countdown
 * for the current day, and the day label. Start caches the singletons, starts the delayTime
 * coroutine and sets the label once. The countdown length depends on week and on whether day is 6.
 * When the countdown hits zero, QuestionManager.finishQuestDay decides between the finish popup
 * and the game-over popup, and both freeze the game through Time.timeScale. AddDay advances the
 * calendar, toggles the day-6 quests, unlocks shop items and saves, but it neither restarts the
 * countdown nor updates the label.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TimeWeekManager : Singleton<TimeWeekManager>
{   
    private FarmerController farmer;
    private QuestionManager questionManager;
    private ShopManager shopManager;
    private SaveLoadManager save;
    private SoundController soundController;
    /// <summary>
    /// Day runs from 0 to 6, and 6 is the special short day that ToDay labels as the last day of
    /// the week. Week counts completed rollovers.
    /// </summary>
    public int day, week;
    /// <summary>
    /// Seconds left in the current day, counted down in whole steps by delayTime. Is a float so the
    /// fill ratio divides without truncating.
    /// </summary>
    public float timeRemaining;
    /// <summary>
    /// Set once the countdown reaches zero, whichever popup is shown. Nothing in this class clears
    /// it.
    /// </summary>
    public bool endDay;
    /// <summary>
    /// Full length of the current day in seconds, kept so the timer image can show the fraction
    /// remaining.
    /// </summary>
    public float timeDay;
    public GameObject imgTime, popupFinishGame, popupGameOver, popupQuestions;
    public Transform posTime, posCam;
    private Image imgTimeX;
    public GameObject btnQuest, btnShowvel, btnShop, btnPause, shadowGame;
    public Text txtDay;

    // Start is called before the first frame update
    void Start()
    {
        farmer = Singleton<FarmerController>.Instance;
        save = Singleton<SaveLoadManager>.Instance;
        questionManager = Singleton<QuestionManager>.Instance;
        shopManager = Singleton<ShopManager>.Instance;
        soundController = Singleton<SoundController>.Instance;
        imgTimeX = imgTime.GetComponent<Image>();
        StartCoroutine(delayTime());
        ToDay();
    }

    /// <summary>
    /// Increments day, and after 6 resets it to 0 and counts a new week. For example, day 6 of week
    /// 1 becomes day 0 of week 2.
    /// </summary>
    public void AddDay()
    {
        day += 1;
        if (day > 6)
        {
            week++;
            day = 0;
        }

        // Checked after the wrap, so only the step from day 5 to day 6 turns the special quests
        // on; every other step turns them off.
        if(day == 6)
        {
            questionManager.ShowSunday();
        }
        else{
            questionManager.OffSunday();
        }

        shopManager.UnlockItemShop();
        // Saves after the unlock, so the saved state includes the newly unlocked items.
        save.Save();
    }

    public IEnumerator delayTime()
    {
        // The day length is chosen once, when the coroutine starts. Later changes to day or week
        // do not shorten or extend a countdown already running.
        switch(week) {
                case 0:
                    if(day == 6)
                    {
                        timeDay = 90f;
                    }
                    else
                    {
                        timeDay = 180f;
                    }
                    break;
                case 1:
                    if(day == 6)
                    {
                        timeDay = 120f;
                    }
                    else
                    {
                        timeDay = 240f;
                    }
                    break;
                case 2:
                    if(day == 6)
                    {
                        timeDay = 120f;
                    }
                    else
                    {
                        timeDay = 240f;
                    }
                    break;
                case 3:
                    if(day == 6)
                    {
                        timeDay = 120f;
                    }
                    else
                    {
                        timeDay = 300f;
                    }
                    break;
                case 4:
                    if(day == 6)
                    {
                        timeDay = 180f;
                    }
                    else
                    {
                        timeDay = 300f;
                    }
                    break;
                case 5:
                    if(day == 6)
                    {
                        timeDay = 180f;
                    }
                    else
                    {
                        timeDay = 300f;
                    }
                    break;
                case 6:
                    if(day == 6)
                    {
                        timeDay = 180f;
                    }
                    else
                    {
                        timeDay = 300f;
                    }
                    break;
                // From week 7 on, every day, day 6 included, lasts 420 seconds.
                default:
                    timeDay = 420f;
                    break;
            }

        // For example, week 1 on day 3 gives 240 seconds. After 60 ticks the fill is 180 / 240 =
        // 0.75.
        timeRemaining = timeDay;
        while (timeRemaining >= 0f)
        {
            // Uses scaled time, so a paused game (timeScale 0) also pauses the countdown.
            yield return new WaitForSeconds(1f);
            timeRemaining--;
            imgTimeX.fillAmount = timeRemaining / timeDay;
            if (timeRemaining <= 0f)
            {
                endDay = true;
                // A finished order leads to the results popup. An unfinished one leads to game
                // over, except on day 6, where endDay is the only effect.
                if (questionManager.finishQuestDay)
                {
                    popupQuestions.SetActive(false);
                    farmer._working = true;
                    btnPause.SetActive(false);
                    btnQuest.SetActive(false);
                    btnShop.SetActive(false);
                    btnShowvel.SetActive(false);
                    popupFinishGame.SetActive(true);
                    // Child index 3 of the popup must be the customer icon. listSpriteIconCustomer
                    // is indexed by day, so it needs at least seven entries.
                    popupFinishGame.transform.GetChild(3).GetComponent<Image>().sprite = questionManager.listSpriteIconCustomer[day];
                    shadowGame.SetActive(true);
                    save.Save();
                    // Moves the popup to the camera anchor and bounces it up to full scale. The
                    // 0.6 second wait lets both tweens finish before time is frozen.
                    iTween.MoveTo(popupFinishGame.gameObject, iTween.Hash("position", posCam.position, "time", .3f, "easetype", iTween.EaseType.linear));
                    iTween.ScaleTo(popupFinishGame.gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", .5f, "easetype", iTween.EaseType.easeOutBounce));
                    yield return new WaitForSeconds(.6f);
                    // With timeScale at 0 the next WaitForSeconds cannot complete, so the
                    // coroutine stays suspended here until time resumes.
                    Time.timeScale = 0f;
                }
                else
                {
                    // On day 6 with an unfinished order, the loop runs one more tick to -1 and
                    // then exits without showing a popup.
                    if(day != 6)
                    {
                        soundController.Sound3(19);
                        farmer._working = true;
                        btnPause.SetActive(false);
                        btnQuest.SetActive(false);
                        btnShop.SetActive(false);
                        btnShowvel.SetActive(false);
                        popupGameOver.SetActive(true);
                        // This popup keeps its customer icon at child index 2, not 3 as in the
                        // finish popup.
                        popupGameOver.transform.GetChild(2).GetComponent<Image>().sprite = questionManager.listSpriteIconCustomer[day];
                        shadowGame.SetActive(true);
                        popupQuestions.SetActive(false);
                        iTween.MoveTo(popupGameOver.gameObject, iTween.Hash("position", posCam.position, "time", .3f, "easetype", iTween.EaseType.linear));
                        iTween.ScaleTo(popupGameOver.gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", .5f, "easetype", iTween.EaseType.easeOutBounce));
                        yield return new WaitForSeconds(.6f);
                        Time.timeScale = 0f;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Chooses the label from the device's system language and the current day. A day outside 0-6
    /// leaves the text unchanged.
    /// </summary>
    public void ToDay()
    {
        // Vietnamese gets its own set of labels; every other language falls back to the English
        // set.
        if(Application.systemLanguage.ToString() == "Vietnamese")
        {
            switch (day)
            {
                case 0:
                    txtDay.text = "Thứ Hai";
                    break;
                case 1:
                    txtDay.text = "Thứ Ba";
                    break;
                case 2:
                    txtDay.text = "Thứ Tư";
                    break;
                case 3:
                    txtDay.text = "Thứ Năm";
                    break;
                case 4:
                    txtDay.text = "Thứ Sáu";
                    break;
                case 5:
                    txtDay.text = "Thứ Bảy";
                    break;
                case 6:
                    txtDay.text = "Chủ Nhật";
                    break;
            }
        }
        else
        {
            switch (day)
            {
                case 0:
                    txtDay.text = "Monday";
                    break;
                case 1:
                    txtDay.text = "TuesDay";
                    break;
                case 2:
                    txtDay.text = "Wednesday";
                    break;
                case 3:
                    txtDay.text = "Thursday";
                    break;
                case 4:
                    txtDay.text = "Friday";
                    break;
                case 5:
                    txtDay.text = "Saturday";
                    break;
                case 6:
                    txtDay.text = "Sunday";
                    break;
            }
        }
    }
}
