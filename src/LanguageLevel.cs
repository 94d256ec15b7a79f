/*
 * Fills eighteen pairs of week labels. It writes "Tuần n" when the device system language is
 * Vietnamese and "Week n" for any other language. Start applies this once, and ChangeLanguage is
 * public, so calling it again overwrites every label.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageLevel : MonoBehaviour
{
    public Text txtW1;
    public Text txtW2;
    public Text txtW3;
    public Text txtW4;
    public Text txtW5;
    public Text txtW6;
    public Text txtW7;
    public Text txtW8;
    public Text txtW9;
    public Text txtW10;
    public Text txtW11;
    public Text txtW12;
    public Text txtW13;
    public Text txtW14;
    public Text txtW15;
    public Text txtW16;
    public Text txtW17;
    public Text txtW18;

    public Text txtW1x;
    public Text txtW2x;
    public Text txtW3x;
    public Text txtW4x;
    public Text txtW5x;
    public Text txtW6x;
    public Text txtW7x;
    public Text txtW8x;
    public Text txtW9x;
    public Text txtW10x;
    public Text txtW11x;
    public Text txtW12x;
    public Text txtW13x;
    public Text txtW14x;
    public Text txtW15x;
    public Text txtW16x;
    public Text txtW17x;
    public Text txtW18x;

    // Start is called before the first frame update
    void Start()
    {
        // The labels show whatever text the scene gave them until this first call.
        ChangeLanguage();
    }

    /// <summary>
    /// Every Text field must be assigned in the Inspector. A missing one throws a
    /// NullReferenceException, and the labels after it in the list are then never set.
    /// </summary>
    public void ChangeLanguage()   //lấy ngôn ngữ
    {
        //ngôn ngữ Tiếng Việt
        if (Application.systemLanguage.ToString() == "Vietnamese")
        {
            txtW1.text = "Tuần 1";
            txtW2.text = "Tuần 2";
            txtW3.text = "Tuần 3";
            txtW4.text = "Tuần 4";
            txtW5.text = "Tuần 5";
            txtW6.text = "Tuần 6";
            txtW7.text = "Tuần 7";
            txtW8.text = "Tuần 8";
            txtW9.text = "Tuần 9";
            txtW10.text = "Tuần 10";
            txtW11.text = "Tuần 11";
            txtW12.text = "Tuần 12";
            txtW13.text = "Tuần 13";
            txtW14.text = "Tuần 14";
            txtW15.text = "Tuần 15";
            txtW16.text = "Tuần 16";
            txtW17.text = "Tuần 17";
            txtW18.text = "Tuần 18";

            // The x-suffixed labels receive exactly the same strings as the plain ones, number for
            // number.
            txtW1x.text = "Tuần 1";
            txtW2x.text = "Tuần 2";
            txtW3x.text = "Tuần 3";
            txtW4x.text = "Tuần 4";
            txtW5x.text = "Tuần 5";
            txtW6x.text = "Tuần 6";
            txtW7x.text = "Tuần 7";
            txtW8x.text = "Tuần 8";
            txtW9x.text = "Tuần 9";
            txtW10x.text = "Tuần 10";
            txtW11x.text = "Tuần 11";
            txtW12x.text = "Tuần 12";
            txtW13x.text = "Tuần 13";
            txtW14x.text = "Tuần 14";
            txtW15x.text = "Tuần 15";
            txtW16x.text = "Tuần 16";
            txtW17x.text = "Tuần 17";
            txtW18x.text = "Tuần 18";
        }
        else
        {
            // Week numbers run from 1 to 18 in both branches and match the digits in the field
            // names.
            txtW1.text = "Week 1";
            txtW2.text = "Week 2";
            txtW3.text = "Week 3";
            txtW4.text = "Week 4";
            txtW5.text = "Week 5";
            txtW6.text = "Week 6";
            txtW7.text = "Week 7";
            txtW8.text = "Week 8";
            txtW9.text = "Week 9";
            txtW10.text = "Week 10";
            txtW11.text = "Week 11";
            txtW12.text = "Week 12";
            txtW13.text = "Week 13";
            txtW14.text = "Week 14";
            txtW15.text = "Week 15";
            txtW16.text = "Week 16";
            txtW17.text = "Week 17";
            txtW18.text = "Week 18";

            txtW1x.text = "Week 1";
            txtW2x.text = "Week 2";
            txtW3x.text = "Week 3";
            txtW4x.text = "Week 4";
            txtW5x.text = "Week 5";
            txtW6x.text = "Week 6";
            txtW7x.text = "Week 7";
            txtW8x.text = "Week 8";
            txtW9x.text = "Week 9";
            txtW10x.text = "Week 10";
            txtW11x.text = "Week 11";
            txtW12x.text = "Week 12";
            txtW13x.text = "Week 13";
            txtW14x.text = "Week 14";
            txtW15x.text = "Week 15";
            txtW16x.text = "Week 16";
            txtW17x.text = "Week 17";
            txtW18x.text = "Week 18";
        }
    }
}
