/*
 * Fills a set of Unity UI Text labels from values held by three singleton managers: a coin total,
 * thirty-three per-item counts and three money lines for a finish popup. Start caches the managers
 * and the system language, then runs UpdateText once. UpdateText is public, so other code can call
 * it again to redraw every label from current values. Each item label shows a QuestionManager
 * count minus the matching StoreManager count. The popup text is chosen by language and by whether
 * TimeWeekManager.day equals 6.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIManager : Singleton<UIManager> {
    /// <summary>
    /// Cached in Start from each manager's Instance. These stay null until Start runs, so
    /// UpdateText throws NullReferenceException if called earlier.
    /// </summary>
    private StoreManager storeManager;
    private QuestionManager questionManager;
    private TimeWeekManager timeWeekManager;

    /// <summary>
    /// Holds the SystemLanguage enum name. Only the exact value "Vietnamese" switches the popup to
    /// Vietnamese text, and any other language gets English.
    /// </summary>
    private string _language;

    public Text txtCoin;
    /// <summary>
    /// Labels txtQ0 to txtQ32 are paired by index with numberItemQ0 to numberItemQ32 in UpdateText.
    /// </summary>
    public Text txtQ0;
    public Text txtQ1;
    public Text txtQ2;
    public Text txtQ3;
    public Text txtQ4;
    public Text txtQ5;
    public Text txtQ6;
    public Text txtQ7;
    public Text txtQ8;
    public Text txtQ9;
    public Text txtQ10;
    public Text txtQ11;
    public Text txtQ12;
    public Text txtQ13;
    public Text txtQ14;
    public Text txtQ15;
    public Text txtQ16;
    public Text txtQ17;
    public Text txtQ18;
    public Text txtQ19;
    public Text txtQ20;
    public Text txtQ21;
    public Text txtQ22;
    public Text txtQ23;
    public Text txtQ24;
    public Text txtQ25;
    public Text txtQ26;
    public Text txtQ27;
    public Text txtQ28;
    public Text txtQ29;
    public Text txtQ30;
    public Text txtQ31;
    public Text txtQ32;

    /// <summary>
    /// Labels of the finish popup, rewritten on every UpdateText call.
    /// </summary>
    public Text txtPopupFinishOftenMoney;
    public Text txtPopupFinishBonusMoney;
    public Text txtPopupFinishTotalMoney;

    private void Start ()
    {
        storeManager = StoreManager.Instance;
        questionManager = QuestionManager.Instance;
        timeWeekManager = TimeWeekManager.Instance;

        _language = Application.systemLanguage.ToString();

        // Runs only after the three managers are cached above, since UpdateText reads all of them.
        UpdateText();
    }

    /// <summary>
    /// Overwrites every label in one pass with nothing cached between calls, so the text reflects
    /// whatever the managers hold at the moment of the call.
    /// </summary>
    public void UpdateText ()
    {
        //UpdateText coin
        txtCoin.text = string.Empty + storeManager.numberCoin + " $";

        //UpdateText store
        txtQ0.text = string.Empty + (questionManager.numberItemQ0 - storeManager.numberPinkFlower);
        // Each row subtracts the store's stock of one item from the matching QuestionManager
        // count. For example, 5 and 2 show "3", and if the store holds more the label shows a
        // negative number such as "-1".
        txtQ1.text = string.Empty + (questionManager.numberItemQ1 - storeManager.numberTomato);
        txtQ2.text = string.Empty + (questionManager.numberItemQ2 - storeManager.numberCorn);
        txtQ3.text = string.Empty + (questionManager.numberItemQ3 - storeManager.numberRice);
        txtQ4.text = string.Empty + (questionManager.numberItemQ4 - storeManager.numberYellowFlower);
        txtQ5.text = string.Empty + (questionManager.numberItemQ5 - storeManager.numberCarrot);
        txtQ6.text = string.Empty + (questionManager.numberItemQ6 - storeManager.numberChilli);
        txtQ7.text = string.Empty + (questionManager.numberItemQ7 - storeManager.numberGrape);
        txtQ8.text = string.Empty + (questionManager.numberItemQ8 - storeManager.numberLily);
        txtQ9.text = string.Empty + (questionManager.numberItemQ9 - storeManager.numberRose);
        txtQ10.text = string.Empty + (questionManager.numberItemQ10 - storeManager.numberMilk);
        txtQ11.text = string.Empty + (questionManager.numberItemQ11 - storeManager.numberHoney);
        txtQ12.text = string.Empty + (questionManager.numberItemQ12 - storeManager.numberWool);
        txtQ13.text = string.Empty + (questionManager.numberItemQ13 - storeManager.numberEgg);
        txtQ14.text = string.Empty + (questionManager.numberItemQ14 - storeManager.numberKatchup);
        txtQ15.text = string.Empty + (questionManager.numberItemQ15 - storeManager.numberCheese);
        txtQ16.text = string.Empty + (questionManager.numberItemQ16 - storeManager.numberConfectionery);
        txtQ17.text = string.Empty + (questionManager.numberItemQ17 - storeManager.numberBread);
        txtQ18.text = string.Empty + (questionManager.numberItemQ18 - storeManager.numberCabbage);
        txtQ19.text = string.Empty + (questionManager.numberItemQ19 - storeManager.numberCherry);
        txtQ20.text = string.Empty + (questionManager.numberItemQ20 - storeManager.numberEggplant);
        txtQ21.text = string.Empty + (questionManager.numberItemQ21 - storeManager.numberPepper);
        txtQ22.text = string.Empty + (questionManager.numberItemQ22 - storeManager.numberPineapple);
        txtQ23.text = string.Empty + (questionManager.numberItemQ23 - storeManager.numberRadish);
        txtQ24.text = string.Empty + (questionManager.numberItemQ24 - storeManager.numberRaspberry);
        txtQ25.text = string.Empty + (questionManager.numberItemQ25 - storeManager.numberStrawberry);
        txtQ26.text = string.Empty + (questionManager.numberItemQ26 - storeManager.numberLavender);
        txtQ27.text = string.Empty + (questionManager.numberItemQ27 - storeManager.numberWatermelon);
        txtQ28.text = string.Empty + (questionManager.numberItemQ28 - storeManager.numberCake);
        txtQ29.text = string.Empty + (questionManager.numberItemQ29 - storeManager.numberPopcorn);
        txtQ30.text = string.Empty + (questionManager.numberItemQ30 - storeManager.numberGrapeSoda);
        txtQ31.text = string.Empty + (questionManager.numberItemQ31 - storeManager.numberPepperSoda);
        txtQ32.text = string.Empty + (questionManager.numberItemQ32 - storeManager.numberWatermelonSoda);

        //UpdateText popup finish
        if (_language == "Vietnamese")
        {
            // On day 6 the base money is not read from oftenMoney. It is derived from the current
            // coin total minus the int stored under PlayerPrefs key "cointotal5", which defaults
            // to 50 when the key is absent.
            if (timeWeekManager.day == 6)
            {
                // Example: with numberCoin 120 and no saved "cointotal5", this shows "Tiền: 70 $".
                txtPopupFinishOftenMoney.text = "Tiền: " + (storeManager.numberCoin - PlayerPrefs.GetInt("cointotal" + 5, 50)) + " $";
                txtPopupFinishBonusMoney.text = "Thưởng: " + questionManager.bonusMoney + " $";
                // The same difference is recomputed here rather than reused, then bonusMoney is
                // added, and the label puts the amount on a second line.
                txtPopupFinishTotalMoney.text = "Tổng cộng: \n" + ((storeManager.numberCoin - PlayerPrefs.GetInt("cointotal" + 5, 50)) + questionManager.bonusMoney) + " $";
            }
            else
            {
                // On any other day the amounts come straight from QuestionManager, and the total
                // is oftenMoney plus bonusMoney; for example, 40 and 10 give 50.
                txtPopupFinishOftenMoney.text = "Tiền: " + questionManager.oftenMoney + " $";
                txtPopupFinishBonusMoney.text = "Thưởng: " + questionManager.bonusMoney + " $";
                txtPopupFinishTotalMoney.text = "Tổng cộng: \n" + (questionManager.oftenMoney + questionManager.bonusMoney) + " $";
            }      
        }
        else
        {
            if (timeWeekManager.day == 6)
            {
                txtPopupFinishOftenMoney.text = "Often: " + (storeManager.numberCoin - PlayerPrefs.GetInt("cointotal" + 5, 50)) + " $";
                txtPopupFinishBonusMoney.text = "Bonus: " + questionManager.bonusMoney + " $";
                // Unlike the Vietnamese text, the English total stays on one line.
                txtPopupFinishTotalMoney.text = "Total: " + ((storeManager.numberCoin - PlayerPrefs.GetInt("cointotal" + 5, 50)) + questionManager.bonusMoney) + " $";
            }
            else
            {
                txtPopupFinishOftenMoney.text = "Often: " + questionManager.oftenMoney + " $";
                txtPopupFinishBonusMoney.text = "Bonus: " + questionManager.bonusMoney + " $";
                txtPopupFinishTotalMoney.text = "Total: " + (questionManager.oftenMoney + questionManager.bonusMoney) + " $";
            }
        }
    }
}
