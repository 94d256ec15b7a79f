/*
 * Keeps the player's coin balance and one counter per item, and updates them as items are produced
 * or coins change. Each coin change and each item addition ends with a UIManager.UpdateText call
 * so the screen follows the stored values. Each item addition also asks QuestionManager to
 * re-check the order tied to that item. AddStore turns an item index into the matching counter and
 * adds one extra unit while FarmerController.updateSeedBag is set. The three collaborators are
 * cached in Start, so AddCoin, MinusCoin and AddStore need this component's Start to have run
 * before they are called.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreManager : Singleton<StoreManager>
{
    /// <summary>
    /// Neither coin method clamps, so the balance can go below zero unless callers check it before
    /// calling MinusCoin.
    /// </summary>
    public int numberCoin;

    /// <summary>
    /// AddStore raises every counter in this group: indexes 0-4 for the first five, 9-13 for carrot
    /// through rose, and 18-27 for cabbage through watermelon.
    /// </summary>
    public int numberPinkFlower, numberTomato, numberCorn, numberRice, numberYellowFlower,
        numberCarrot, numberChilli, numberGrape, numberLily, numberRose,
        numberCabbage, numberCherry, numberEggplant, numberPepper, numberPineapple, numberRadish, numberRaspberry, numberStrawberry, numberLavender, numberWatermelon;

    /// <summary>
    /// AddStore never touches the seed counters; in this class only ResetStore writes them.
    /// </summary>
    public int numberSeedPinkFlower, numberSeedTomato, numberSeedCorn, numberSeedRice, numberSeedYellowFlower;

    /// <summary>
    /// These processed goods take AddStore indexes 14-17, in the declared order.
    /// </summary>
    public int numberKatchup, numberCheese, numberConfectionery, numberBread;

    /// <summary>
    /// These take AddStore indexes 28-32, in the declared order.
    /// </summary>
    public int numberCake, numberPopcorn, numberGrapeSoda, numberPepperSoda, numberWatermelonSoda;

    /// <summary>
    /// AddStore uses a different order for these than the declaration: index 5 is milk, 6 honey, 7
    /// egg and 8 wool.
    /// </summary>
    public int numberMilk, numberWool, numberEgg, numberHoney;

    /// <summary>
    /// Read only in AddStore, for its updateSeedBag flag.
    /// </summary>
    FarmerController farmerController;
    private QuestionManager questionManager;
    private UIManager uiManager;

    // Start is called before the first frame update
    void Start()
    {
        // All three references come from the shared singletons, and nothing here checks them for
        // null. A call to a public method before Start has run fails on these references.
        uiManager = Singleton<UIManager>.Instance;
        questionManager = Singleton<QuestionManager>.Instance;
        farmerController = Singleton<FarmerController>.Instance;
    }

    public void AddCoin(int value)
    {
        // Any int is added as given, and the label refresh follows immediately.
        numberCoin += value;
        uiManager.UpdateText();
    }

    public void MinusCoin(int value)
    {
        // The amount is subtracted with no check against the current balance. For example, a
        // balance of 5 minus 8 leaves -3.
        numberCoin -= value;
        uiManager.UpdateText();
    }

    /// <summary>
    /// The index i picks the counter and value is the amount to add. An i outside 0-32 matches no
    /// case, so no counter changes and no quest is checked, but the UI refresh at the end still
    /// runs.
    /// </summary>
    public void AddStore(int i, int value)
    {
        // The bonus flag is read on each call, so turning it on or off affects the very next
        // addition.
        if (farmerController.updateSeedBag)
        {
            switch (i)
            {
                // Both branches tick the same orders: 0-4 and 14-32 their own, milk 10, honey
                // 11, egg 13, wool 12, carrot 5 ... rose 9.
                case 0:
                    // With the bonus on, every case adds value + 1. For example, value 3 stores 4,
                    // and value 0 still stores 1.
                    numberPinkFlower += value + 1;
                    questionManager.CheckFinishQuest(0);
                    break;
                case 1:
                    numberTomato += value + 1;
                    questionManager.CheckFinishQuest(1);
                    break;
                case 2:
                    numberCorn += value + 1;
                    questionManager.CheckFinishQuest(2);
                    break;
                case 3:
                    numberRice += value + 1;
                    questionManager.CheckFinishQuest(3);
                    break;
                case 4:
                    numberYellowFlower += value + 1;
                    questionManager.CheckFinishQuest(4);
                    break;
                // The store index and the quest number differ from here through index 13. Adding a
                // new item means picking both numbers to match QuestionManager's orders.
                case 5:
                    numberMilk += value + 1;
                    questionManager.CheckFinishQuest(10);
                    break;
                case 6:
                    numberHoney += value + 1;
                    questionManager.CheckFinishQuest(11);
                    break;
                case 7:
                    numberEgg += value + 1;
                    questionManager.CheckFinishQuest(13);
                    break;
                case 8:
                    numberWool += value + 1;
                    questionManager.CheckFinishQuest(12);
                    break;
                case 9:
                    numberCarrot += value + 1;
                    questionManager.CheckFinishQuest(5);
                    break;
                case 10:
                    numberChilli += value + 1;
                    questionManager.CheckFinishQuest(6);
                    break;
                case 11:
                    numberGrape += value + 1;
                    questionManager.CheckFinishQuest(7);
                    break;
                case 12:
                    numberLily += value + 1;
                    questionManager.CheckFinishQuest(8);
                    break;
                case 13:
                    numberRose += value + 1;
                    questionManager.CheckFinishQuest(9);
                    break;
                // From index 14 on, the store index and the quest number are the same again.
                case 14:
                    numberKatchup += value + 1;
                    questionManager.CheckFinishQuest(14);
                    break;
                case 15:
                    numberCheese += value + 1;
                    questionManager.CheckFinishQuest(15);
                    break;
                case 16:
                    numberConfectionery += value + 1;
                    questionManager.CheckFinishQuest(16);
                    break;
                case 17:
                    numberBread += value + 1;
                    questionManager.CheckFinishQuest(17);
                    break;
                case 18:
                    numberCabbage += value + 1;
                    questionManager.CheckFinishQuest(18);
                    break;
                case 19:
                    numberCherry += value + 1;
                    questionManager.CheckFinishQuest(19);
                    break;
                case 20:
                    numberEggplant += value + 1;
                    questionManager.CheckFinishQuest(20);
                    break;
                case 21:
                    numberPepper += value + 1;
                    questionManager.CheckFinishQuest(21);
                    break;
                case 22:
                    numberPineapple += value + 1;
                    questionManager.CheckFinishQuest(22);
                    break;
                case 23:
                    numberRadish += value + 1;
                    questionManager.CheckFinishQuest(23);
                    break;
                case 24:
                    numberRaspberry += value + 1;
                    questionManager.CheckFinishQuest(24);
                    break;
                case 25:
                    numberStrawberry += value + 1;
                    questionManager.CheckFinishQuest(25);
                    break;
                case 26:
                    numberLavender += value + 1;
                    questionManager.CheckFinishQuest(26);
                    break;
                case 27:
                    numberWatermelon += value + 1;
                    questionManager.CheckFinishQuest(27);
                    break;
                // Indexes 28-32 are the machine-made goods, including the three sodas that
                // WaterMachine produces.
                case 28:
                    numberCake += value + 1;
                    questionManager.CheckFinishQuest(28);
                    break;
                case 29:
                    numberPopcorn += value + 1;
                    questionManager.CheckFinishQuest(29);
                    break;
                case 30:
                    numberGrapeSoda += value + 1;
                    questionManager.CheckFinishQuest(30);
                    break;
                case 31:
                    numberPepperSoda += value + 1;
                    questionManager.CheckFinishQuest(31);
                    break;
                case 32:
                    numberWatermelonSoda += value + 1;
                    questionManager.CheckFinishQuest(32);
                    break;
            }
        }
        else
        {
            // Without the bonus the exact value is added. A negative value therefore lowers the
            // count, with nothing keeping it at or above zero.
            switch (i)
            {
                case 0:
                    numberPinkFlower += value;
                    questionManager.CheckFinishQuest(0);
                    break;
                case 1:
                    numberTomato += value;
                    questionManager.CheckFinishQuest(1);
                    break;
                case 2:
                    numberCorn += value;
                    questionManager.CheckFinishQuest(2);
                    break;
                case 3:
                    numberRice += value;
                    questionManager.CheckFinishQuest(3);
                    break;
                case 4:
                    numberYellowFlower += value;
                    questionManager.CheckFinishQuest(4);
                    break;
                case 5:
                    numberMilk += value;
                    questionManager.CheckFinishQuest(10);
                    break;
                case 6:
                    numberHoney += value;
                    questionManager.CheckFinishQuest(11);
                    break;
                case 7:
                    numberEgg += value;
                    questionManager.CheckFinishQuest(13);
                    break;
                case 8:
                    numberWool += value;
                    questionManager.CheckFinishQuest(12);
                    break;
                case 9:
                    numberCarrot += value;
                    questionManager.CheckFinishQuest(5);
                    break;
                case 10:
                    numberChilli += value;
                    questionManager.CheckFinishQuest(6);
                    break;
                case 11:
                    numberGrape += value;
                    questionManager.CheckFinishQuest(7);
                    break;
                case 12:
                    numberLily += value;
                    questionManager.CheckFinishQuest(8);
                    break;
                case 13:
                    numberRose += value;
                    questionManager.CheckFinishQuest(9);
                    break;
                case 14:
                    numberKatchup += value;
                    questionManager.CheckFinishQuest(14);
                    break;
                case 15:
                    numberCheese += value;
                    questionManager.CheckFinishQuest(15);
                    break;
                case 16:
                    numberConfectionery += value;
                    questionManager.CheckFinishQuest(16);
                    break;
                case 17:
                    numberBread += value;
                    questionManager.CheckFinishQuest(17);
                    break;
                case 18:
                    numberCabbage += value;
                    questionManager.CheckFinishQuest(18);
                    break;
                case 19:
                    numberCherry += value;
                    questionManager.CheckFinishQuest(19);
                    break;
                case 20:
                    numberEggplant += value;
                    questionManager.CheckFinishQuest(20);
                    break;
                case 21:
                    numberPepper += value;
                    questionManager.CheckFinishQuest(21);
                    break;
                case 22:
                    numberPineapple += value;
                    questionManager.CheckFinishQuest(22);
                    break;
                case 23:
                    numberRadish += value;
                    questionManager.CheckFinishQuest(23);
                    break;
                case 24:
                    numberRaspberry += value;
                    questionManager.CheckFinishQuest(24);
                    break;
                case 25:
                    numberStrawberry += value;
                    questionManager.CheckFinishQuest(25);
                    break;
                case 26:
                    numberLavender += value;
                    questionManager.CheckFinishQuest(26);
                    break;
                case 27:
                    numberWatermelon += value;
                    questionManager.CheckFinishQuest(27);
                    break;
                case 28:
                    numberCake += value;
                    questionManager.CheckFinishQuest(28);
                    break;
                case 29:
                    numberPopcorn += value;
                    questionManager.CheckFinishQuest(29);
                    break;
                case 30:
                    numberGrapeSoda += value;
                    questionManager.CheckFinishQuest(30);
                    break;
                case 31:
                    numberPepperSoda += value;
                    questionManager.CheckFinishQuest(31);
                    break;
                case 32:
                    numberWatermelonSoda += value;
                    questionManager.CheckFinishQuest(32);
                    break;
            }
        }
        // Runs after either branch, once per call, even when i matched no case.
        uiManager.UpdateText();
    }

    /// <summary>
    /// Sets every item and seed counter to zero but leaves numberCoin unchanged. It calls neither
    /// UpdateText nor any quest check, so the screen shows the zeros only after a later refresh.
    /// </summary>
    public void ResetStore()
    {
        numberPinkFlower = 0;
        numberTomato = 0;
        numberCorn = 0;
        numberRice = 0;
        numberYellowFlower = 0;

        numberSeedPinkFlower = 0;
        numberSeedTomato = 0;
        numberSeedCorn = 0;
        numberSeedRice = 0;
        numberSeedYellowFlower = 0;

        numberKatchup = 0;
        numberCheese = 0;
        numberConfectionery = 0;
        numberBread = 0;

        numberMilk = 0;
        numberWool = 0;
        numberEgg = 0;
        numberHoney = 0;

        numberCabbage = 0;
        numberCherry = 0;
        numberEggplant = 0;
        numberPepper = 0;
        numberPineapple = 0;
        numberRadish = 0;
        numberRaspberry = 0;
        numberStrawberry = 0;
        numberLavender = 0;
        numberWatermelon = 0;

        numberCake = 0;
        numberPopcorn = 0;
        numberGrapeSoda = 0;
        numberPepperSoda = 0;
        numberWatermelonSoda = 0;
    }
}
