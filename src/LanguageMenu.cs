/*
 * Localises the main menu at startup. It picks Vietnamese or English sprites for the New Game and
 * Load Game buttons and fills the exit prompt, the settings and guide titles, seven tip headings
 * and their bodies. The choice rests only on the device system language, compared by its enum
 * name. Start has to cache the two Image components before LanguageController runs, because the
 * method writes sprites through them.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageMenu : MonoBehaviour
{
    private Image imgBtnNewGame, imgBtnLoadGame;
    public GameObject btnNewGame,btnLoadGame;

    /// <summary>
    /// listSprite needs at least four entries: 0 and 2 are the English New Game and Load Game
    /// sprites, and 1 and 3 the Vietnamese ones.
    /// </summary>
    public Sprite[] listSprite;

    public Text txtInforExit,txtNameSetting,txtTipName;
    public Text txtTips0,txtTips1,txtTips2,txtTips3,txtTips4,txtTips5,txtTips6;
    public Text txtTipsInfor0, txtTipsInfor1, txtTipsInfor2, txtTipsInfor3, txtTipsInfor4, txtTipsInfor5, txtTipsInfor6;
    // Start is called before the first frame update
    void Start()
    {
        // The images are cached here, so calling LanguageController before Start has run would
        // write through null references.
        imgBtnNewGame = btnNewGame.GetComponent<Image>();
        imgBtnLoadGame = btnLoadGame.GetComponent<Image>();
        LanguageController();

    }

    public void LanguageController()  //lấy ngôn ngữ người dùng
    {
        //ngôn ngữ Tiếng Việt
        if (Application.systemLanguage.ToString() == "Vietnamese")
        {
            imgBtnNewGame.sprite = listSprite[1];
            imgBtnLoadGame.sprite = listSprite[3];

            txtInforExit.text = "Bạn có muốn thoát không?";
            txtNameSetting.text = "Cài Đặt";
            txtTipName.text = "Hướng Dẫn";
            // Tip headings are numbered 1 to 7 while the fields run 0 to 6, so txtTips0 carries
            // Tip 1.
            txtTips0.text = "Mẹo 1: Nhiệm vụ";
            txtTips1.text = "Mẹo 2: Mua đồ";
            txtTips2.text = "Mẹo 3: Trồng trọt";
            txtTips3.text = "Mẹo 4: Kho";
            txtTips4.text = "Mẹo 5: Chuồng";
            txtTips5.text = "Mẹo 6: Tối ưu";
            txtTips6.text = "Mẹo 7: Chú ý";

            // Each txtTipsInfor field holds the body text for the heading with the same index.
            txtTipsInfor0.text = "Hoàn thành các đơn hàng bằng cách thu hoạch các sản phẩm từ trồng trọt, chăn nuôi và sản phẩm nhà máy";
            txtTipsInfor1.text = "Click góc trái màn hình. Chọn các vật phẩm cần mua bằng cách giữ và kéo vật phẩm ra khỏi shop.";
            txtTipsInfor2.text = "Click vào túi lấy hạt giống. Sau đó click vào ô đất để trồng cây.";
            txtTipsInfor3.text = "Tiến hành thu hoạch và mang vật phẩm về kho để hoàn thành Nv.";
            txtTipsInfor4.text = "Cho vật nuôi ăn bằng cách lấy các sản phẩm từ trồng trọt. Lưu ý: Mỗi con vật ăn loại cây khác nhau.";
            txtTipsInfor5.text = "Hãy cố gắng sắp xếp các nhà máy và vật nuôi gần loại cây trồng cần thiết để tăng tốc độ thu hoạch";
            txtTipsInfor6.text = "Khi chưa hoàn thành hết các nhiệm vụ, thoát ra sẽ khiến bạn bị mất mùa và phải chơi lại từ đầu. Vì vậy hãy cố gắng lên nhé!!";
        }
        else
        {
            imgBtnNewGame.sprite = listSprite[0];
            imgBtnLoadGame.sprite = listSprite[2];

            txtInforExit.text = "Do you want exit?";
            txtNameSetting.text = "Setting";
            txtTipName.text = "GUIDE";
            txtTips0.text = "Tips 1: Quest";
            txtTips1.text = "Tips 2: Buy shop";
            txtTips2.text = "Tips 3: Crop";
            txtTips3.text = "Tips 4: Store";
            txtTips4.text = "Tips 5: Livestock";
            txtTips5.text = "Tips 6: Optimal";
            txtTips6.text = "Tips 7: Note";

            txtTipsInfor0.text = "Complete quest by harvesting products from horticulture, livestock and produce.";
            txtTipsInfor1.text = "Click the shop button. Choose items to buy by holding and dragging items out of the shop.";
            txtTipsInfor2.text = "Click on the seed bag. Then click on the field to plant the tree.";
            txtTipsInfor3.text = "Conduct the harvest and bring items to the warehouse to complete the quest.";
            txtTipsInfor4.text = "Feed animals by taking products from farming. Note: Each animal eats different plants.";
            txtTipsInfor5.text = "Try to arrange the manufacturer near to the farm to increase the speed of production.";
            txtTipsInfor6.text = "When you have not completed the quest, exit will cause you to lose season and have to play again from the beginning. So please try it up !!";
        }
    }
}
