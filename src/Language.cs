/*
 * Fills the game's fixed UI labels in Vietnamese or English, chosen from the device's system
 * language when the component starts. Every label is an Inspector reference, so each field and the
 * first seven slots of each week array must be assigned, or an assignment throws and the labels
 * after it keep their old text. ChangeLanguage is public and can run again; it rewrites every
 * label from fixed literals and swaps the sprite on each listImgNew image.
 */
using UnityEngine;
using UnityEngine.UI;

public class Language : MonoBehaviour {

	/// <summary>
	/// Short names for the purchasable entries; ChangeLanguage writes each one in both branches, so
	/// a field added here needs a line in each branch.
	/// </summary>
	[Header("================= Txt Name Button =====")]
	public Text txtNameLand;
	public Text txtNameSeedPinkFlower;
	public Text txtNameSeedTomato;
	public Text txtNameSeedCorn;
	public Text txtNameSeedRice;
	public Text txtNameSeedYellowFlower;
	public Text txtNameSeedCarrot;
	public Text txtNameSeedChilli;
	public Text txtNameSeedGrape;
	public Text txtNameSeedLily;
	public Text txtNameSeedRose;
	public Text txtNameSeedCabbage;
	public Text txtNameSeedCherry;
	public Text txtNameSeedEggplant;
	public Text txtNameSeedPepper;
	public Text txtNameSeedPineapple;
	public Text txtNameSeedRadish;
	public Text txtNameSeedRaspberry;
	public Text txtNameSeedStrawberry;
	public Text txtNameSeedVioletFlower;
	public Text txtNameSeedWatermelon;
	public Text txtNameCowshed;
	public Text txtNameHive;
	public Text txtNameSheepcote;
	public Text txtNameOstrichcage;
	public Text txtNameBox;
	public Text txtNameWell;
	public Text txtNameStore;
	public Text txtNamePescitides;
	public Text txtNameTools;
	public Text txtNameKatchup;
	public Text txtNameCheese;
	public Text txtNameConfectionery;
	public Text txtNameBread;
	public Text txtNameCakeMachine;
	public Text txtNamePopcornMachine;
	public Text txtNameWaterMachine;
	public Text txtNameUpdateHand;
	public Text txtNameUpdateWateringCan;
	public Text txtNameUpdateBoots;
	public Text txtNameUpdateMachine;

	/// <summary>
	/// A second set of labels for the same entries. Both branches give them the same strings as the
	/// matching txtName field, except UpdateMachine, which gets a different string, and a few
	/// Vietnamese entries that differ only in letter case.
	/// </summary>
	[Header("================= Txt Infor Button =====")]
	public Text xtxtNameLand;
	public Text xtxtNameSeedPinkFlower;
	public Text xtxtNameSeedTomato;
	public Text xtxtNameSeedCorn;
	public Text xtxtNameSeedRice;
	public Text xtxtNameSeedYellowFlower;
	public Text xtxtNameSeedCarrot;
	public Text xtxtNameSeedChilli;
	public Text xtxtNameSeedGrape;
	public Text xtxtNameSeedLily;
	public Text xtxtNameSeedRose;
	public Text xtxtNameSeedCabbage;
	public Text xtxtNameSeedCherry;
	public Text xtxtNameSeedEggplant;
	public Text xtxtNameSeedPepper;
	public Text xtxtNameSeedPineapple;
	public Text xtxtNameSeedRadish;
	public Text xtxtNameSeedRaspberry;
	public Text xtxtNameSeedStrawberry;
	public Text xtxtNameSeedVioletFlower;
	public Text xtxtNameSeedWatermelon;
	public Text xtxtNameCowshed;
	public Text xtxtNameHive;
	public Text xtxtNameSheepcote;
	public Text xtxtNameOstrichcage;
	public Text xtxtNameBox;
	public Text xtxtNameWell;
	public Text xtxtNameStore;
	public Text xtxtNamePescitides;
	public Text xtxtNameTools;
	public Text xtxtNameKatchup;
	public Text xtxtNameCheese;
	public Text xtxtNameConfectionery;
	public Text xtxtNameBread;
	public Text xtxtNameCakeMachine;
	public Text xtxtNamePopcornMachine;
	public Text xtxtNameWaterMachine;
	public Text xtxtNameUpdateHand;
	public Text xtxtNameUpdateWateringCan;
	public Text xtxtNameUpdateBoots;
	public Text xtxtNameUpdateMachine;

	/// <summary>
	/// Single texts plus four arrays that ChangeLanguage indexes 0 through 6 in both branches, so
	/// each array needs at least seven assigned elements. A shorter array throws
	/// IndexOutOfRangeException partway through and leaves the labels after it unchanged.
	/// </summary>
	[Header("================= Txt Popup Conversation =====")]
	public Text txtQuestion;
	public Text txtFinishQuest;
	public Text txtConversationPopupFinish;
	public Text txtNamePause;
	public Text txtNameGameOver;
	public Text txtConversationPopupGameOver;
	public Text txtNameDialogFinishWeek;
	/// <summary>
	/// Slot 0 receives the first weekday, Monday in the English branch, and slot 6 receives Sunday;
	/// the other three arrays use the same slot order.
	/// </summary>
	public Text[] txtPopupFinishWeekDay;
	public Text[] txtPopupFinishWeekInfor;
	public Text[] txtPopupFinishWeekTime;
	public Text[] txtPopupFinishWeekOften;
	public Text txtpopupRewardVideoInfo;


	[Header("================= Image Panel =====")]
	public Image[] listImgNew;
	/// <summary>
	/// Needs at least two entries whenever listImgNew is non-empty; with an empty listImgNew
	/// neither loop reads this array.
	/// </summary>
	public Sprite[] listSprite;

	/// <summary>
	/// The system language is read only here at start, so a later change shows only if
	/// ChangeLanguage is called again.
	/// </summary>
	void Start () {
		ChangeLanguage ();
	}

	/// <summary>
	/// Rewrites every label and image in one pass. Both branches set the same fields, so the result
	/// depends only on the branch taken, not on what was shown before.
	/// </summary>
	public void ChangeLanguage(){
		// Application.systemLanguage is a SystemLanguage enum, and ToString gives its member name,
		// so this is an exact match on "Vietnamese"; every other value, including Unknown, takes
		// the English branch.
		if (Application.systemLanguage.ToString () == "Vietnamese") {
			// Each assignment is a fixed literal, so a new label needs a string here and in the
			// English branch, or it keeps its scene text in one language.
			txtNameLand.text = "Ruộng";
			txtNameSeedPinkFlower.text = "Hoa Hồng";
			txtNameSeedTomato.text = "Cà Chua";
			txtNameSeedCorn.text = "Ngô";
			txtNameSeedRice.text = "Lúa";
			txtNameSeedYellowFlower.text = "Hoa Cúc";
			txtNameSeedCarrot.text = "Cà Rốt";
			txtNameSeedChilli.text = "Ớt xanh";
			txtNameSeedGrape.text = "Nho";
			txtNameSeedLily.text = "Hoa Ly";
			txtNameSeedRose.text = "Hoa Hồng";
			txtNameSeedCabbage.text = "Bắp Cải";
			txtNameSeedCherry.text = "Sơ Ri";
			txtNameSeedEggplant.text = "Cà Tím";
			txtNameSeedPepper.text = "Ớt Cay";
			txtNameSeedPineapple.text = "Quả Dứa";
			txtNameSeedRadish.text = "Củ Cải";
			txtNameSeedRaspberry.text = "Mâm Xôi";
			txtNameSeedStrawberry.text = "Dâu Tây";
			txtNameSeedVioletFlower.text = "Oải Hương";
			txtNameSeedWatermelon.text = "Dưa Hấu";
			txtNameCowshed.text = "Chuồng Bò";
			txtNameHive.text = "Tổ Ong";
			txtNameSheepcote.text = "Chuồng Dê";
			txtNameOstrichcage.text = "Đà Điểu";
			txtNameBox.text = "Thùng Gỗ";
			txtNameWell.text = "Giếng Nước";
			txtNameStore.text = "Nhà Kho";
			txtNamePescitides.text = "Thuốc Sâu";
			txtNameTools.text = "Dụng Cụ";
			txtNameKatchup.text = "Tương Cà";
			txtNameCheese.text = "Pho Mát";
			txtNameConfectionery.text = "Hộp Mứt";
			txtNameBread.text = "Bánh Mì";
			txtNameCakeMachine.text = "Bánh Ngọt";
			txtNamePopcornMachine.text = "Bỏng Ngô";
			txtNameWaterMachine.text = "Nước Ngọt";
			txtNameUpdateHand.text = "Xô Nước Thần";
			txtNameUpdateWateringCan.text = "Thuốc Thánh";
			txtNameUpdateBoots.text = "Máy Thời Gian";
			txtNameUpdateMachine.text = "Lực sĩ";

			// The same strings as the block above, apart from letter case in a few entries and the
			// UpdateMachine entry.
			xtxtNameLand.text = "Ruộng";
			xtxtNameSeedPinkFlower.text = "Hoa Hồng";
			xtxtNameSeedTomato.text = "Cà Chua";
			xtxtNameSeedCorn.text = "Ngô";
			xtxtNameSeedRice.text = "Lúa";
			xtxtNameSeedYellowFlower.text = "Hoa Cúc";
			xtxtNameSeedCarrot.text = "Cà rốt";
			xtxtNameSeedChilli.text = "Ớt xanh";
			xtxtNameSeedGrape.text = "Nho";
			xtxtNameSeedLily.text = "Hoa Ly";
			xtxtNameSeedRose.text = "Hoa Hồng";
			xtxtNameSeedCabbage.text = "Bắp Cải";
			xtxtNameSeedCherry.text = "Sơ Ri";
			xtxtNameSeedEggplant.text = "Cà Tím";
			xtxtNameSeedPepper.text = "Ớt Cay";
			xtxtNameSeedPineapple.text = "Quả Dứa";
			xtxtNameSeedRadish.text = "Củ Cải";
			xtxtNameSeedRaspberry.text = "Mâm Xôi";
			xtxtNameSeedStrawberry.text = "Dâu Tây";
			xtxtNameSeedVioletFlower.text = "Oải Hương";
			xtxtNameSeedWatermelon.text = "Dưa Hấu";
			xtxtNameCowshed.text = "Chuồng Bò";
			xtxtNameHive.text = "Tổ Ong";
			xtxtNameSheepcote.text = "Chuồng Dê";
			xtxtNameOstrichcage.text = "Đà Điểu";
			xtxtNameBox.text = "Thùng Gỗ";
			xtxtNameWell.text = "Giếng Nước";
			xtxtNameStore.text = "Nhà Kho";
			xtxtNamePescitides.text = "Thuốc Sâu";
			xtxtNameTools.text = "Dụng cụ";
			xtxtNameKatchup.text = "Tương cà";
			xtxtNameCheese.text = "Pho mát";
			xtxtNameConfectionery.text = "Hộp Mứt";
			xtxtNameBread.text = "Bánh mì";
			xtxtNameCakeMachine.text = "Bánh Ngọt";
			xtxtNamePopcornMachine.text = "Bỏng Ngô";
			xtxtNameWaterMachine.text = "Nước Ngọt";
			xtxtNameUpdateHand.text = "Xô nước thần";
			xtxtNameUpdateWateringCan.text = "Thuốc Thánh";
			xtxtNameUpdateBoots.text = "Máy Thời Gian";
			// Unlike most x-prefixed labels, this one does not repeat its txtName counterpart's
			// string; the English branch also gives the two UpdateMachine labels different
			// strings.
			xtxtNameUpdateMachine.text = "Hạt thần";

			// The embedded \n characters split these texts onto separate lines: three for the
			// finish message and two for game over.
			txtQuestion.text = "Nhiệm vụ";
			txtFinishQuest.text = "Hoàn thành";
			txtConversationPopupFinish.text = "Cảm ơn bạn đã hoàn thành yêu cầu của tôi!\nTôi rất hài lòng. \nCảm ơn nhé!";
			txtNamePause.text = "Tạm Dừng";
			txtNameGameOver.text = "Thua Cuộc";
			txtConversationPopupGameOver.text = "Bạn đã làm tôi thất vọng! \nHãy về nâng cao lại tay nghề đi!";	
			txtNameDialogFinishWeek.text = "Tổng Kết";
			// Seven hard-coded writes rather than a loop, so any element past index 6 in these
			// arrays keeps whatever text it already had.
			txtPopupFinishWeekDay [0].text = "Thứ 2";
			txtPopupFinishWeekDay [1].text = "Thứ 3";
			txtPopupFinishWeekDay [2].text = "Thứ 4";
			txtPopupFinishWeekDay [3].text = "Thứ 5";
			txtPopupFinishWeekDay [4].text = "Thứ 6";
			txtPopupFinishWeekDay [5].text = "Thứ 7";
			txtPopupFinishWeekDay [6].text = "Chủ Nhật";
			txtPopupFinishWeekInfor [0].text = "Một ngày đầu tuần hoàn hảo. \nCảm ơn bạn!";
			txtPopupFinishWeekInfor [1].text = "Tôi rất hài lòng về đơn hàng ^^";
			txtPopupFinishWeekInfor [2].text = "Tại sao bạn có thể năng động thế?";
			txtPopupFinishWeekInfor [3].text = "Bạn là một người nông dân chăm chỉ!";
			txtPopupFinishWeekInfor [4].text = "Những nông sản sạch là tuyệt nhất!!";
			txtPopupFinishWeekInfor [5].text = "Cảm ơn bạn! Hãy cố gắng lên nữa nhé!";
			txtPopupFinishWeekInfor [6].text = "Lao động là sức mạnh!!";
			// All seven time labels get the same prefix, and each prefix ends with a space.
			txtPopupFinishWeekTime [0].text = "Thời gian: ";
			txtPopupFinishWeekTime [1].text = "Thời gian: ";
			txtPopupFinishWeekTime [2].text = "Thời gian: ";
			txtPopupFinishWeekTime [3].text = "Thời gian: ";
			txtPopupFinishWeekTime [4].text = "Thời gian: ";
			txtPopupFinishWeekTime [5].text = "Thời gian: ";
			txtPopupFinishWeekTime [6].text = "Thời gian: ";
			// The same prefix goes into all seven slots, as with the time labels above.
			txtPopupFinishWeekOften [0].text = "Tiền công: ";
			txtPopupFinishWeekOften [1].text = "Tiền công: ";
			txtPopupFinishWeekOften [2].text = "Tiền công: ";
			txtPopupFinishWeekOften [3].text = "Tiền công: ";
			txtPopupFinishWeekOften [4].text = "Tiền công: ";
			txtPopupFinishWeekOften [5].text = "Tiền công: ";
			txtPopupFinishWeekOften [6].text = "Tiền công: ";

			// One message split over two lines by \n.
			txtpopupRewardVideoInfo.text = "Không đủ tiền!! \nXem video để được thưởng!!";

			// Vietnamese uses the first sprite for every image.
			for (int i = 0; i < listImgNew.Length; i++) {
				listImgNew [i].sprite = listSprite [0];
			}
		} else {
			// English names, one for each field the Vietnamese branch sets.
			txtNameLand.text = "Land";
			txtNameSeedPinkFlower.text = "Pink Flower";
			txtNameSeedTomato.text = "Tomato";
			txtNameSeedCorn.text = "Corn";
			txtNameSeedRice.text = "Rice";
			txtNameSeedYellowFlower.text = "Yeloow Flower";
			txtNameSeedCarrot.text = "Carrot";
			txtNameSeedChilli.text = "Chilli";
			txtNameSeedGrape.text = "Grape";
			txtNameSeedLily.text = "Lily";
			txtNameSeedRose.text = "Rose";
			txtNameSeedCabbage.text = "Cabbage";
			txtNameSeedCherry.text = "Cherry";
			txtNameSeedEggplant.text = "Eggplant";
			txtNameSeedPepper.text = "Pepper";
			txtNameSeedPineapple.text = "Pineapple";
			txtNameSeedRadish.text = "Radish";
			txtNameSeedRaspberry.text = "Rashberry";
			txtNameSeedStrawberry.text = "Strawberry";
			txtNameSeedVioletFlower.text = "Lavender";
			txtNameSeedWatermelon.text = "Watermelon";
			txtNameCowshed.text = "Cowshed";
			txtNameHive.text = "Hive";
			txtNameSheepcote.text = "Sheepcote";
			txtNameOstrichcage.text = "Ostrich Cage";
			txtNameBox.text = "Box";
			txtNameWell.text = "Well";
			txtNameStore.text = "Store";
			txtNamePescitides.text = "Pescitides";
			txtNameTools.text = "Tools";
			txtNameKatchup.text = "Katchup";
			txtNameCheese.text = "Cheese";
			txtNameConfectionery.text = "Confectionery";
			txtNameBread.text = "Bread";
			txtNameCakeMachine.text = "Cake";
			txtNamePopcornMachine.text = "Popcorn";
			txtNameWaterMachine.text = "Soda";
			txtNameUpdateHand.text = "Fantasic Can";
			txtNameUpdateWateringCan.text = "God Drug";
			txtNameUpdateBoots.text = "Time Machine";
			txtNameUpdateMachine.text = "Stronger";


			// The same strings as the English names above, except the UpdateMachine entry.
			xtxtNameLand.text = "Land";
			xtxtNameSeedPinkFlower.text = "Pink Flower";
			xtxtNameSeedTomato.text = "Tomato";
			xtxtNameSeedCorn.text = "Corn";
			xtxtNameSeedRice.text = "Rice";
			xtxtNameSeedYellowFlower.text = "Yeloow Flower";
			xtxtNameSeedCarrot.text = "Carrot";
			xtxtNameSeedChilli.text = "Chilli";
			xtxtNameSeedGrape.text = "Grape";
			xtxtNameSeedLily.text = "Lily";
			xtxtNameSeedRose.text = "Rose";
			xtxtNameSeedCabbage.text = "Cabbage";
			xtxtNameSeedCherry.text = "Cherry";
			xtxtNameSeedEggplant.text = "Eggplant";
			xtxtNameSeedPepper.text = "Pepper";
			xtxtNameSeedPineapple.text = "Pineapple";
			xtxtNameSeedRadish.text = "Radish";
			xtxtNameSeedRaspberry.text = "Rashberry";
			xtxtNameSeedStrawberry.text = "Strawberry";
			xtxtNameSeedVioletFlower.text = "Lavender";
			xtxtNameSeedWatermelon.text = "Watermelon";
			xtxtNameCowshed.text = "Cowshed";
			xtxtNameHive.text = "Hive";
			xtxtNameSheepcote.text = "Sheepcote";
			xtxtNameOstrichcage.text = "Ostrich Cage";
			xtxtNameBox.text = "Box";
			xtxtNameWell.text = "Well";
			xtxtNameStore.text = "Store";
			xtxtNamePescitides.text = "Pescitides";
			xtxtNameTools.text = "Tools";
			xtxtNameKatchup.text = "Katchup";
			xtxtNameCheese.text = "Cheese";
			xtxtNameConfectionery.text = "Confectionery";
			xtxtNameBread.text = "Bread";
			xtxtNameCakeMachine.text = "Cake";
			xtxtNamePopcornMachine.text = "Popcorn";
			xtxtNameWaterMachine.text = "Soda";
			xtxtNameUpdateHand.text = "Fantasic Can";
			xtxtNameUpdateWateringCan.text = "God Drug";
			xtxtNameUpdateBoots.text = "Time Machine";
			xtxtNameUpdateMachine.text = "God Seed";


			// The same \n line breaks as the Vietnamese texts: three lines for the finish message
			// and two for game over.
			txtQuestion.text = "Question";
			txtFinishQuest.text = "Finish";
			txtConversationPopupFinish.text = "Thank you for completing my request!\nI'm very satisfied. \nThank you!";
			txtNamePause.text = "Pause";
			txtNameGameOver.text = "GameOver";
			txtConversationPopupGameOver.text = "You have disappointed me! \nLet's go on improving your work!";
			txtNameDialogFinishWeek.text = "Report";
			// Index 0 is Monday through index 6 Sunday, the same slot order as the Vietnamese
			// branch.
			txtPopupFinishWeekDay [0].text = "Monday";
			txtPopupFinishWeekDay [1].text = "TuesDay";
			txtPopupFinishWeekDay [2].text = "Wednesday";
			txtPopupFinishWeekDay [3].text = "Thursday";
			txtPopupFinishWeekDay [4].text = "Friday";
			txtPopupFinishWeekDay [5].text = "Saturday";
			txtPopupFinishWeekDay [6].text = "Sunday";
			txtPopupFinishWeekInfor [0].text = "A perfect first day of the week!. \nThank you!";
			txtPopupFinishWeekInfor [1].text = "I am very satisfied ^^";
			txtPopupFinishWeekInfor [2].text = "Why can you be so dynamic?";
			txtPopupFinishWeekInfor [3].text = "I wish I was a good farmer like you!";
			txtPopupFinishWeekInfor [4].text = "The cleanest foods is the best!!";
			txtPopupFinishWeekInfor [5].text = "Thank you! Please try again!";
			txtPopupFinishWeekInfor [6].text = "Labor is power!!";
			txtPopupFinishWeekTime [0].text = "Time: ";
			txtPopupFinishWeekTime [1].text = "Time: ";
			txtPopupFinishWeekTime [2].text = "Time: ";
			txtPopupFinishWeekTime [3].text = "Time: ";
			txtPopupFinishWeekTime [4].text = "Time: ";
			txtPopupFinishWeekTime [5].text = "Time: ";
			txtPopupFinishWeekTime [6].text = "Time: ";
			// The same prefix goes into all seven slots, as with the time labels above.
			txtPopupFinishWeekOften [0].text = "Often: ";
			txtPopupFinishWeekOften [1].text = "Often: ";
			txtPopupFinishWeekOften [2].text = "Often: ";
			txtPopupFinishWeekOften [3].text = "Often: ";
			txtPopupFinishWeekOften [4].text = "Often: ";
			txtPopupFinishWeekOften [5].text = "Often: ";
			txtPopupFinishWeekOften [6].text = "Often: ";

			// Two lines, split by \n.
			txtpopupRewardVideoInfo.text = "Not enough money!! \nWatch the video to get your gift!!";

			// English uses the second sprite, so listSprite needs at least two elements unless
			// listImgNew is empty.
			for (int i = 0; i < listImgNew.Length; i++) {
				listImgNew [i].sprite = listSprite [1];
			}
		}
	}
}
