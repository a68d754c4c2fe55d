/*
 * Static helpers that turn game values into display text, colours and rule values for a Unity UI.
 * They fall into four groups: number and money formatting, localized names and descriptions, grade
 * colours, and hard-coded tables for skills, dungeons and enemies. No state is kept between calls.
 * Every localized helper finds the "Lang_Manager" object again and asks its Lang_Manager_Cntr for
 * text by key. getOptionName builds skill option labels from getPrincessName and getSkillName, and
 * getSkillDesc loads a Princess and scales numbers by Data_Manager_Cntr.DamageUpBySkillLevel.
 * getDungeonOpenYN compares saved best clears in ObscuredPrefs with limits from getMaxStage, and
 * getOpenDungeonCondition words the same rules.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// All members are static, so it does not matter whether this component is attached to anything.
/// The localized helpers still need a "Lang_Manager" object in the loaded scene, and the
/// prefs-based ones read save data through ObscuredPrefs.
/// </summary>
public class Common : MonoBehaviour
{
    /// <summary>
    /// Left-pads with zeros to width 2 or 3. For example (7, 3) gives "007" and (42, 3) gives
    /// "042". A number already that wide or wider is returned in full with no padding.
    /// </summary>
    public static string ChangeToStringNumber(int Number, int Length)
    {
        // This start value is what the method returns when the switch finds no case for Length.
        string result = string.Empty;
        // Only widths 2 and 3 are handled. Any other Length returns an empty string whatever the
        // number is.
        switch (Length)
        {
            // Width 2: one leading zero for anything below 10. (7, 2) gives "07", and (42, 2)
            // gives "42".
            case 2:
                // The test is only "below 10", so negative numbers are padded too. (-5, 2) becomes
                // "0-5", with the zero in front of the minus sign.
                if (Number < 10)
                {
                    // Concatenating a string with an int calls the int's ToString, so no format
                    // string is involved.
                    result = "0" + Number;
                }
                else
                {
                    // Ten or more is printed as is. (123, 2) gives "123", which is wider than the
                    // width asked for.
                    result = Number.ToString();
                }
                break;
            // Width 3 has three bands: below 10 gets two zeros, 10–99 gets one, and 100 or more
            // gets none.
            case 3:
                // As with width 2, negatives pass this test. (-3, 3) gives "00-3".
                if (Number < 10)
                {
                    // (7, 3) becomes "00" + "7" = "007".
                    result = "00" + Number;
                }
                else if (Number >= 10 && Number < 100)
                {
                    // The Number >= 10 half always holds here because the first branch took
                    // everything below 10. It only marks the band: 42 becomes "042".
                    result = "0" + Number;
                }
                else
                {
                    // 100 and above, for example 1234, gives "1234" unpadded.
                    result = Number.ToString();
                }
                break;
        }

        // Empty for any Length other than 2 or 3. Otherwise the padded or unpadded digits.
        return result;
    }

    /// <summary>
    /// Returns text, not a number. The result rounds up, so it can never show less than the input.
    /// </summary>
    public static string ChangeFloatTostring(float Number)
    {
        // Rounds up to one decimal place before formatting, not to the nearest. 1.21 gives
        // CeilToInt(12.1) = 13, then 13 * 0.1f, and prints as "1.3". An exact whole result such as
        // 2.0 prints with no '.' and is returned as is.
        string text = (Mathf.CeilToInt(Number * 10f) * 0.1f).ToString();
        // IndexOf returns -1 when there is no '.', which happens when the rounded value prints as
        // a whole number. CeilToInt rounds toward positive infinity, so negatives move toward
        // zero: -1.21 gives CeilToInt(-12.1) = -12 and prints as "-1.2".
        if (text.IndexOf('.').Equals(-1))
        {
            // Whole results such as 3 (from an input of 2.95 → CeilToInt(29.5) = 30 → 3) are
            // returned without a ".0".
            return text;
        }

        // The float product can carry extra digits (13 * 0.1f is not exactly 1.3). Cutting at one
        // digit past the '.' keeps the output to one decimal place. This relies on '.' being the
        // decimal separator in the current culture.
        return text.Substring(0, text.IndexOf('.') + 2);
    }

    /// <summary>
    /// Two-decimal partner of ChangeFloatTostring. It returns text, follows the same ceiling rule
    /// and relies on the same '.' separator. For example 1.234 → CeilToInt(123.4) = 124 → 124 *
    /// 0.01f → "1.24".
    /// </summary>
    public static string ChangeFloatTostring2(float Number)
    {
        // Rounds up to two decimal places. A whole number is returned as it is.
        string text = (Mathf.CeilToInt(Number * 100f) * 0.01f).ToString();
        // No '.' means the rounded value is whole. 2.999 → CeilToInt(299.9) = 300 → "3".
        if (text.IndexOf('.').Equals(-1))
        {
            // A whole result is returned bare, so "3" has no ".00" here, while 1.5 gets "1.50"
            // below.
            return text;
        }

        // The trailing "0" makes sure there are at least two digits after the '.': 1.5 becomes
        // "1.50", and 1.234 becomes "1.240" then "1.24". idx + 3 keeps the point and two decimals.
        return (text + "0").Substring(0, text.IndexOf('.') + 3);
    }

    /// <summary>
    /// Builds a comma-grouped whole-number string from a double by cutting its ToString digits by
    /// hand. Any fraction is dropped first, and only values from 0 up to below 100,000,000,000 get
    /// commas.
    /// </summary>
    public static string ChangeToMoney(double Money)
    {
        // ToString() is called again for every Substring below. The value is a whole number after
        // this step, so each call gives the same digit string.
        if (Money.ToString().IndexOf(".") != -1)
        {
            // length is the position of the '.', so Substring(0, length) keeps exactly the integer
            // digits: "1234.9" has '.' at 4 and keeps "1234".
            int length = Money.ToString().IndexOf(".");
            // The fraction is dropped by cutting the string at the first '.', which truncates
            // toward zero (1234.9 becomes 1234, not 1235). This only happens when ToString() uses
            // '.' as the separator. Under a culture with a decimal comma the fraction is left in
            // place, and the later Substring calls then count from the wrong digits.
            Money = double.Parse(Money.ToString().Substring(0, length));
        }

        // Stays empty if Money is not below 1000 and fits no band below, which is the case for
        // 100,000,000,000 and above.
        string result = string.Empty;
        // Values below 1000 print as they are. A negative value always lands here and prints with
        // no separators.
        if (Money < 1000.0)
        {
            // 0 gives "0" and 999 gives "999". After the fraction step a value such as 999.7 has
            // become 999.
            result = Money.ToString();
        }
        else if (Money >= 1000.0 && Money < 10000.0)
        {
            // Thousands separators are placed by hand for each power of ten. The band picks how
            // many digits come before the first comma. 1234567 falls in the 1,000,000–9,999,999
            // band and becomes "1" + "," + "234" + "," + "567".
            result = Money.ToString().Substring(0, 1) + "," + Money.ToString().Substring(1, 3);
        }
        else if (Money >= 10000.0 && Money < 100000.0)
        {
            // Five digits: 12345 becomes "12" + "," + "345" = "12,345".
            result = Money.ToString().Substring(0, 2) + "," + Money.ToString().Substring(2, 3);
        }
        else if (Money >= 100000.0 && Money < 1000000.0)
        {
            // Six digits: 123456 becomes "123,456".
            result = Money.ToString().Substring(0, 3) + "," + Money.ToString().Substring(3, 3);
        }
        else if (Money >= 1000000.0 && Money < 10000000.0)
        {
            // Seven digits need two commas. Substring(1, 3) and Substring(4, 3) take the two
            // trailing groups of three.
            result = Money.ToString().Substring(0, 1) + "," + Money.ToString().Substring(1, 3) + "," +
                     Money.ToString().Substring(4, 3);
        }
        else if (Money >= 10000000.0 && Money < 100000000.0)
        {
            // Eight digits: 12345678 becomes "12" + "," + "345" + "," + "678".
            result = Money.ToString().Substring(0, 2) + "," + Money.ToString().Substring(2, 3) + "," +
                     Money.ToString().Substring(5, 3);
        }
        else if (Money >= 100000000.0 && Money < 1000000000.0)
        {
            // Nine digits: 123456789 becomes "123,456,789".
            result = Money.ToString().Substring(0, 3) + "," + Money.ToString().Substring(3, 3) + "," +
                     Money.ToString().Substring(6, 3);
        }
        else if (Money >= 1000000000.0 && Money < 10000000000.0)
        {
            // Ten digits need three commas. 1234567890 becomes "1,234,567,890".
            result = Money.ToString().Substring(0, 1) + "," + Money.ToString().Substring(1, 3) + "," +
                     Money.ToString().Substring(4, 3) + "," + Money.ToString().Substring(7, 3);
        }
        else if (Money >= 10000000000.0 && Money < 100000000000.0)
        {
            // The highest band covered is below 100,000,000,000. For that value or anything larger
            // no branch matches and the method returns an empty string.
            result = Money.ToString().Substring(0, 2) + "," + Money.ToString().Substring(2, 3) + "," +
                     Money.ToString().Substring(5, 3) + "," + Money.ToString().Substring(8, 3);
        }

        // The band chosen decides the string, so adding a wider band means adding one more else-if
        // with the next set of Substring offsets.
        return result;
    }

    /// <summary>
    /// Turns a heroine level into a coloured, localized grade label for rich-text UI.
    /// </summary>
    public static string getPrincessLevelName(int PrincessLevel)
    {
        // Every localized lookup in this class finds the "Lang_Manager" object by name on each
        // call. If no active object has that name, GameObject.Find returns null and the
        // .gameObject access throws NullReferenceException. These helpers only work in scenes that
        // contain it.
        GameObject gameObject = GameObject.Find("Lang_Manager").gameObject;
        // If the found object has no Lang_Manager_Cntr component, component is null and the first
        // GetText call below fails.
        Lang_Manager_Cntr component = gameObject.GetComponent<Lang_Manager_Cntr>();
        // Stays empty when no band matches, which only happens for negative levels.
        string result = string.Empty;
        // Levels go in bands of 20 to grades 0–5. The hex colours match the item-grade colours in
        // getItemClassColorTextAndBorder: B2B2B2 is 0.7 grey, 0080FF is (0, 0.5, 1), CC00FF is
        // (0.8, 0, 1). Keep both in step if either changes.
        if (0 <= PrincessLevel && PrincessLevel < 20)
        {
            // The <color> tags are Unity rich text. They only render in a text component with rich
            // text turned on, and would show as literal text anywhere else.
            result = "<color=#B2B2B2FF>" + component.GetText("GRADE_0") + "</color>";
        }
        else if (20 <= PrincessLevel && PrincessLevel < 40)
        {
            // 00FF00 is pure green, the same as Magic's (0, 1, 0) colour.
            result = "<color=#00FF00FF>" + component.GetText("GRADE_1") + "</color>";
        }
        else if (40 <= PrincessLevel && PrincessLevel < 60)
        {
            // Level 40 belongs here, not to the band below, because each lower bound is inclusive
            // and each upper bound exclusive.
            result = "<color=#0080FFFF>" + component.GetText("GRADE_2") + "</color>";
        }
        else if (60 <= PrincessLevel && PrincessLevel < 80)
        {
            // Levels 60–79 use GRADE_3 in the purple that Epic items use.
            result = "<color=#CC00FFFF>" + component.GetText("GRADE_3") + "</color>";
        }
        else if (80 <= PrincessLevel && PrincessLevel < 100)
        {
            // FF8000 is (1, 0.5, 0), the Legend orange.
            result = "<color=#FF8000FF>" + component.GetText("GRADE_4") + "</color>";
        }
        else if (100 <= PrincessLevel)
        {
            // The top band has no upper limit, so level 100 and level 5000 both show GRADE_5 in
            // Artifact red.
            result = "<color=#FF0000FF>" + component.GetText("GRADE_5") + "</color>";
        }

        // A negative level matches no band and returns an empty string, not a grey Normal label.
        return result;
    }

    /// <summary>
    /// The class string is appended straight to the key, so its spelling and case must match the
    /// language table.
    /// </summary>
    public static string getPrincessClassName(string PrincessClass)
    {
        // Same per-call scene search as the other localized helpers, with the same failure if
        // "Lang_Manager" is absent.
        GameObject gameObject = GameObject.Find("Lang_Manager").gameObject;
        Lang_Manager_Cntr component = gameObject.GetComponent<Lang_Manager_Cntr>();
        string result = string.Empty;
        // A class string "X" looks up "PRINCESS_CLASS_X". A null string concatenates as empty,
        // giving the bare prefix "PRINCESS_CLASS_".
        result = component.GetText("PRINCESS_CLASS_" + PrincessClass);
        // Whatever GetText returns for the key is passed through without change.
        return result;
    }

    /// <summary>
    /// Heroine types A–L are used as key suffixes here and in the skill and option lookups.
    /// </summary>
    public static string getPrincessName(string PrincessType)
    {
        // The lookup is repeated on every call, including each time getOptionName builds a skill
        // label.
        GameObject gameObject = GameObject.Find("Lang_Manager").gameObject;
        Lang_Manager_Cntr component = gameObject.GetComponent<Lang_Manager_Cntr>();
        string result = string.Empty;
        // Type "A" looks up "PRINCESS_NAME_A". The type is not checked against A–L here, so any
        // string makes a key.
        result = component.GetText("PRINCESS_NAME_" + PrincessType);
        return result;
    }

    /// <summary>
    /// Item type keys are returned unchanged except SniperGun, which becomes "Gun". Types not
    /// listed, such as the SubWeapon slot, return an empty string.
    /// </summary>
    public static string getItemType1Name(string ItemType)
    {
        string result = string.Empty;
        // String switches compare exactly and case-sensitively: "axe" or "AXE" returns an empty
        // string, and a null ItemType matches no case and also returns empty.
        switch (ItemType)
        {
            // Weapon types come first in the list and equipment slots after them. The order has no
            // effect on the result.
            case "Axe":
                result = "Axe";
                break;
            case "Claw":
                result = "Claw";
                break;
            case "Dagger":
                result = "Dagger";
                break;
            case "GreatSword":
                result = "GreatSword";
                break;
            case "Hammer":
                result = "Hammer";
                break;
            case "Scythe":
                result = "Scythe";
                break;
            // SniperGun is the only case whose output differs from its input.
            case "SniperGun":
                result = "Gun";
                break;
            case "Spear":
                result = "Spear";
                break;
            case "Sword":
                result = "Sword";
                break;
            case "Staff":
                result = "Staff";
                break;
            case "Lancer":
                result = "Lancer";
                break;
            // Armor and the cases after it are worn equipment. They are handled the same way as
            // the weapons.
            case "Armor":
                result = "Armor";
                break;
            case "Belt":
                result = "Belt";
                break;
            case "Coat":
                result = "Coat";
                break;
            case "Gloves":
                result = "Gloves";
                break;
            case "Helmet":
                result = "Helmet";
                break;
            case "Shield":
                result = "Shield";
                break;
            case "Shoes":
                result = "Shoes";
                break;
            case "Necklace":
                result = "Necklace";
                break;
            case "Ring":
                result = "Ring";
                break;
        }

        // Either the same word as the input, "Gun", or empty.
        return result;
    }

    /// <summary>
    /// Same RGB per grade as getItemClassColorTextAndBorder but at half alpha, for the glow behind
    /// an icon. An unknown grade gives default(Color), which is transparent black and hides the
    /// glow.
    /// </summary>
    public static Color getItemClassColorBackLight(string ItemClass)
    {
        // default(Color) is (0, 0, 0, 0), which is what an unknown or null grade returns.
        Color result = default(Color);
        // Grade names must match exactly. "normal" in lower case falls through to the transparent
        // default.
        switch (ItemClass)
        {
            case "Normal":
                // Grey at 0.7 in each channel, half transparent.
                result = new Color(0.7f, 0.7f, 0.7f, 0.5f);
                break;
            // Magic uses pure green.
            case "Magic":
                result = new Color(0f, 1f, 0f, 0.5f);
                break;
            // Rare uses the (0, 0.5, 1) blue.
            case "Rare":
                result = new Color(0f, 0.5f, 1f, 0.5f);
                break;
            case "Epic":
                result = new Color(0.8f, 0f, 1f, 0.5f);
                break;
            // Legend uses (1, 0.5, 0) orange.
            case "Legend":
                result = new Color(1f, 0.5f, 0f, 0.5f);
                break;
            // Artifact uses pure red.
            case "Artifact":
                result = new Color(1f, 0f, 0f, 0.5f);
                break;
        }

        // Only the alpha differs from getItemClassColorTextAndBorder, so changing a grade's RGB
        // means changing both methods.
        return result;
    }

    /// <summary>
    /// Fully opaque grade colours for text and frames. Unknown grades give transparent
    /// default(Color), so text coloured with it disappears.
    /// </summary>
    public static Color getItemClassColorTextAndBorder(string ItemClass)
    {
        // Starts transparent and is replaced only when the grade string matches a case exactly.
        Color result = default(Color);
        switch (ItemClass)
        {
            // Normal grey at full alpha. getPrincessLevelName's B2B2B2 is this same 0.7 grey.
            case "Normal":
                result = new Color(0.7f, 0.7f, 0.7f, 1f);
                break;
            // Green, shared with getItemUpgradeassColorText levels 5–8.
            case "Magic":
                result = new Color(0f, 1f, 0f, 1f);
                break;
            case "Rare":
                result = new Color(0f, 0.5f, 1f, 1f);
                break;
            case "Epic":
                result = new Color(0.8f, 0f, 1f, 1f);
                break;
            case "Legend":
                result = new Color(1f, 0.5f, 0f, 1f);
                break;
            // Red, shared with upgrade level 20 and the top princess level band.
            case "Artifact":
                result = new Color(1f, 0f, 0f, 1f);
                break;
        }

        // Opaque grade colour, or transparent black for anything unrecognised.
        return result;
    }

    /// <summary>
    /// Set numbers map to grades in bands: 1–7 Normal, 8–14 Magic, 15–21 Rare, 22–28 Epic, 29–34
    /// Legend (six, not seven), 35–46 Artifact (twelve). Zero and negative numbers count as Normal.
    /// </summary>
    public static string getClassBySetNo(int SetNo)
    {
        // "Normal" is both the starting value and the first band, so low numbers and numbers above
        // 46 give the same answer.
        string result = "Normal";
        // The bands are tested in rising order and each checks only its upper bound, so reaching a
        // branch means every earlier bound failed. 20 fails ≤7 and ≤14, then passes ≤21 and
        // becomes "Rare". 35 fails ≤34 and becomes "Artifact".
        if (SetNo <= 7)
        {
            result = "Normal";
        }
        else if (SetNo <= 14)
        {
            // 8 through 14 inclusive give "Magic".
            result = "Magic";
        }
        else if (SetNo <= 21)
        {
            result = "Rare";
        }
        else if (SetNo <= 28)
        {
            result = "Epic";
        }
        else if (SetNo <= 34)
        {
            // Only 29 through 34 give "Legend".
            result = "Legend";
        }
        else if (SetNo <= 46)
        {
            // 46 is the last number that gives "Artifact". 47 skips every branch.
            result = "Artifact";
        }

        // Set numbers above 46 pass no branch and keep the initial "Normal", the same as the
        // lowest band.
        return result;
    }

    /// <summary>
    /// Upgrade levels go in fours to the same colours as item grades: 1–4 Normal grey, 5–8 Magic
    /// green, 9–12 Rare blue, 13–16 Epic purple, 17–19 Legend orange, and only 20 Artifact red.
    /// Level 0 or anything above 20 returns default(Color), which is fully transparent.
    /// </summary>
    public static Color getItemUpgradeassColorText(int UpgradeLevel)
    {
        // Transparent until a case from 1 to 20 sets a colour.
        Color result = default(Color);
        // An int switch with one case per level. Negative levels, 0 and anything past 20 fall
        // through.
        switch (UpgradeLevel)
        {
            // Each case builds a new Color with the same RGB as the matching grade in
            // getItemClassColorTextAndBorder, so a grade colour change there has to be repeated
            // here.
            case 1:
                result = new Color(0.7f, 0.7f, 0.7f, 1f);
                break;
            case 2:
                result = new Color(0.7f, 0.7f, 0.7f, 1f);
                break;
            case 3:
                result = new Color(0.7f, 0.7f, 0.7f, 1f);
                break;
            case 4:
                result = new Color(0.7f, 0.7f, 0.7f, 1f);
                break;
            // Level 5 is the first green level.
            case 5:
                result = new Color(0f, 1f, 0f, 1f);
                break;
            case 6:
                result = new Color(0f, 1f, 0f, 1f);
                break;
            case 7:
                result = new Color(0f, 1f, 0f, 1f);
                break;
            case 8:
                result = new Color(0f, 1f, 0f, 1f);
                break;
            // Level 9 is the first blue level.
            case 9:
                result = new Color(0f, 0.5f, 1f, 1f);
                break;
            case 10:
                result = new Color(0f, 0.5f, 1f, 1f);
                break;
            case 11:
                result = new Color(0f, 0.5f, 1f, 1f);
                break;
            case 12:
                result = new Color(0f, 0.5f, 1f, 1f);
                break;
            // Level 13 is the first purple level.
            case 13:
                result = new Color(0.8f, 0f, 1f, 1f);
                break;
            case 14:
                result = new Color(0.8f, 0f, 1f, 1f);
                break;
            case 15:
                result = new Color(0.8f, 0f, 1f, 1f);
                break;
            case 16:
                result = new Color(0.8f, 0f, 1f, 1f);
                break;
            // Only three levels share this orange, one fewer than the bands below, because 20
            // alone takes red.
            case 17:
                result = new Color(1f, 0.5f, 0f, 1f);
                break;
            case 18:
                result = new Color(1f, 0.5f, 0f, 1f);
                break;
            case 19:
                result = new Color(1f, 0.5f, 0f, 1f);
                break;
            // Level 20 is the only level whose colour matches Artifact.
            case 20:
                result = new Color(1f, 0f, 0f, 1f);
                break;
        }

        // Opaque colour for levels 1–20, transparent for any other value.
        return result;
    }

    /// <summary>
    /// Experience needed to fill level LV, as a closed formula with no table.
    /// </summary>
    public static int getExpMaxValue(int LV)
    {
        // Replaced at once by the formula, so the 0 is never returned.
        int result = 0;
        // (1 + LV²) × 25 in int arithmetic. LV 1 needs 50, LV 10 needs 2525, and LV 0 still needs
        // 25. Above LV 9268 the product goes past int.MaxValue and wraps to a negative number.
        result = (1 + LV * LV) * 25;
        // A negative LV squares to the same value as its positive: LV -3 gives (1 + 9) × 25 = 250,
        // the same as LV 3.
        return result;
    }

    /// <summary>
    /// Slot keys are listed in a fixed order. Callers that walk the array in step with other
    /// per-slot data rely on that order. A new array is built on every call, so changing it cannot
    /// affect other callers.
    /// </summary>
    public static string[] getInvPrincessList()
    {
        // Ten slot keys, each ending in "_1". They cover the same slots that getItemType1Name
        // names, with SubWeapon and Weapon as slots rather than item types.
        string[] result = new string[]
        {
            "InvPrincessRing_1", "InvPrincessNecklace_1", "InvPrincessCoat_1", "InvPrincessSubWeapon_1",
            "InvPrincessWeapon_1", "InvPrincessHelmet_1", "InvPrincessGloves_1", "InvPrincessArmor_1",
            "InvPrincessBelt_1", "InvPrincessShoes_1"
        };
        // Arrays are reference types, but this one is new on each call, so the caller may change
        // or keep it freely.
        return result;
    }

    /// <summary>
    /// Uses the key "SET_FIRST_NAME_" plus the set number as given, so the number must be passed in
    /// the same form the language table uses, for example without zero padding.
    /// </summary>
    public static string getSetItemFirstName(string SetNo)
    {
        // Needs the "Lang_Manager" object like every other localized helper.
        GameObject gameObject = GameObject.Find("Lang_Manager").gameObject;
        Lang_Manager_Cntr component = gameObject.GetComponent<Lang_Manager_Cntr>();
        string result = string.Empty;
        // Set number "12" looks up "SET_FIRST_NAME_12". A null SetNo concatenates as empty and
        // looks up the bare prefix.
        result = component.GetText("SET_FIRST_NAME_" + SetNo);
        return result;
    }

    /// <summary>
    /// Same lookup as getSetItemFirstName but with the "SET_SHORT_" key, for places with less room.
    /// </summary>
    public static string getSetItemFirstNameForSetApply(string SetNo)
    {
        // Same scene search and same failure if "Lang_Manager" is missing.
        GameObject gameObject = GameObject.Find("Lang_Manager").gameObject;
        Lang_Manager_Cntr component = gameObject.GetComponent<Lang_Manager_Cntr>();
        string result = string.Empty;
        // Set number "12" looks up "SET_SHORT_FIRST_NAME_12". The prefix differs from the doc's
        // "SET_SHORT_" wording only in the extra "FIRST_NAME_" part.
        result = component.GetText("SET_SHORT_FIRST_NAME_" + SetNo);
        return result;
    }

    /// <summary>
    /// Turns an option key into a display label. Plain stats become one localized word, and
    /// Skill_&lt;heroine&gt;_&lt;n&gt; keys become a three-part phrase.
    /// </summary>
    public static string getOptionName(string OptionName)
    {
        // The scene search runs before the switch, so even an unlisted name, which is returned
        // unchanged, still needs "Lang_Manager" in the scene.
        GameObject gameObject = GameObject.Find("Lang_Manager").gameObject;
        Lang_Manager_Cntr component = gameObject.GetComponent<Lang_Manager_Cntr>();
        // Any option name not listed below is returned unchanged, so a new option shows its raw
        // key until a case is added for it here.
        string result = OptionName;
        // A null OptionName matches no case, so result keeps the null it was given and null is
        // returned.
        switch (OptionName)
        {
            // The plain stat options all use the key "OPTION_NAME_" plus the option name exactly
            // as given, so the option name and the localization key have to match letter for
            // letter.
            case "Physics_Damage":
                // "Physics_Damage" looks up "OPTION_NAME_Physics_Damage". Each stat case below
                // repeats this exact expression, so it could also be written as one shared path.
                result = component.GetText("OPTION_NAME_" + OptionName);
                break;
            case "Critical_Percent":
                result = component.GetText("OPTION_NAME_" + OptionName);
                break;
            case "Critical_Damage":
                result = component.GetText("OPTION_NAME_" + OptionName);
                break;
            case "Boss_Add_Damage":
                result = component.GetText("OPTION_NAME_" + OptionName);
                break;
            case "ST_Regen":
                result = component.GetText("OPTION_NAME_" + OptionName);
                break;
            case "Max_Behavior":
                result = component.GetText("OPTION_NAME_" + OptionName);
                break;
            case "Start_Behavior":
                result = component.GetText("OPTION_NAME_" + OptionName);
                break;
            case "Max_HP":
                result = component.GetText("OPTION_NAME_" + OptionName);
                break;
            case "Physics_Defence":
                result = component.GetText("OPTION_NAME_" + OptionName);
                break;
            case "Avoid_Percent":
                result = component.GetText("OPTION_NAME_" + OptionName);
                break;
            case "HP_Regen":
                result = component.GetText("OPTION_NAME_" + OptionName);
                break;
            case "Stun_Reg":
                result = component.GetText("OPTION_NAME_" + OptionName);
                break;
            case "Blood_Percent":
                result = component.GetText("OPTION_NAME_" + OptionName);
                break;
            case "Blood_Damage":
                result = component.GetText("OPTION_NAME_" + OptionName);
                break;
            case "Bleeding_Percent":
                result = component.GetText("OPTION_NAME_" + OptionName);
                break;
            case "Bleeding_Damage":
                result = component.GetText("OPTION_NAME_" + OptionName);
                break;
            case "Direct_Die_Percent":
                result = component.GetText("OPTION_NAME_" + OptionName);
                break;
            // STR, DEX and CON are the last plain stats. Their keys are "OPTION_NAME_STR" and so
            // on, in capitals as given.
            case "STR":
                result = component.GetText("OPTION_NAME_" + OptionName);
                break;
            case "DEX":
                result = component.GetText("OPTION_NAME_" + OptionName);
                break;
            case "CON":
                result = component.GetText("OPTION_NAME_" + OptionName);
                break;
            case "Skill_A_0":
                // Skill options read "Skill_<heroine>_<skill>" and are shown as heroine name,
                // skill name, and the localized skill suffix, joined by spaces. Each call repeats
                // the Lang_Manager lookup inside getPrincessName and getSkillName. Only heroines
                // A–L and skills 0–4 are covered.
                result = getPrincessName("A") + " " + getSkillName("A", 0) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                // Three separate GetText calls and two scene searches run for a single skill
                // label.
                break;
            // Skill number 1 differs only in the argument passed to getSkillName. The heroine name
            // and the suffix are unchanged.
            case "Skill_A_1":
                result = getPrincessName("A") + " " + getSkillName("A", 1) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_A_2":
                result = getPrincessName("A") + " " + getSkillName("A", 2) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_A_3":
                result = getPrincessName("A") + " " + getSkillName("A", 3) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_A_4":
                result = getPrincessName("A") + " " + getSkillName("A", 4) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            // Heroine B's block repeats A's five cases with "B". Every heroine from A to L follows
            // this layout.
            case "Skill_B_0":
                result = getPrincessName("B") + " " + getSkillName("B", 0) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_B_1":
                result = getPrincessName("B") + " " + getSkillName("B", 1) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_B_2":
                result = getPrincessName("B") + " " + getSkillName("B", 2) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_B_3":
                result = getPrincessName("B") + " " + getSkillName("B", 3) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_B_4":
                result = getPrincessName("B") + " " + getSkillName("B", 4) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_C_0":
                result = getPrincessName("C") + " " + getSkillName("C", 0) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_C_1":
                result = getPrincessName("C") + " " + getSkillName("C", 1) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_C_2":
                result = getPrincessName("C") + " " + getSkillName("C", 2) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_C_3":
                result = getPrincessName("C") + " " + getSkillName("C", 3) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_C_4":
                result = getPrincessName("C") + " " + getSkillName("C", 4) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            // Heroine D. The pattern is unchanged: name, skill name, then the shared
            // OPTION_NAME_SKILL suffix.
            case "Skill_D_0":
                result = getPrincessName("D") + " " + getSkillName("D", 0) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_D_1":
                result = getPrincessName("D") + " " + getSkillName("D", 1) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_D_2":
                result = getPrincessName("D") + " " + getSkillName("D", 2) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_D_3":
                result = getPrincessName("D") + " " + getSkillName("D", 3) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_D_4":
                result = getPrincessName("D") + " " + getSkillName("D", 4) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_E_0":
                result = getPrincessName("E") + " " + getSkillName("E", 0) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_E_1":
                result = getPrincessName("E") + " " + getSkillName("E", 1) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_E_2":
                result = getPrincessName("E") + " " + getSkillName("E", 2) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_E_3":
                result = getPrincessName("E") + " " + getSkillName("E", 3) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_E_4":
                result = getPrincessName("E") + " " + getSkillName("E", 4) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            // Heroine F's five skill options.
            case "Skill_F_0":
                result = getPrincessName("F") + " " + getSkillName("F", 0) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_F_1":
                result = getPrincessName("F") + " " + getSkillName("F", 1) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_F_2":
                result = getPrincessName("F") + " " + getSkillName("F", 2) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_F_3":
                result = getPrincessName("F") + " " + getSkillName("F", 3) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_F_4":
                result = getPrincessName("F") + " " + getSkillName("F", 4) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_G_0":
                result = getPrincessName("G") + " " + getSkillName("G", 0) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_G_1":
                result = getPrincessName("G") + " " + getSkillName("G", 1) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_G_2":
                result = getPrincessName("G") + " " + getSkillName("G", 2) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_G_3":
                result = getPrincessName("G") + " " + getSkillName("G", 3) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_G_4":
                result = getPrincessName("G") + " " + getSkillName("G", 4) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_H_0":
                result = getPrincessName("H") + " " + getSkillName("H", 0) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_H_1":
                result = getPrincessName("H") + " " + getSkillName("H", 1) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_H_2":
                result = getPrincessName("H") + " " + getSkillName("H", 2) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_H_3":
                result = getPrincessName("H") + " " + getSkillName("H", 3) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_H_4":
                result = getPrincessName("H") + " " + getSkillName("H", 4) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            // Heroine I's skill options. Their labels use getSkillName, which only knows skills
            // 0–4, matching the cases here.
            case "Skill_I_0":
                result = getPrincessName("I") + " " + getSkillName("I", 0) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_I_1":
                result = getPrincessName("I") + " " + getSkillName("I", 1) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_I_2":
                result = getPrincessName("I") + " " + getSkillName("I", 2) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_I_3":
                result = getPrincessName("I") + " " + getSkillName("I", 3) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_I_4":
                result = getPrincessName("I") + " " + getSkillName("I", 4) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_J_0":
                result = getPrincessName("J") + " " + getSkillName("J", 0) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_J_1":
                result = getPrincessName("J") + " " + getSkillName("J", 1) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_J_2":
                result = getPrincessName("J") + " " + getSkillName("J", 2) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_J_3":
                result = getPrincessName("J") + " " + getSkillName("J", 3) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_J_4":
                result = getPrincessName("J") + " " + getSkillName("J", 4) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_K_0":
                result = getPrincessName("K") + " " + getSkillName("K", 0) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_K_1":
                result = getPrincessName("K") + " " + getSkillName("K", 1) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_K_2":
                result = getPrincessName("K") + " " + getSkillName("K", 2) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_K_3":
                result = getPrincessName("K") + " " + getSkillName("K", 3) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_K_4":
                result = getPrincessName("K") + " " + getSkillName("K", 4) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            // Heroine L is the last block. A key such as "Skill_M_0" would reach no case and be
            // shown raw.
            case "Skill_L_0":
                result = getPrincessName("L") + " " + getSkillName("L", 0) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_L_1":
                result = getPrincessName("L") + " " + getSkillName("L", 1) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_L_2":
                result = getPrincessName("L") + " " + getSkillName("L", 2) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_L_3":
                result = getPrincessName("L") + " " + getSkillName("L", 3) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                break;
            case "Skill_L_4":
                result = getPrincessName("L") + " " + getSkillName("L", 4) + " " +
                         component.GetText("OPTION_NAME_SKILL");
                // After the last skill case, only unlisted names keep their original text.
                break;
        }

        // A localized label, a skill phrase, the raw input, or null for a null input.
        return result;
    }

    /// <summary>
    /// Appends a percent sign to the values of percentage options. The value arrives already as
    /// text and is not parsed or changed.
    /// </summary>
    public static string getOptionValue(string OptionName, string OptionValue)
    {
        // Only the options listed below get a "%" suffix. Flat options such as Physics_Damage,
        // Max_HP, STR and the regen values are returned as given, and an unknown name is never
        // changed.
        string result = OptionValue;
        // Exact, case-sensitive match. "critical_percent" gets no suffix.
        switch (OptionName)
        {
            // A name must appear here as well as in getOptionName for its value to show as a
            // percent. The two lists are kept apart.
            case "Critical_Percent":
                // ("Critical_Percent", "15") gives "15%". A null OptionValue becomes "%", because
                // concatenating null with a string treats it as empty.
                result += "%";
                break;
            // Critical_Damage is the only damage-type option that gets "%". Physics_Damage and
            // Blood_Damage are left flat.
            case "Critical_Damage":
                result += "%";
                break;
            case "Boss_Add_Damage":
                result += "%";
                break;
            case "Avoid_Percent":
                result += "%";
                break;
            case "Stun_Reg":
                result += "%";
                break;
            case "Blood_Percent":
                result += "%";
                break;
            case "Bleeding_Percent":
                result += "%";
                break;
            case "Direct_Die_Percent":
                result += "%";
                break;
        }

        // The value string, with "%" for the eight percentage options.
        return result;
    }

    /// <summary>
    /// Type chooses between the whole-number count ("int") and its fractional partner (anything
    /// else).
    /// </summary>
    public static float getSkillBehaviorCount(string PrincessType, int SkillType, string Type)
    {
        // Overwritten by one of the two table values before returning. It is never returned as 0
        // on its own.
        float result = 0f;
        // The fractional value, returned for any Type other than "int". It stays 0 unless a table
        // case sets it.
        float num = 0f;
        // The whole-number count, returned for Type "int".
        float num2 = 0f;
        // For each heroine and skill, num2 is a whole count and num is roughly 1/num2, stored to
        // two decimals (3 pairs with 0.33, 4 with 0.25, 5 with 0.2). The two must be changed
        // together or the whole and fractional readings will disagree.
        switch (PrincessType)
        {
            // Each heroine has an inner switch on SkillType. Numbers 0–4 carry values, and 5 is
            // listed but sets nothing.
            case "A":
                switch (SkillType)
                {
                    // Heroine A's skills 0 and 1 both count 1.
                    case 0:
                        num2 = 1f;
                        num = 1f;
                        break;
                    case 1:
                        num2 = 1f;
                        num = 1f;
                        break;
                    case 2:
                        num2 = 2f;
                        num = 0.5f;
                        break;
                    // 0.33 × 3 = 0.99, so multiplying the fractional value by the count does not
                    // give exactly 1 for the 3-count skills.
                    case 3:
                        num2 = 3f;
                        num = 0.33f;
                        break;
                    case 4:
                        num2 = 2f;
                        num = 0.5f;
                        break;
                    // Listed with no assignment, so A's skill 5 ends with both values still 0.
                    case 5:
                        break;
                }

                break;
            // Heroine B reaches the largest count in its row, 4, on skill 4.
            case "B":
                switch (SkillType)
                {
                    case 0:
                        num2 = 1f;
                        num = 1f;
                        break;
                    case 1:
                        num2 = 1f;
                        num = 1f;
                        break;
                    case 2:
                        num2 = 3f;
                        num = 0.33f;
                        break;
                    case 3:
                        num2 = 2f;
                        num = 0.5f;
                        break;
                    case 4:
                        num2 = 4f;
                        num = 0.25f;
                        break;
                    case 5:
                        break;
                }

                break;
            case "C":
                switch (SkillType)
                {
                    case 0:
                        num2 = 1f;
                        num = 1f;
                        break;
                    case 1:
                        num2 = 1f;
                        num = 1f;
                        break;
                    case 2:
                        num2 = 2f;
                        num = 0.5f;
                        break;
                    case 3:
                        num2 = 2f;
                        num = 0.5f;
                        break;
                    case 4:
                        num2 = 3f;
                        num = 0.33f;
                        break;
                    case 5:
                        break;
                }

                break;
            case "D":
                switch (SkillType)
                {
                    case 0:
                        num2 = 1f;
                        num = 1f;
                        break;
                    case 1:
                        num2 = 2f;
                        num = 0.5f;
                        break;
                    case 2:
                        num2 = 2f;
                        num = 0.5f;
                        break;
                    case 3:
                        num2 = 4f;
                        num = 0.25f;
                        break;
                    case 4:
                        num2 = 3f;
                        num = 0.33f;
                        break;
                    case 5:
                        break;
                }

                break;
            case "E":
                switch (SkillType)
                {
                    case 0:
                        num2 = 1f;
                        num = 1f;
                        break;
                    case 1:
                        num2 = 1f;
                        num = 1f;
                        break;
                    case 2:
                        num2 = 3f;
                        num = 0.33f;
                        break;
                    case 3:
                        num2 = 2f;
                        num = 0.5f;
                        break;
                    case 4:
                        num2 = 4f;
                        num = 0.25f;
                        break;
                    case 5:
                        break;
                }

                break;
            // Heroine F counts 1, 2, 2, 3, 4 for skills 0–4.
            case "F":
                switch (SkillType)
                {
                    case 0:
                        num2 = 1f;
                        num = 1f;
                        break;
                    case 1:
                        num2 = 2f;
                        num = 0.5f;
                        break;
                    case 2:
                        num2 = 2f;
                        num = 0.5f;
                        break;
                    case 3:
                        num2 = 3f;
                        num = 0.33f;
                        break;
                    case 4:
                        num2 = 4f;
                        num = 0.25f;
                        break;
                    case 5:
                        break;
                }

                break;
            case "G":
                switch (SkillType)
                {
                    case 0:
                        num2 = 1f;
                        num = 1f;
                        break;
                    case 1:
                        // This skill is set to 0 in both values on purpose in the table, the same
                        // as skill 5 and any unknown heroine or skill number, which also leave
                        // both at 0.
                        num2 = 0f;
                        num = 0f;
                        break;
                    case 2:
                        num2 = 2f;
                        num = 0.5f;
                        break;
                    case 3:
                        num2 = 3f;
                        num = 0.33f;
                        break;
                    case 4:
                        // 5 is the largest count in the whole table, and 0.2 is its exact partner.
                        num2 = 5f;
                        num = 0.2f;
                        break;
                    case 5:
                        break;
                }

                break;
            case "H":
                switch (SkillType)
                {
                    case 0:
                        num2 = 1f;
                        num = 1f;
                        break;
                    case 1:
                        num2 = 2f;
                        num = 0.5f;
                        break;
                    case 2:
                        num2 = 2f;
                        num = 0.5f;
                        break;
                    case 3:
                        num2 = 3f;
                        num = 0.33f;
                        break;
                    case 4:
                        num2 = 2f;
                        num = 0.5f;
                        break;
                    case 5:
                        break;
                }

                break;
            case "I":
                switch (SkillType)
                {
                    case 0:
                        // Every skill of this heroine uses 3 and 0.33, unlike the other heroines,
                        // whose skill 0 is 1 or 2.
                        num2 = 3f;
                        num = 0.33f;
                        break;
                    case 1:
                        num2 = 3f;
                        num = 0.33f;
                        break;
                    case 2:
                        num2 = 3f;
                        num = 0.33f;
                        break;
                    case 3:
                        num2 = 3f;
                        num = 0.33f;
                        break;
                    case 4:
                        num2 = 3f;
                        num = 0.33f;
                        break;
                    case 5:
                        break;
                }

                break;
            case "J":
                switch (SkillType)
                {
                    case 0:
                        num2 = 1f;
                        num = 1f;
                        break;
                    case 1:
                        num2 = 1f;
                        num = 1f;
                        break;
                    case 2:
                        num2 = 3f;
                        num = 0.33f;
                        break;
                    case 3:
                        num2 = 2f;
                        num = 0.5f;
                        break;
                    case 4:
                        num2 = 3f;
                        num = 0.33f;
                        break;
                    case 5:
                        break;
                }

                break;
            case "K":
                switch (SkillType)
                {
                    case 0:
                        // K's skill 0 uses 2 and 0.5.
                        num2 = 2f;
                        num = 0.5f;
                        break;
                    case 1:
                        num2 = 3f;
                        num = 0.33f;
                        break;
                    case 2:
                        num2 = 2f;
                        num = 0.5f;
                        break;
                    case 3:
                        num2 = 3f;
                        num = 0.33f;
                        break;
                    case 4:
                        num2 = 3f;
                        num = 0.33f;
                        break;
                    case 5:
                        break;
                }

                break;
            case "L":
                switch (SkillType)
                {
                    case 0:
                        num2 = 1f;
                        num = 1f;
                        break;
                    case 1:
                        // Same as G's skill 1: both values are 0.
                        num2 = 0f;
                        num = 0f;
                        break;
                    case 2:
                        num2 = 2f;
                        num = 0.5f;
                        break;
                    case 3:
                        num2 = 3f;
                        num = 0.33f;
                        break;
                    case 4:
                        num2 = 2f;
                        num = 0.5f;
                        break;
                    case 5:
                        break;
                }

                // Leaving the outer switch, num and num2 hold either a table pair or the two zeros
                // they started with.
                break;
        }

        // The match on "int" is exact and case-sensitive. Any other string, "Int" included,
        // returns the fractional value, and a null Type throws before either is returned.
        if (Type.Equals("int"))
        {
            // ("B", 4, "int") returns 4, and ("G", 1, "int") returns 0.
            result = num2;
        }
        else
        {
            // ("B", 4, "float") or any other non-"int" Type returns 0.25. ("C", 4, "x") returns
            // 0.33.
            result = num;
        }

        // Returned as float even for the whole count, so callers wanting an int have to convert.
        return result;
    }

    /// <summary>
    /// Only skill numbers 0–4 make a key. Any other number returns an empty string without calling
    /// GetText.
    /// </summary>
    public static string getSkillName(string PrincessType, int SkillNo)
    {
        // The scene search runs even for skill numbers outside 0–4, which then get an empty
        // string.
        GameObject gameObject = GameObject.Find("Lang_Manager").gameObject;
        Lang_Manager_Cntr component = gameObject.GetComponent<Lang_Manager_Cntr>();
        string result = string.Empty;
        // ("C", 2) looks up "SKILL_NAME_C_2". The heroine type is not checked, so any string, or
        // null as empty, goes into the key.
        switch (SkillNo)
        {
            // The five cases differ only in the digit appended to the key.
            case 0:
                result = component.GetText("SKILL_NAME_" + PrincessType + "_0");
                break;
            case 1:
                result = component.GetText("SKILL_NAME_" + PrincessType + "_1");
                break;
            case 2:
                result = component.GetText("SKILL_NAME_" + PrincessType + "_2");
                break;
            case 3:
                result = component.GetText("SKILL_NAME_" + PrincessType + "_3");
                break;
            case 4:
                result = component.GetText("SKILL_NAME_" + PrincessType + "_4");
                break;
        }

        // The localized skill name, or empty for a skill number outside 0–4.
        return result;
    }

    /// <summary>
    /// Skill numbers outside 0–4, or heroine types outside A–L, match no case and return an empty
    /// string. The Princess object is still built and loaded first.
    /// </summary>
    public static string getSkillDesc(string PrincessType, int SkillNo, int PlusSkillLevel)
    {
        // Needed for every key below. A missing "Lang_Manager" fails before the Princess is
        // created.
        GameObject gameObject = GameObject.Find("Lang_Manager").gameObject;
        Lang_Manager_Cntr component = gameObject.GetComponent<Lang_Manager_Cntr>();
        // A fresh Princess is built just to read the stored skill levels for this heroine type.
        // getAllStat has to run before any Skill_N_Level is read below, or the descriptions would
        // be built from its unloaded values.
        Princess princess = new Princess();
        // The same heroine type is set on the object and also passed to getAllStat.
        princess.Type = PrincessType;
        // Runs even when the skill number or type matches no case below, so the load cost is paid
        // even for an empty result.
        princess.getAllStat(PrincessType);
        // Returned unchanged when the outer or inner switch finds no case.
        string result = string.Empty;
        // The outer switch picks the heroine, and the inner switch picks the skill. Each skill
        // reads only its own Skill_N_Level, plus PlusSkillLevel.
        switch (PrincessType)
        {
            // Heroine A. In the formulas below, "step" stands for DamageUpBySkillLevel × 100, the
            // percent that one level adds.
            case "A":
                switch (SkillNo)
                {
                    case 0:
                        // Every displayed value uses the stored skill level plus PlusSkillLevel. A
                        // caller can pass 1 to preview the next level, or 0 for the current one.
                        // The damage lines all follow one pattern: base percent + level ×
                        // DamageUpBySkillLevel × 100 × a per-skill multiplier, where the
                        // multiplier is 1 when none is written.
                        result = string.Concat(component.GetText("SKILL_DESC_A_0_1"),
                                               100f + (princess.Skill_0_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f), "% ",
                                               component.GetText("SKILL_DESC_A_0_2"));
                        break;
                    case 1:
                        // The first two localized pieces are joined with no space between them, so
                        // any spacing has to come from the text table. The number is 20 plus the
                        // combined level, one point per level with no step, so combined level 5
                        // shows 25%.
                        result = string.Concat(component.GetText("SKILL_DESC_A_1_1"),
                                               component.GetText("SKILL_DESC_A_1_2"), " ",
                                               20 + (princess.Skill_1_Level + PlusSkillLevel), "% ",
                                               component.GetText("SKILL_DESC_A_1_3"));
                        break;
                    case 2:
                        // Base 120 plus one step per level. With a step of s, combined level 2
                        // shows 120 + 2s.
                        result = string.Concat(component.GetText("SKILL_DESC_A_2_1"),
                                               component.GetText("SKILL_DESC_A_2_2"), " ",
                                               120f + (princess.Skill_2_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f), "% ",
                                               component.GetText("SKILL_DESC_A_2_3"));
                        break;
                    case 3:
                        // Two numbers from the same level: a damage figure of 100 plus steps, and
                        // a flat 50 plus the level. Combined level 3 gives the second figure as
                        // 53%.
                        result = string.Concat(component.GetText("SKILL_DESC_A_3_1"),
                                               100f + (princess.Skill_3_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f), "% ",
                                               component.GetText("SKILL_DESC_A_3_2"), " ",
                                               50 + (princess.Skill_3_Level + PlusSkillLevel), "% ",
                                               component.GetText("SKILL_DESC_A_3_3"));
                        break;
                    case 4:
                        // A flat 20 plus the level, the same rule as skill 1.
                        result = string.Concat(component.GetText("SKILL_DESC_A_4_1"),
                                               component.GetText("SKILL_DESC_A_4_2"), " ",
                                               20 + (princess.Skill_4_Level + PlusSkillLevel), "% ",
                                               component.GetText("SKILL_DESC_A_4_3"));
                        break;
                }

                // Any skill number outside 0–4 for A leaves result empty.
                break;
            case "B":
                switch (SkillNo)
                {
                    case 0:
                        result = string.Concat(component.GetText("SKILL_DESC_B_0_1"),
                                               100f + (princess.Skill_0_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f), "% ",
                                               component.GetText("SKILL_DESC_B_0_2"));
                        break;
                    case 1:
                        // B's skill 1 starts at 50 rather than 20 and adds one per level.
                        result = string.Concat(component.GetText("SKILL_DESC_B_1_1"),
                                               component.GetText("SKILL_DESC_B_1_2"), " ",
                                               50 + (princess.Skill_1_Level + PlusSkillLevel), "% ",
                                               component.GetText("SKILL_DESC_B_1_3"));
                        break;
                    case 2:
                        // Here the per-level damage step is multiplied by 3, so each level adds
                        // three times the usual increase on top of the 150% base.
                        result = string.Concat(component.GetText("SKILL_DESC_B_2_1"),
                                               component.GetText("SKILL_DESC_B_2_2"), " ",
                                               150f + (princess.Skill_2_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f) * 3f, "% ",
                                               component.GetText("SKILL_DESC_B_2_3"));
                        break;
                    case 3:
                        // A flat 20 plus the level, with no damage step.
                        result = string.Concat(component.GetText("SKILL_DESC_B_3_1"),
                                               component.GetText("SKILL_DESC_B_3_2"), " ",
                                               20 + (princess.Skill_3_Level + PlusSkillLevel), "% ",
                                               component.GetText("SKILL_DESC_B_3_3"));
                        break;
                    case 4:
                        // Two figures are shown for this skill, from bases 400 and 200. Both grow
                        // with the same ×5 step, so the gap between them stays at 200 at every
                        // level.
                        result = string.Concat(component.GetText("SKILL_DESC_B_4_1"),
                                               component.GetText("SKILL_DESC_B_4_2"), " ",
                                               400f + (princess.Skill_4_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f) * 5f, "%,",
                                               200f + (princess.Skill_4_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f) * 5f, "% ",
                                               component.GetText("SKILL_DESC_B_4_3"));
                        break;
                }

                break;
            case "C":
                switch (SkillNo)
                {
                    case 0:
                        result = string.Concat(component.GetText("SKILL_DESC_C_0_1"),
                                               100f + (princess.Skill_0_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f), "% ",
                                               component.GetText("SKILL_DESC_C_0_2"));
                        break;
                    case 1:
                        // A flat 20 plus the level.
                        result = string.Concat(component.GetText("SKILL_DESC_C_1_1"),
                                               component.GetText("SKILL_DESC_C_1_2"), " ",
                                               20 + (princess.Skill_1_Level + PlusSkillLevel), "% ",
                                               component.GetText("SKILL_DESC_C_1_3"));
                        break;
                    case 2:
                        // Starts at 30 and gains one per level.
                        result = string.Concat(component.GetText("SKILL_DESC_C_2_1"),
                                               component.GetText("SKILL_DESC_C_2_2"), " ",
                                               30 + (princess.Skill_2_Level + PlusSkillLevel), "% ",
                                               component.GetText("SKILL_DESC_C_2_3"));
                        break;
                    case 3:
                        // Base 240, with three steps per level. Combined level 1 shows 240 + 3s
                        // for a step of s.
                        result = string.Concat(component.GetText("SKILL_DESC_C_3_1"),
                                               240f + (princess.Skill_3_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f) * 3f, "% ",
                                               component.GetText("SKILL_DESC_C_3_2"));
                        break;
                    case 4:
                        // Both figures use the identical formula, so the same number is printed
                        // twice, between the C_4_3 and C_4_4 texts.
                        result = string.Concat(component.GetText("SKILL_DESC_C_4_1"),
                                               component.GetText("SKILL_DESC_C_4_2"), " ",
                                               100f + (princess.Skill_4_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f), "% ",
                                               component.GetText("SKILL_DESC_C_4_3"), " ",
                                               100f + (princess.Skill_4_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f), "% ",
                                               component.GetText("SKILL_DESC_C_4_4"));
                        break;
                }

                break;
            case "D":
                switch (SkillNo)
                {
                    case 0:
                        // This line writes " % " with a space before the sign, unlike most other
                        // descriptions.
                        result = string.Concat(component.GetText("SKILL_DESC_D_0_1"),
                                               100f + (princess.Skill_0_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f), " % ",
                                               component.GetText("SKILL_DESC_D_0_2"));
                        break;
                    case 1:
                        // A flat 20 plus the level.
                        result = string.Concat(component.GetText("SKILL_DESC_D_1_1"),
                                               component.GetText("SKILL_DESC_D_1_2"), " ",
                                               20 + (princess.Skill_1_Level + PlusSkillLevel), "% ",
                                               component.GetText("SKILL_DESC_D_1_3"));
                        break;
                    case 2:
                        // Base 100 plus one step, placed after two joined localized pieces.
                        result = string.Concat(component.GetText("SKILL_DESC_D_2_1"),
                                               component.GetText("SKILL_DESC_D_2_2"), " ",
                                               100f + (princess.Skill_2_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f), "% ",
                                               component.GetText("SKILL_DESC_D_2_3"));
                        break;
                    case 3:
                        // A flat 20 plus the level.
                        result = string.Concat(component.GetText("SKILL_DESC_D_3_1"),
                                               component.GetText("SKILL_DESC_D_3_2"), " ",
                                               20 + (princess.Skill_3_Level + PlusSkillLevel), "% ",
                                               component.GetText("SKILL_DESC_D_3_3"));
                        break;
                    case 4:
                        // Base 500 with five steps per level, the highest single base for any
                        // skill 4.
                        result = string.Concat(component.GetText("SKILL_DESC_D_4_1"),
                                               500f + (princess.Skill_4_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f) * 5f, "% ",
                                               component.GetText("SKILL_DESC_D_4_2"));
                        break;
                }

                break;
            case "E":
                switch (SkillNo)
                {
                    case 0:
                        // E's skill 0 follows the shared base-100 pattern.
                        result = string.Concat(component.GetText("SKILL_DESC_E_0_1"),
                                               100f + (princess.Skill_0_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f), "% ",
                                               component.GetText("SKILL_DESC_E_0_2"));
                        break;
                    case 1:
                        // This value goes down as the level rises: at combined level 5 it shows 40
                        // - 5 = 35%. Past level 40 it turns negative.
                        result = string.Concat(component.GetText("SKILL_DESC_E_1_1"), " ",
                                               40 - (princess.Skill_1_Level + PlusSkillLevel), "% ",
                                               component.GetText("SKILL_DESC_E_1_2"));
                        break;
                    case 2:
                        // Base 150 with a single step per level. B's skill 2 also starts at 150
                        // but uses three steps.
                        result = string.Concat(component.GetText("SKILL_DESC_E_2_1"),
                                               component.GetText("SKILL_DESC_E_2_2"), " ",
                                               150f + (princess.Skill_2_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f), "% ",
                                               component.GetText("SKILL_DESC_E_2_3"));
                        break;
                    case 3:
                        // A flat 50 plus the level.
                        result = string.Concat(component.GetText("SKILL_DESC_E_3_1"),
                                               component.GetText("SKILL_DESC_E_3_2"), " ",
                                               50 + (princess.Skill_3_Level + PlusSkillLevel), "% ",
                                               component.GetText("SKILL_DESC_E_3_3"));
                        break;
                    case 4:
                        // Base 300 with five steps per level.
                        result = string.Concat(component.GetText("SKILL_DESC_E_4_1"),
                                               component.GetText("SKILL_DESC_E_4_2"), " ",
                                               300f + (princess.Skill_4_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f) * 5f, "% ",
                                               component.GetText("SKILL_DESC_E_4_3"));
                        break;
                }

                break;
            case "F":
                switch (SkillNo)
                {
                    case 0:
                        // F's skill 0 follows the shared base-100 pattern.
                        result = string.Concat(component.GetText("SKILL_DESC_F_0_1"),
                                               100f + (princess.Skill_0_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f), "% ",
                                               component.GetText("SKILL_DESC_F_0_2"));
                        break;
                    case 1:
                        // Base 200 with a single step, the same as H's skill 1.
                        result = string.Concat(component.GetText("SKILL_DESC_F_1_1"),
                                               200f + (princess.Skill_1_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f), "% ",
                                               component.GetText("SKILL_DESC_F_1_2"));
                        break;
                    case 2:
                        // A flat 30 plus the level.
                        result = string.Concat(component.GetText("SKILL_DESC_F_2_1"),
                                               component.GetText("SKILL_DESC_F_2_2"), " ",
                                               30 + (princess.Skill_2_Level + PlusSkillLevel), "% ",
                                               component.GetText("SKILL_DESC_F_2_3"));
                        break;
                    case 3:
                        // The same value is printed twice. The first is followed by " % " with a
                        // space and the second by "% ".
                        result = string.Concat(component.GetText("SKILL_DESC_F_3_1"),
                                               component.GetText("SKILL_DESC_F_3_2"), " ",
                                               20 + (princess.Skill_3_Level + PlusSkillLevel), " % ",
                                               component.GetText("SKILL_DESC_F_3_3"), " ",
                                               20 + (princess.Skill_3_Level + PlusSkillLevel), "% ",
                                               component.GetText("SKILL_DESC_F_3_4"));
                        break;
                    case 4:
                        // Two figures from bases 250 and 500 with the same five-step growth, so
                        // the second always stays 250 above the first.
                        result = string.Concat(component.GetText("SKILL_DESC_F_4_1"),
                                               component.GetText("SKILL_DESC_F_4_2"), " ",
                                               250f + (princess.Skill_4_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f) * 5f, "%,",
                                               500f + (princess.Skill_4_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f) * 5f, "% ",
                                               component.GetText("SKILL_DESC_F_4_3"));
                        break;
                }

                break;
            case "G":
                switch (SkillNo)
                {
                    case 0:
                        // G's skill 0 follows the shared base-100 pattern.
                        result = string.Concat(component.GetText("SKILL_DESC_G_0_1"),
                                               100f + (princess.Skill_0_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f), "% ",
                                               component.GetText("SKILL_DESC_G_0_2"));
                        break;
                    case 1:
                        // A flat 30 plus the level. getSkillBehaviorCount gives this skill 0 for
                        // both values, but the description still shows a number.
                        result = string.Concat(component.GetText("SKILL_DESC_G_1_1"),
                                               component.GetText("SKILL_DESC_G_1_2"), " ",
                                               30 + (princess.Skill_1_Level + PlusSkillLevel), "% ",
                                               component.GetText("SKILL_DESC_G_1_3"));
                        break;
                    case 2:
                        // Base 120 with two steps per level.
                        result = string.Concat(component.GetText("SKILL_DESC_G_2_1"),
                                               component.GetText("SKILL_DESC_G_2_2"), " ",
                                               120f + (princess.Skill_2_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f) * 2f, "% ",
                                               component.GetText("SKILL_DESC_G_2_3"));
                        break;
                    case 3:
                        // No percent sign here. The number is a plain count starting at 2 plus the
                        // level, so combined level 3 shows 5.
                        result = string.Concat(component.GetText("SKILL_DESC_G_3_1"), " ",
                                               2 + (princess.Skill_3_Level + PlusSkillLevel),
                                               component.GetText("SKILL_DESC_G_3_2"));
                        break;
                    case 4:
                        // Base 420 with seven steps per level.
                        result = string.Concat(component.GetText("SKILL_DESC_G_4_1"),
                                               component.GetText("SKILL_DESC_G_4_2"), " ",
                                               420f + (princess.Skill_4_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f) * 7f, "% ",
                                               component.GetText("SKILL_DESC_G_4_3"));
                        break;
                }

                break;
            case "H":
                switch (SkillNo)
                {
                    case 0:
                        // H's skill 0 follows the shared base-100 pattern.
                        result = string.Concat(component.GetText("SKILL_DESC_H_0_1"),
                                               100f + (princess.Skill_0_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f), "% ",
                                               component.GetText("SKILL_DESC_H_0_2"));
                        break;
                    case 1:
                        // Base 200 with one step per level.
                        result = string.Concat(component.GetText("SKILL_DESC_H_1_1"),
                                               200f + (princess.Skill_1_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f), "% ",
                                               component.GetText("SKILL_DESC_H_1_2"));
                        break;
                    case 2:
                        // Base 100 with five steps per level, placed after only one localized
                        // piece.
                        result = string.Concat(component.GetText("SKILL_DESC_H_2_1"),
                                               100f + (princess.Skill_2_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f) * 5f, "% ",
                                               component.GetText("SKILL_DESC_H_2_2"));
                        break;
                    case 3:
                        // Base 150 with five steps per level.
                        result = string.Concat(component.GetText("SKILL_DESC_H_3_1"),
                                               component.GetText("SKILL_DESC_H_3_2"), " ",
                                               150f + (princess.Skill_3_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f) * 5f, "% ",
                                               component.GetText("SKILL_DESC_H_3_3"));
                        break;
                    case 4:
                        // A flat 30 plus the level.
                        result = string.Concat(component.GetText("SKILL_DESC_H_4_1"),
                                               component.GetText("SKILL_DESC_H_4_2"), " ",
                                               30 + (princess.Skill_4_Level + PlusSkillLevel), "% ",
                                               component.GetText("SKILL_DESC_H_4_3"));
                        break;
                }

                break;
            case "I":
                switch (SkillNo)
                {
                    case 0:
                        // A fixed step of 5 per level, not DamageUpBySkillLevel. Combined level 3
                        // shows 10 + 15 = 25%.
                        result = string.Concat(component.GetText("SKILL_DESC_I_0_1"), " ",
                                               10 + (princess.Skill_0_Level + PlusSkillLevel) * 5, "% ",
                                               component.GetText("SKILL_DESC_I_0_2"));
                        break;
                    case 1:
                        // A float step of 0.5 per level, so odd levels show a half (level 3 gives
                        // 6.5%). The float is turned to text by string.Concat with the current
                        // culture.
                        result = string.Concat(component.GetText("SKILL_DESC_I_1_1"), " ",
                                               5f + (princess.Skill_1_Level + PlusSkillLevel) * 0.5f, "% ",
                                               component.GetText("SKILL_DESC_I_1_2"));
                        break;
                    case 2:
                        // A flat 10 plus the level, with a space placed after the first text.
                        result = string.Concat(component.GetText("SKILL_DESC_I_2_1"), " ",
                                               10 + (princess.Skill_2_Level + PlusSkillLevel), "% ",
                                               component.GetText("SKILL_DESC_I_2_2"));
                        break;
                    case 3:
                        // Same rule as skill 2: 10 plus the level.
                        result = string.Concat(component.GetText("SKILL_DESC_I_3_1"), " ",
                                               10 + (princess.Skill_3_Level + PlusSkillLevel), "% ",
                                               component.GetText("SKILL_DESC_I_3_2"));
                        break;
                    case 4:
                        // Same 5 + 0.5 × level float as skill 1, so the same half-percent values
                        // appear.
                        result = string.Concat(component.GetText("SKILL_DESC_I_4_1"),
                                               component.GetText("SKILL_DESC_I_4_2"), " ",
                                               5f + (princess.Skill_4_Level + PlusSkillLevel) * 0.5f, "% ",
                                               component.GetText("SKILL_DESC_I_4_3"));
                        break;
                }

                break;
            case "J":
                switch (SkillNo)
                {
                    case 0:
                        // J's skill 0 follows the shared base-100 pattern.
                        result = string.Concat(component.GetText("SKILL_DESC_J_0_1"),
                                               100f + (princess.Skill_0_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f), "% ",
                                               component.GetText("SKILL_DESC_J_0_2"));
                        break;
                    case 1:
                        // This skill's text has no level-based number, so PlusSkillLevel has no
                        // effect on it.
                        result = component.GetText("SKILL_DESC_J_1_1");
                        break;
                    case 2:
                        // Base 100 with ten steps per level.
                        result = string.Concat(component.GetText("SKILL_DESC_J_2_1"),
                                               component.GetText("SKILL_DESC_J_2_2"), " ",
                                               100f + (princess.Skill_2_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f) * 10f, "% ",
                                               component.GetText("SKILL_DESC_J_2_3"));
                        break;
                    case 3:
                        // An integer step of 2 with no percent sign. Combined level 4 shows 10 + 8
                        // = 18.
                        result = string.Concat(component.GetText("SKILL_DESC_J_3_1"), " ",
                                               10 + (princess.Skill_3_Level + PlusSkillLevel) * 2, " ",
                                               component.GetText("SKILL_DESC_J_3_2"));
                        break;
                    case 4:
                        // A 0.1 step on a float. Combined level 5 shows 3.5%. Binary float
                        // rounding can leave extra digits in the printed value.
                        result = string.Concat(component.GetText("SKILL_DESC_J_4_1"), " ",
                                               3f + (princess.Skill_4_Level + PlusSkillLevel) * 0.1f, "% ",
                                               component.GetText("SKILL_DESC_J_4_2"));
                        break;
                }

                break;
            case "K":
                switch (SkillNo)
                {
                    case 0:
                        // K's skill 0 starts at 80 and uses four steps per level, the only skill 0
                        // that differs from base 100.
                        result = string.Concat(component.GetText("SKILL_DESC_K_0_1"),
                                               80f + (princess.Skill_0_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f) * 4f, "% ",
                                               component.GetText("SKILL_DESC_K_0_2"));
                        break;
                    case 1:
                        // Base 240 with twelve steps per level, the largest multiplier in this
                        // method.
                        result = string.Concat(component.GetText("SKILL_DESC_K_1_1"),
                                               component.GetText("SKILL_DESC_K_1_2"), " ",
                                               240f + (princess.Skill_1_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f) * 12f, "% ",
                                               component.GetText("SKILL_DESC_K_1_3"));
                        break;
                    case 2:
                        // Base 100 with one step per level.
                        result = string.Concat(component.GetText("SKILL_DESC_K_2_1"),
                                               component.GetText("SKILL_DESC_K_2_2"), " ",
                                               100f + (princess.Skill_2_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f), "% ",
                                               component.GetText("SKILL_DESC_K_2_3"));
                        break;
                    case 3:
                        // Shows the combined level plus one as a bare count. Combined level 0
                        // shows 1.
                        result = string.Concat(component.GetText("SKILL_DESC_K_3_1"), " ",
                                               princess.Skill_3_Level + PlusSkillLevel + 1, " ",
                                               component.GetText("SKILL_DESC_K_3_2"));
                        break;
                    case 4:
                        // Same 5 + 0.5 × level float as I's skills 1 and 4.
                        result = string.Concat(component.GetText("SKILL_DESC_K_4_1"),
                                               component.GetText("SKILL_DESC_K_4_2"), " ",
                                               5f + (princess.Skill_4_Level + PlusSkillLevel) * 0.5f, "% ",
                                               component.GetText("SKILL_DESC_K_4_3"));
                        break;
                }

                break;
            case "L":
                switch (SkillNo)
                {
                    case 0:
                        // L's skill 0 follows the shared base-100 pattern.
                        result = string.Concat(component.GetText("SKILL_DESC_L_0_1"),
                                               100f + (princess.Skill_0_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f), "% ",
                                               component.GetText("SKILL_DESC_L_0_2"));
                        break;
                    case 1:
                        // A flat 30 plus the level.
                        result = string.Concat(component.GetText("SKILL_DESC_L_1_1"),
                                               component.GetText("SKILL_DESC_L_1_2"), " ",
                                               30 + (princess.Skill_1_Level + PlusSkillLevel), "% ",
                                               component.GetText("SKILL_DESC_L_1_3"));
                        break;
                    case 2:
                        // Base 100 with ten steps per level.
                        result = string.Concat(component.GetText("SKILL_DESC_L_2_1"),
                                               100f + (princess.Skill_2_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f) * 10f, "% ",
                                               component.GetText("SKILL_DESC_L_2_2"));
                        break;
                    case 3:
                        // Same formula as skill 2, but after two joined localized pieces.
                        result = string.Concat(component.GetText("SKILL_DESC_L_3_1"),
                                               component.GetText("SKILL_DESC_L_3_2"), " ",
                                               100f + (princess.Skill_3_Level + PlusSkillLevel) *
                                               (Data_Manager_Cntr.DamageUpBySkillLevel * 100f) * 10f, "% ",
                                               component.GetText("SKILL_DESC_L_3_3"));
                        break;
                    case 4:
                        // A flat 50 plus the level.
                        result = string.Concat(component.GetText("SKILL_DESC_L_4_1"),
                                               component.GetText("SKILL_DESC_L_4_2"), " ",
                                               50 + (princess.Skill_4_Level + PlusSkillLevel), "% ",
                                               component.GetText("SKILL_DESC_L_4_3"));
                        break;
                }

                break;
        }

        // The assembled description, or empty for any heroine or skill number the switches do not
        // list.
        return result;
    }

    /// <summary>
    /// Decides from saved best clear counts whether a dungeon can be entered. Each dungeon looks
    /// only at the one directly before it.
    /// </summary>
    public static bool getDungeonOpenYN(string Type)
    {
        // Any type not listed, including a null-free unknown string, stays closed.
        bool result = false;
        // A null Type matches no case, so it returns false without an exception.
        switch (Type)
        {
            // A starts the first chain and has no requirement.
            case "A":
                result = true;
                break;
            case "B":
                // getMaxStage("A") is 50, and 50 × 0.5 = 25, so B opens once
                // DungeonClearCount_A_Max is 25 or more. A never-saved count reads 0, which keeps
                // B closed.
                if (ObscuredPrefs.GetInt("DungeonClearCount_A_Max") >= Mathf.FloorToInt(getMaxStage("A") * 0.5f))
                {
                    result = true;
                }

                break;
            case "C":
                // C depends on B in the same way: 25 of B's 50 stages.
                if (ObscuredPrefs.GetInt("DungeonClearCount_B_Max") >= Mathf.FloorToInt(getMaxStage("B") * 0.5f))
                {
                    result = true;
                }

                break;
            case "D":
                // The threshold is recomputed from getMaxStage on each call, so changing a limit
                // there moves this threshold with it.
                if (ObscuredPrefs.GetInt("DungeonClearCount_C_Max") >= Mathf.FloorToInt(getMaxStage("C") * 0.5f))
                {
                    result = true;
                }

                break;
            case "E":
                if (ObscuredPrefs.GetInt("DungeonClearCount_D_Max") >= Mathf.FloorToInt(getMaxStage("D") * 0.5f))
                {
                    result = true;
                }

                break;
            case "F":
                if (ObscuredPrefs.GetInt("DungeonClearCount_E_Max") >= Mathf.FloorToInt(getMaxStage("E") * 0.5f))
                {
                    result = true;
                }

                break;
            case "G":
                // G needs 25 clears of F.
                if (ObscuredPrefs.GetInt("DungeonClearCount_F_Max") >= Mathf.FloorToInt(getMaxStage("F") * 0.5f))
                {
                    result = true;
                }

                break;
            case "H":
                if (ObscuredPrefs.GetInt("DungeonClearCount_G_Max") >= Mathf.FloorToInt(getMaxStage("G") * 0.5f))
                {
                    result = true;
                }

                break;
            case "I":
                if (ObscuredPrefs.GetInt("DungeonClearCount_H_Max") >= Mathf.FloorToInt(getMaxStage("H") * 0.5f))
                {
                    result = true;
                }

                break;
            // Z is unlocked by I, so the first chain runs A→B→…→I→Z. getOpenDungeonCondition uses
            // the same order for its BossTypes indices 0–8.
            case "Z":
                // Z needs half of I's 50 stages, which is 25, and closes the first chain.
                if (ObscuredPrefs.GetInt("DungeonClearCount_I_Max") >= Mathf.FloorToInt(getMaxStage("I") * 0.5f))
                {
                    result = true;
                }

                break;
            // UNLIMITED is always open. getOpenDungeonCondition gives it its own entry text
            // instead of a stage requirement.
            case "UNLIMITED":
                result = true;
                break;
            // J starts a second chain and is always open, like A. It does not depend on anything
            // in the first chain.
            case "J":
                result = true;
                break;
            case "K":
                // Dungeons K through S each need the previous dungeon cleared up to one stage
                // below its limit, not half of it. K needs J at 99 or more (100 - 1), L needs K at
                // 199, and so on up to S needing R at 899. The value is already a whole number, so
                // FloorToInt leaves it unchanged.
                if (ObscuredPrefs.GetInt("DungeonClearCount_J_Max") >=
                    Mathf.FloorToInt(getMaxStage("J") - 1))
                {
                    // getMaxStage("J") is 100, so the threshold is 99. A saved J best of 98 keeps
                    // K closed.
                    result = true;
                }

                break;
            // L needs getMaxStage("K") - 1 = 199 clears of K.
            case "L":
                // The subtraction is done in int before FloorToInt, so the comparison is int
                // against int.
                if (ObscuredPrefs.GetInt("DungeonClearCount_K_Max") >=
                    Mathf.FloorToInt(getMaxStage("K") - 1))
                {
                    result = true;
                }

                break;
            // M needs 299 clears of L.
            case "M":
                if (ObscuredPrefs.GetInt("DungeonClearCount_L_Max") >=
                    Mathf.FloorToInt(getMaxStage("L") - 1))
                {
                    result = true;
                }

                break;
            case "N":
                if (ObscuredPrefs.GetInt("DungeonClearCount_M_Max") >=
                    Mathf.FloorToInt(getMaxStage("M") - 1))
                {
                    result = true;
                }

                break;
            case "O":
                if (ObscuredPrefs.GetInt("DungeonClearCount_N_Max") >=
                    Mathf.FloorToInt(getMaxStage("N") - 1))
                {
                    result = true;
                }

                break;
            case "P":
                if (ObscuredPrefs.GetInt("DungeonClearCount_O_Max") >=
                    Mathf.FloorToInt(getMaxStage("O") - 1))
                {
                    result = true;
                }

                break;
            case "Q":
                if (ObscuredPrefs.GetInt("DungeonClearCount_P_Max") >=
                    Mathf.FloorToInt(getMaxStage("P") - 1))
                {
                    result = true;
                }

                break;
            case "R":
                if (ObscuredPrefs.GetInt("DungeonClearCount_Q_Max") >=
                    Mathf.FloorToInt(getMaxStage("Q") - 1))
                {
                    result = true;
                }

                break;
            // S needs 899 clears of R. No dungeon in this method depends on S, so S's limit of
            // 1000 is not read here.
            case "S":
                // The same limit-minus-one rule as K to R.
                if (ObscuredPrefs.GetInt("DungeonClearCount_R_Max") >=
                    Mathf.FloorToInt(getMaxStage("R") - 1))
                {
                    result = true;
                }

                break;
        }

        // True only when the type is A, J, UNLIMITED, or a chained type whose predecessor's saved
        // best reaches its threshold.
        return result;
    }

    /// <summary>
    /// p_1 through p_10 all give 0.5. Any other key, including a null one, falls to the default and
    /// gives 0.
    /// </summary>
    public static float getPotionBuffNo(string BuffType)
    {
        // The starting value and the default branch hold the same 0.
        float result = 0f;
        // Exact string match. "P_1" or "p_01" gets 0.
        switch (BuffType)
        {
            // All ten keys return the same value, so callers cannot tell the potions apart by this
            // number.
            case "p_1":
                result = 0.5f;
                break;
            case "p_2":
                result = 0.5f;
                break;
            case "p_3":
                result = 0.5f;
                break;
            case "p_4":
                result = 0.5f;
                break;
            case "p_5":
                result = 0.5f;
                break;
            case "p_6":
                result = 0.5f;
                break;
            case "p_7":
                result = 0.5f;
                break;
            case "p_8":
                result = 0.5f;
                break;
            case "p_9":
                result = 0.5f;
                break;
            // "p_10" is the last listed key. "p_11" falls to default.
            case "p_10":
                result = 0.5f;
                break;
            // Sets 0 again, matching the starting value.
            default:
                result = 0f;
                break;
        }

        // 0.5 for p_1 to p_10, 0 otherwise.
        return result;
    }

    /// <summary>
    /// The text for each dungeon names the stage from the same slot in BossTypes (indices 0–8 for B
    /// through Z) or BossTypes_Chapter_2 (0–8 for K through S). Those arrays need at least nine
    /// entries, and the wording keys "_50_" and "_100_" need to match the thresholds in
    /// getDungeonOpenYN.
    /// </summary>
    public static string getOpenDungeonCondition(string DungeonType)
    {
        // Runs for every type, including A and J, which then return an empty string.
        GameObject gameObject = GameObject.Find("Lang_Manager").gameObject;
        Lang_Manager_Cntr component = gameObject.GetComponent<Lang_Manager_Cntr>();
        string result = string.Empty;
        // Exact, case-sensitive switch. A null DungeonType matches nothing and returns empty.
        switch (DungeonType)
        {
            // B's text uses the first BossTypes entry, and each later letter moves one index up.
            case "B":
                // Each string is built as a localized prefix, then the literal "STAGE " and the
                // boss entry, then a localized suffix. Only the prefix and suffix come from the
                // language table.
                result = component.GetText("DUNGEON_50_CLEAR_2") + "STAGE " + Data_Manager_Cntr.BossTypes[0] + " " +
                         component.GetText("DUNGEON_50_CLEAR");
                break;
            // C uses BossTypes[1].
            case "C":
                // There is no space between the prefix text and "STAGE ", so any spacing has to be
                // inside the localized prefix.
                result = component.GetText("DUNGEON_50_CLEAR_2") + "STAGE " + Data_Manager_Cntr.BossTypes[1] + " " +
                         component.GetText("DUNGEON_50_CLEAR");
                break;
            case "D":
                result = component.GetText("DUNGEON_50_CLEAR_2") + "STAGE " + Data_Manager_Cntr.BossTypes[2] + " " +
                         component.GetText("DUNGEON_50_CLEAR");
                break;
            case "E":
                result = component.GetText("DUNGEON_50_CLEAR_2") + "STAGE " + Data_Manager_Cntr.BossTypes[3] + " " +
                         component.GetText("DUNGEON_50_CLEAR");
                break;
            case "F":
                result = component.GetText("DUNGEON_50_CLEAR_2") + "STAGE " + Data_Manager_Cntr.BossTypes[4] + " " +
                         component.GetText("DUNGEON_50_CLEAR");
                break;
            case "G":
                result = component.GetText("DUNGEON_50_CLEAR_2") + "STAGE " + Data_Manager_Cntr.BossTypes[5] + " " +
                         component.GetText("DUNGEON_50_CLEAR");
                break;
            case "H":
                result = component.GetText("DUNGEON_50_CLEAR_2") + "STAGE " + Data_Manager_Cntr.BossTypes[6] + " " +
                         component.GetText("DUNGEON_50_CLEAR");
                break;
            case "I":
                result = component.GetText("DUNGEON_50_CLEAR_2") + "STAGE " + Data_Manager_Cntr.BossTypes[7] + " " +
                         component.GetText("DUNGEON_50_CLEAR");
                break;
            // Z uses index 8, the last one this chain reads.
            case "Z":
                // Same prefix-and-suffix pair as B through I, because Z follows the same
                // half-clear rule in getDungeonOpenYN.
                result = component.GetText("DUNGEON_50_CLEAR_2") + "STAGE " + Data_Manager_Cntr.BossTypes[8] + " " +
                         component.GetText("DUNGEON_50_CLEAR");
                break;
            // UNLIMITED uses a single fixed localized line with no stage number.
            case "UNLIMITED":
                result = component.GetText("UNLIMITED_ENTER_CONDITION");
                break;
            // A and J are always open and have no case here, so they return an empty string, as
            // does any unknown type.
            case "K":
                // The second chain uses the "_100_" keys and BossTypes_Chapter_2, starting at
                // index 0 for K.
                result = component.GetText("DUNGEON_100_CLEAR_2") + "STAGE " +
                         Data_Manager_Cntr.BossTypes_Chapter_2[0] + " " + component.GetText("DUNGEON_100_CLEAR");
                break;
            // L uses BossTypes_Chapter_2[1].
            case "L":
                result = component.GetText("DUNGEON_100_CLEAR_2") + "STAGE " +
                         Data_Manager_Cntr.BossTypes_Chapter_2[1] + " " + component.GetText("DUNGEON_100_CLEAR");
                break;
            case "M":
                result = component.GetText("DUNGEON_100_CLEAR_2") + "STAGE " +
                         Data_Manager_Cntr.BossTypes_Chapter_2[2] + " " + component.GetText("DUNGEON_100_CLEAR");
                break;
            case "N":
                result = component.GetText("DUNGEON_100_CLEAR_2") + "STAGE " +
                         Data_Manager_Cntr.BossTypes_Chapter_2[3] + " " + component.GetText("DUNGEON_100_CLEAR");
                break;
            case "O":
                result = component.GetText("DUNGEON_100_CLEAR_2") + "STAGE " +
                         Data_Manager_Cntr.BossTypes_Chapter_2[4] + " " + component.GetText("DUNGEON_100_CLEAR");
                break;
            case "P":
                result = component.GetText("DUNGEON_100_CLEAR_2") + "STAGE " +
                         Data_Manager_Cntr.BossTypes_Chapter_2[5] + " " + component.GetText("DUNGEON_100_CLEAR");
                break;
            case "Q":
                result = component.GetText("DUNGEON_100_CLEAR_2") + "STAGE " +
                         Data_Manager_Cntr.BossTypes_Chapter_2[6] + " " + component.GetText("DUNGEON_100_CLEAR");
                break;
            case "R":
                result = component.GetText("DUNGEON_100_CLEAR_2") + "STAGE " +
                         Data_Manager_Cntr.BossTypes_Chapter_2[7] + " " + component.GetText("DUNGEON_100_CLEAR");
                break;
            // S uses index 8, the last entry read from BossTypes_Chapter_2.
            case "S":
                result = component.GetText("DUNGEON_100_CLEAR_2") + "STAGE " +
                         Data_Manager_Cntr.BossTypes_Chapter_2[8] + " " + component.GetText("DUNGEON_100_CLEAR");
                break;
        }

        // Localized condition text, the UNLIMITED line, or empty.
        return result;
    }

    /// <summary>
    /// Per-heroine, per-skill count table with no scene or prefs access.
    /// </summary>
    public static int getSkillBookCount(string PrincessType, int SkillNo)
    {
        // 100 is returned for any heroine not in A–L or any skill number outside 0–4. Within the
        // table the counts run from 3 to 8.
        int result = 100;
        // An outer switch on heroine and an inner switch on skill. Both compare exactly, and a
        // null PrincessType keeps 100.
        switch (PrincessType)
        {
            case "A":
                // A's counts for skills 0–4 are 3, 3, 4, 5, 4.
                switch (SkillNo)
                {
                    // Skill numbers outside 0–4 skip every inner case and keep the 100.
                    case 0:
                        result = 3;
                        break;
                    case 1:
                        result = 3;
                        break;
                    case 2:
                        result = 4;
                        break;
                    case 3:
                        result = 5;
                        break;
                    case 4:
                        result = 4;
                        break;
                }

                break;
            case "B":
                switch (SkillNo)
                {
                    case 0:
                        result = 3;
                        break;
                    case 1:
                        result = 3;
                        break;
                    case 2:
                        result = 5;
                        break;
                    case 3:
                        result = 4;
                        break;
                    // B's skill 4 needs 6.
                    case 4:
                        result = 6;
                        break;
                }

                break;
            case "C":
                switch (SkillNo)
                {
                    case 0:
                        result = 3;
                        break;
                    case 1:
                        result = 3;
                        break;
                    case 2:
                        result = 4;
                        break;
                    case 3:
                        result = 4;
                        break;
                    case 4:
                        result = 5;
                        break;
                }

                break;
            case "D":
                switch (SkillNo)
                {
                    case 0:
                        result = 3;
                        break;
                    case 1:
                        result = 4;
                        break;
                    case 2:
                        result = 4;
                        break;
                    case 3:
                        result = 6;
                        break;
                    case 4:
                        result = 5;
                        break;
                }

                break;
            case "E":
                switch (SkillNo)
                {
                    case 0:
                        result = 3;
                        break;
                    case 1:
                        result = 3;
                        break;
                    case 2:
                        result = 5;
                        break;
                    case 3:
                        result = 4;
                        break;
                    case 4:
                        result = 7;
                        break;
                }

                break;
            case "F":
                switch (SkillNo)
                {
                    case 0:
                        result = 3;
                        break;
                    case 1:
                        result = 3;
                        break;
                    case 2:
                        result = 4;
                        break;
                    case 3:
                        result = 5;
                        break;
                    case 4:
                        result = 7;
                        break;
                }

                break;
            case "G":
                switch (SkillNo)
                {
                    case 0:
                        result = 3;
                        break;
                    case 1:
                        result = 3;
                        break;
                    case 2:
                        result = 4;
                        break;
                    case 3:
                        result = 5;
                        break;
                    // G's skill 4 needs 8, the largest count in the table.
                    case 4:
                        result = 8;
                        break;
                }

                break;
            case "H":
                switch (SkillNo)
                {
                    case 0:
                        result = 3;
                        break;
                    case 1:
                        result = 3;
                        break;
                    case 2:
                        result = 4;
                        break;
                    case 3:
                        result = 5;
                        break;
                    case 4:
                        result = 4;
                        break;
                }

                break;
            case "I":
                switch (SkillNo)
                {
                    // I's skill 0 needs 6, the only skill 0 above 4.
                    case 0:
                        result = 6;
                        break;
                    case 1:
                        result = 4;
                        break;
                    case 2:
                        result = 6;
                        break;
                    case 3:
                        result = 4;
                        break;
                    case 4:
                        result = 5;
                        break;
                }

                break;
            case "J":
                switch (SkillNo)
                {
                    case 0:
                        result = 3;
                        break;
                    case 1:
                        result = 4;
                        break;
                    case 2:
                        result = 7;
                        break;
                    case 3:
                        result = 5;
                        break;
                    case 4:
                        result = 5;
                        break;
                }

                break;
            case "K":
                switch (SkillNo)
                {
                    case 0:
                        result = 4;
                        break;
                    case 1:
                        result = 7;
                        break;
                    case 2:
                        result = 4;
                        break;
                    case 3:
                        result = 5;
                        break;
                    case 4:
                        result = 4;
                        break;
                }

                break;
            case "L":
                switch (SkillNo)
                {
                    case 0:
                        result = 3;
                        break;
                    case 1:
                        result = 3;
                        break;
                    case 2:
                        result = 7;
                        break;
                    case 3:
                        result = 7;
                        break;
                    case 4:
                        result = 5;
                        break;
                }

                break;
        }

        // A table count from 3 to 8, or 100 for anything outside it.
        return result;
    }

    /// <summary>
    /// Grades map in order from Normal 1 to Artifact 6, matching the order of the colour tables
    /// above.
    /// </summary>
    public static int getUpgradeNo(string ItemGrade)
    {
        // Unknown grades return 1, the same as Normal, so a misspelled grade can't be told apart
        // from a Normal one by this value.
        int result = 1;
        // Exact, case-sensitive comparison on the grade string.
        switch (ItemGrade)
        {
            // Normal sets 1, the value result already holds.
            case "Normal":
                result = 1;
                break;
            case "Magic":
                result = 2;
                break;
            case "Rare":
                result = 3;
                break;
            case "Epic":
                result = 4;
                break;
            case "Legend":
                result = 5;
                break;
            // Artifact gives 6, the highest number.
            case "Artifact":
                result = 6;
                break;
        }

        // 1 to 6, with 1 for both Normal and unknown grades.
        return result;
    }

    /// <summary>
    /// Returns how many actions an enemy gets in the given dungeon, scaled by the difficulty of the
    /// dungeon currently saved in prefs.
    /// </summary>
    public static int getEnemyBehaviorCountByDungeonType(string DungeonType)
    {
        // UNLIMITED, R, S and any unknown type match no case in any tier, so they keep this 1
        // whatever the difficulty. In the lowest tier this means an unlisted type gets more enemy
        // actions than A, B or C.
        int result = 1;
        // The difficulty tier comes from the dungeon type saved under "DungeonType" in
        // ObscuredPrefs, not from the DungeonType argument. The argument only picks the row inside
        // the tier. A missing difficulty key reads as 0, which lands in the lowest tier.
        int num = ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType"));
        // Three tiers: difficulty 0–1, 2–4, and 5 or more. Between the middle and top tiers only J
        // through Q change, each gaining one action. A through Z are the same in both.
        if (num < 2)
        {
            // Lowest tier (difficulty 0 or 1, and any negative value). A, B, C, J, K and L return
            // 0 here.
            switch (DungeonType)
            {
                // A, B and C share a value in every tier: 0, then 1, then 1.
                case "A":
                    result = 0;
                    break;
                case "B":
                    result = 0;
                    break;
                case "C":
                    result = 0;
                    break;
                case "D":
                    result = 1;
                    break;
                case "E":
                    result = 1;
                    break;
                case "F":
                    result = 1;
                    break;
                case "G":
                    result = 1;
                    break;
                case "H":
                    result = 1;
                    break;
                case "I":
                    result = 2;
                    break;
                case "Z":
                    result = 2;
                    break;
                // J starts the second-chain rows at 0, like A.
                case "J":
                    result = 0;
                    break;
                case "K":
                    result = 0;
                    break;
                case "L":
                    result = 0;
                    break;
                case "M":
                    result = 1;
                    break;
                case "N":
                    result = 1;
                    break;
                case "O":
                    result = 2;
                    break;
                // O, P and Q share the second chain's top value, 2 in this tier.
                case "P":
                    result = 2;
                    break;
                case "Q":
                    result = 2;
                    break;
            }
        }
        else if (num < 5)
        {
            // Middle tier: every listed dungeon has one more action than in the lowest tier.
            switch (DungeonType)
            {
                // Difficulty 2, 3 or 4. A returns 1.
                case "A":
                    result = 1;
                    break;
                case "B":
                    result = 1;
                    break;
                case "C":
                    result = 1;
                    break;
                case "D":
                    result = 2;
                    break;
                case "E":
                    result = 2;
                    break;
                case "F":
                    result = 2;
                    break;
                case "G":
                    result = 2;
                    break;
                case "H":
                    result = 2;
                    break;
                case "I":
                    result = 3;
                    break;
                case "Z":
                    result = 3;
                    break;
                // J through L rise from 0 to 1 in this tier.
                case "J":
                    result = 1;
                    break;
                case "K":
                    result = 1;
                    break;
                case "L":
                    result = 1;
                    break;
                case "M":
                    result = 2;
                    break;
                case "N":
                    result = 2;
                    break;
                case "O":
                    result = 3;
                    break;
                case "P":
                    result = 3;
                    break;
                case "Q":
                    result = 3;
                    break;
            }
        }
        else
        {
            // Top tier: A through Z are the same as the middle tier, and J through Q go up by one
            // more.
            switch (DungeonType)
            {
                // Difficulty 5 or more, with no upper limit. A still returns 1.
                case "A":
                    result = 1;
                    break;
                case "B":
                    result = 1;
                    break;
                case "C":
                    result = 1;
                    break;
                case "D":
                    result = 2;
                    break;
                case "E":
                    result = 2;
                    break;
                case "F":
                    result = 2;
                    break;
                case "G":
                    result = 2;
                    break;
                case "H":
                    result = 2;
                    break;
                case "I":
                    result = 3;
                    break;
                case "Z":
                    result = 3;
                    break;
                // J gains a second action in this tier. With difficulty 5, "Q" reaches 4, the
                // highest value returned.
                case "J":
                    result = 2;
                    break;
                case "K":
                    result = 2;
                    break;
                case "L":
                    result = 2;
                    break;
                case "M":
                    result = 3;
                    break;
                case "N":
                    result = 3;
                    break;
                case "O":
                    result = 4;
                    break;
                case "P":
                    result = 4;
                    break;
                case "Q":
                    result = 4;
                    break;
            }
        }

        // 0 to 4 for listed types, 1 for unlisted ones. The tier always comes from the saved
        // dungeon's difficulty.
        return result;
    }

    /// <summary>
    /// The number of stages for each dungeon type. getDungeonOpenYN uses it to set unlock
    /// thresholds.
    /// </summary>
    public static int getMaxStage(string DungeonType)
    {
        // Unknown or null types return 0.
        int result = 0;
        switch (DungeonType)
        {
            // Every first-chain dungeon from A to I, and Z, has 50 stages, so each half-clear
            // threshold is 25.
            case "A":
                result = 50;
                break;
            case "B":
                result = 50;
                break;
            case "C":
                result = 50;
                break;
            case "D":
                result = 50;
                break;
            case "E":
                result = 50;
                break;
            case "F":
                result = 50;
                break;
            case "G":
                result = 50;
                break;
            case "H":
                result = 50;
                break;
            case "I":
                result = 50;
                break;
            case "Z":
                result = 50;
                break;
            // UNLIMITED is never used as a prerequisite in getDungeonOpenYN, so its 500 only
            // matters to callers that read the limit directly.
            case "UNLIMITED":
                result = 500;
                break;
            // The second chain's limits feed the "limit minus one" unlock rule, so raising one of
            // them also raises the clear needed to open the next dungeon.
            case "J":
                // The second chain grows by 100 per letter, from J at 100 to S at 1000.
                result = 100;
                break;
            // K's 200 makes L's unlock need 199.
            case "K":
                result = 200;
                break;
            case "L":
                result = 300;
                break;
            case "M":
                result = 400;
                break;
            case "N":
                result = 500;
                break;
            case "O":
                result = 600;
                break;
            case "P":
                result = 700;
                break;
            case "Q":
                result = 800;
                break;
            case "R":
                result = 900;
                break;
            // S's 1000 is returned to callers but feeds no unlock rule.
            case "S":
                result = 1000;
                break;
        }

        // The stage count for the type, or 0 when the type is not listed.
        return result;
    }
}
