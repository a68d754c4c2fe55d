/*
 * Flattens a fixed list of anti-cheat prefs entries into one text record. getDataString reads each
 * key in turn through the ObscuredPrefs getter that matches its type. It appends each value as a
 * Type^Key^Value triple closed by an asterisk, so the record is a run of self-describing entries
 * in a fixed order. No state is kept between calls: each call rebuilds the record from what the
 * prefs hold at that moment, so values must be written to the prefs before the call if the record
 * is to include them. Missing keys are not skipped; they appear with the getter's default, an
 * empty string or zero.
 */
using BackEnd;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public partial class GPGS : MonoBehaviour
{
	
    /// <summary>
    /// Returns the whole record as one string of 763 entries: 622 tagged String, 138 tagged Int and
    /// 3 tagged Float, each written as tag, caret, key, caret, value, asterisk. The key inside each
    /// entry is the same literal passed to the getter on that line, so a reader can match entries
    /// by name. For example, with Gold stored as 1500 and Lang missing, those two entries read
    /// "Int^Gold^1500*" and "String^Lang^*". Nothing is escaped, so the fields can only be
    /// recovered by splitting on the asterisk and the caret while no stored string holds either
    /// character.
    /// </summary>
    public string getDataString()
    {
	    // Starting from an empty string means the first entry has no separator in front of it.
	    // Because every entry, including the last, ends in an asterisk, the finished record always
	    // ends with one. Splitting it on '*' therefore gives one trailing empty element after the
	    // 763 real entries, and any reader that counts pieces has to allow for it.
	    string dataString = string.Empty;
		// The first String entry shows the pattern used by every String line below. GetString is
		// given an empty default, so a key that was never set still produces an entry,
		// "String^FreeReward^*", with an empty value field. Calling ToString on the returned
		// string gives back the same text, so the value is copied into the record exactly as
		// stored, with no trimming or case change.
		dataString += "String^FreeReward^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("FreeReward", "").ToString() + "*";
		// Each line reads its own key on its own, and the prefs are not changed by reading. The
		// order of these lines is the only thing that decides where an entry falls in the record.
		// Moving a line changes positions but not content, so a reader that looks entries up by
		// key name is unaffected, while one that works by position would shift.
		dataString += "String^RemoveAD^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("RemoveAD", "").ToString() + "*";
		// Text values of any length are appended whole. A long stored string makes the record
		// longer but adds no extra separators, unless the text itself holds a caret or an
		// asterisk, in which case those characters land in the record unchanged and split that
		// entry into more pieces than three.
		dataString += "String^AllBehavior^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("AllBehavior", "").ToString() + "*";
		// String and Int entries are mixed freely in one sequence because each entry carries its
		// own tag. The position of an entry says nothing about its type; only the first field
		// does.
		dataString += "String^TeamType^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("TeamType", "").ToString() + "*";
		// First Int entry. GetInt is given 0 as its default, so a missing DungeonChapter and one
		// stored as 0 both come out as "Int^DungeonChapter^0*"; the record cannot tell them apart.
		// A stored 3 gives "Int^DungeonChapter^3*". Int.ToString writes no thousands separator, so
		// 12000 appears as "12000" and never adds a comma.
		dataString += "Int^DungeonChapter^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonChapter", 0).ToString() + "*";
		// A String entry placed between Int entries; its tag, not its neighbours, tells a reader
		// to treat the value as text. Missing means an empty value field, as for every String
		// line.
		dataString += "String^Start_Princess^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Start_Princess", "").ToString() + "*";
		// This line and the three after it write four Int keys in a row, each defaulting to 0 when
		// unset. An int can range from -2147483648 to 2147483647, so one of these value fields can
		// take up to eleven characters, counting the minus sign of a negative number.
		dataString += "Int^DayReward^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DayReward", 0).ToString() + "*";
		dataString += "Int^DayUnConnect^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DayUnConnect", 0).ToString() + "*";
		dataString += "Int^DayPractice^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DayPractice", 0).ToString() + "*";
		// Day is read on its own line, separate from the DayReward, DayUnConnect and DayPractice
		// keys above. Although their names share a prefix, each is a distinct prefs key with its
		// own stored value and its own default of 0.
		dataString += "Int^Day^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Day", 0).ToString() + "*";
		// Chapter and SelectedChapter are two independent keys. The record keeps both values side
		// by side as they are, so it still shows whatever each one holds, with no check that they
		// agree or relate to each other.
		dataString += "Int^Chapter^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Chapter", 0).ToString() + "*";
		dataString += "Int^SelectedChapter^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("SelectedChapter", 0).ToString() + "*";
		// First of the three Float entries, all of them in this block. float.ToString with no
		// arguments formats using the current thread culture. For example, 0.75 comes out as
		// "0.75" where the decimal separator is a dot and as "0,75" where it is a comma. Neither
		// form contains a caret or an asterisk, so the record still splits the same way, but the
		// value text depends on the culture in effect when this method runs.
		dataString += "Float^MusicVolume^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetFloat("MusicVolume", 0).ToString() + "*";
		// GetFloat is given 0 as its default, so an unset EffectVolume is written as
		// "Float^EffectVolume^0*". This is the same text as a stored zero, so a missing key cannot
		// be told apart from a deliberate zero in the record.
		dataString += "Float^EffectVolume^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetFloat("EffectVolume", 0).ToString() + "*";
		// Last Float entry in the record; all later entries are String or Int. Like the two before
		// it, the value is formatted with the current culture, and a missing key gives "0".
		dataString += "Float^ZoomVolume^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetFloat("ZoomVolume", 0).ToString() + "*";
		
		// Keys ending in _YN are read with GetString, not GetInt, and tagged String. Whatever text
		// is stored is copied as it is; the method does not check that the text is one of any
		// particular set of values, and an unset key gives an empty field.
		dataString += "String^Review_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Review_YN", "").ToString() + "*";
		// Review_Count is stored separately from Review_YN above and written as an Int, so the two
		// values travel together in the record without any tie between them beyond their position
		// next to each other.
		dataString += "Int^Review_Count^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Review_Count", 0).ToString() + "*";
		// Gold is written like every Int entry: digits only for non-negative values, a leading
		// minus for negative ones, and 0 when unset. For example, a stored 250 produces
		// "Int^Gold^250*".
		dataString += "Int^Gold^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gold", 0).ToString() + "*";
		
		// The two buff pairs that follow each put a String type key next to an Int time key. The
		// method reads both halves of each pair on their own, so the record holds whatever each
		// key stores at the moment of the call, even if one is set and the other is not.
		dataString += "String^ExpBuffType^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("ExpBuffType", "").ToString() + "*";
		// A missing ExpBuffTime is written as 0, the same as a stored zero, whatever ExpBuffType
		// holds on the line above.
		dataString += "Int^ExpBuffTime^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("ExpBuffTime", 0).ToString() + "*";
		// Second type-and-time pair, laid out the same way as the first: the String key first,
		// then its Int partner on the next line.
		dataString += "String^BehaviorBuffType^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("BehaviorBuffType", "").ToString() + "*";
		// Closes the second pair. Each value is copied as stored, so a time entry and its type
		// entry are never adjusted to match each other.
		dataString += "Int^BehaviorBuffTime^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("BehaviorBuffTime", 0).ToString() + "*";

		// Buying_Product is written like any other String key: the stored text unchanged, or an
		// empty field when the key is unset.
		dataString += "String^Buying_Product^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Buying_Product", "").ToString() + "*";

		
		// Nickname holds free text. The record has no escaping, so if the stored name contained a
		// caret or an asterisk, those characters would appear inside the value field and a reader
		// splitting on them would see extra pieces for this entry.
		dataString += "String^Nickname^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Nickname", "").ToString() + "*";
		// BackendId is copied into the record like the other strings. Reading it here does not
		// write or refresh it; the record simply holds whatever value the prefs had when this line
		// ran.
		dataString += "String^BackendId^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("BackendId", "").ToString() + "*";

		// Lang is read with an empty default, so a device that never stored it contributes
		// "String^Lang^*" rather than leaving the entry out.
		dataString += "String^Lang^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Lang", "").ToString() + "*";

		// Start of a series of twelve String keys, one for each letter from A to L, all with the
		// _Skin_1_Have_YN suffix. Letter order is fixed, so Princess_A_Skin_1_Have_YN always comes
		// first and Princess_L_Skin_1_Have_YN last. Together with the _Skin_2_ series after it,
		// this block makes 24 consecutive String entries.
		dataString += "String^Princess_A_Skin_1_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_A_Skin_1_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_B_Skin_1_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_B_Skin_1_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_C_Skin_1_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_C_Skin_1_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_D_Skin_1_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_D_Skin_1_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_E_Skin_1_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_E_Skin_1_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_F_Skin_1_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_F_Skin_1_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_G_Skin_1_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_G_Skin_1_Have_YN", "").ToString() + "*";
		// The letters continue in order. Every key in this series follows the
		// Princess_<letter>_Skin_1_Have_YN pattern, so adding a letter means adding one line here
		// in the same form; the record has no separate count of letters.
		dataString += "String^Princess_H_Skin_1_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_H_Skin_1_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_I_Skin_1_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_I_Skin_1_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_J_Skin_1_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_J_Skin_1_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_K_Skin_1_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_K_Skin_1_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_L_Skin_1_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_L_Skin_1_Have_YN", "").ToString() + "*";
		// The _Skin_2_ series repeats the same twelve letters, A to L, in the same order. It comes
		// after all twelve _Skin_1_ entries rather than being interleaved with them, so in the
		// record Princess_L_Skin_1_Have_YN sits directly before Princess_A_Skin_2_Have_YN.
		dataString += "String^Princess_A_Skin_2_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_A_Skin_2_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_B_Skin_2_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_B_Skin_2_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_C_Skin_2_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_C_Skin_2_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_D_Skin_2_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_D_Skin_2_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_E_Skin_2_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_E_Skin_2_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_F_Skin_2_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_F_Skin_2_Have_YN", "").ToString() + "*";
		// Each _Skin_2_ key is separate from its _Skin_1_ partner; the method copies both as
		// stored and never compares or combines them.
		dataString += "String^Princess_G_Skin_2_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_G_Skin_2_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_H_Skin_2_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_H_Skin_2_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_I_Skin_2_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_I_Skin_2_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_J_Skin_2_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_J_Skin_2_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_K_Skin_2_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_K_Skin_2_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_L_Skin_2_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_L_Skin_2_Have_YN", "").ToString() + "*";
		
		
		// Twelve Int keys named Princess_<letter>_Skin, A to L. Unlike the _Have_YN series above,
		// these are read with GetInt and tagged Int, so an unset key gives 0 instead of an empty
		// field. For example, a stored 2 for letter C gives "Int^Princess_C_Skin^2*".
		dataString += "Int^Princess_A_Skin^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Princess_A_Skin", 0).ToString() + "*";
		dataString += "Int^Princess_B_Skin^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Princess_B_Skin", 0).ToString() + "*";
		dataString += "Int^Princess_C_Skin^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Princess_C_Skin", 0).ToString() + "*";
		dataString += "Int^Princess_D_Skin^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Princess_D_Skin", 0).ToString() + "*";
		dataString += "Int^Princess_E_Skin^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Princess_E_Skin", 0).ToString() + "*";
		dataString += "Int^Princess_F_Skin^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Princess_F_Skin", 0).ToString() + "*";
		// The Int skin series runs without a break; no String entry sits between Princess_A_Skin
		// and Princess_L_Skin.
		dataString += "Int^Princess_G_Skin^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Princess_G_Skin", 0).ToString() + "*";
		dataString += "Int^Princess_H_Skin^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Princess_H_Skin", 0).ToString() + "*";
		dataString += "Int^Princess_I_Skin^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Princess_I_Skin", 0).ToString() + "*";
		dataString += "Int^Princess_J_Skin^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Princess_J_Skin", 0).ToString() + "*";
		dataString += "Int^Princess_K_Skin^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Princess_K_Skin", 0).ToString() + "*";
		dataString += "Int^Princess_L_Skin^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Princess_L_Skin", 0).ToString() + "*";
		// Twelve String keys Princess_<letter>_Have_YN, A to L, with no skin number in the name.
		// These are distinct keys from the Skin_1 and Skin_2 ones above even though the names
		// overlap, so a reader has to match the full key and not just a prefix or suffix.
		dataString += "String^Princess_A_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_A_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_B_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_B_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_C_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_C_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_D_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_D_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_E_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_E_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_F_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_F_Have_YN", "").ToString() + "*";
		// Letters G to L of the _Have_YN series follow in order, each with an empty default when
		// unset.
		dataString += "String^Princess_G_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_G_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_H_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_H_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_I_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_I_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_J_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_J_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_K_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_K_Have_YN", "").ToString() + "*";
		dataString += "String^Princess_L_Have_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_L_Have_YN", "").ToString() + "*";
		// Twelve String keys named just Princess_<letter>, A to L. Their names are prefixes of
		// every other Princess_<letter>_ key in this method, so only an exact comparison of the
		// whole key picks out these entries. A check like "starts with Princess_A" would also
		// match Princess_A_Skin, Princess_A_Have_YN and the rest.
		dataString += "String^Princess_A^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_A", "").ToString() + "*";
		dataString += "String^Princess_B^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_B", "").ToString() + "*";
		dataString += "String^Princess_C^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_C", "").ToString() + "*";
		dataString += "String^Princess_D^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_D", "").ToString() + "*";
		dataString += "String^Princess_E^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_E", "").ToString() + "*";
		dataString += "String^Princess_F^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_F", "").ToString() + "*";
		// The text values of these keys are copied as stored. A value holding a caret or an
		// asterisk would break the three-field shape of its entry, just as with the other
		// free-form strings.
		dataString += "String^Princess_G^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_G", "").ToString() + "*";
		dataString += "String^Princess_H^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_H", "").ToString() + "*";
		dataString += "String^Princess_I^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_I", "").ToString() + "*";
		dataString += "String^Princess_J^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_J", "").ToString() + "*";
		dataString += "String^Princess_K^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_K", "").ToString() + "*";
		dataString += "String^Princess_L^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_L", "").ToString() + "*";

		// Twelve String keys with the _Online_YN suffix, A to L, in the same letter order as every
		// other per-letter series in this method. With the series above, six such blocks of twelve
		// letters run from Princess_A_Skin_1_Have_YN to here.
		dataString += "String^Princess_A_Online_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_A_Online_YN", "").ToString() + "*";
		dataString += "String^Princess_B_Online_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_B_Online_YN", "").ToString() + "*";
		dataString += "String^Princess_C_Online_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_C_Online_YN", "").ToString() + "*";
		dataString += "String^Princess_D_Online_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_D_Online_YN", "").ToString() + "*";
		dataString += "String^Princess_E_Online_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_E_Online_YN", "").ToString() + "*";
		dataString += "String^Princess_F_Online_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_F_Online_YN", "").ToString() + "*";
		// The remaining letters G to L of the _Online_YN series. Each one is read and written the
		// same way as the others.
		dataString += "String^Princess_G_Online_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_G_Online_YN", "").ToString() + "*";
		dataString += "String^Princess_H_Online_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_H_Online_YN", "").ToString() + "*";
		dataString += "String^Princess_I_Online_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_I_Online_YN", "").ToString() + "*";
		dataString += "String^Princess_J_Online_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_J_Online_YN", "").ToString() + "*";
		dataString += "String^Princess_K_Online_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_K_Online_YN", "").ToString() + "*";
		dataString += "String^Princess_L_Online_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Princess_L_Online_YN", "").ToString() + "*";
		
		// Ten String keys InvBatchPrincess_Battle_1 to InvBatchPrincess_Battle_10, numbered in
		// ascending order. Their suffixes are plain decimal numbers, so InvBatchPrincess_Battle_1
		// is a prefix of InvBatchPrincess_Battle_10; only exact key matching keeps the two apart.
		dataString += "String^InvBatchPrincess_Battle_1^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_Battle_1", "").ToString() + "*";
		dataString += "String^InvBatchPrincess_Battle_2^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_Battle_2", "").ToString() + "*";
		dataString += "String^InvBatchPrincess_Battle_3^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_Battle_3", "").ToString() + "*";
		dataString += "String^InvBatchPrincess_Battle_4^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_Battle_4", "").ToString() + "*";
		dataString += "String^InvBatchPrincess_Battle_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_Battle_5", "").ToString() + "*";
		dataString += "String^InvBatchPrincess_Battle_6^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_Battle_6", "").ToString() + "*";
		dataString += "String^InvBatchPrincess_Battle_7^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_Battle_7", "").ToString() + "*";
		dataString += "String^InvBatchPrincess_Battle_8^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_Battle_8", "").ToString() + "*";
		dataString += "String^InvBatchPrincess_Battle_9^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_Battle_9", "").ToString() + "*";
		// Last entry of the Battle series. Going above 10 would mean adding lines here; nothing in
		// this method loops over a count.
		dataString += "String^InvBatchPrincess_Battle_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_Battle_10", "").ToString() + "*";
		
		// Fifteen String keys InvBatchPrincess_1 to InvBatchPrincess_15. This family differs from
		// the _Battle_ family only by the word Battle, and its numbering restarts at 1, so
		// InvBatchPrincess_1 and InvBatchPrincess_Battle_1 are separate keys with separate values.
		dataString += "String^InvBatchPrincess_1^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_1", "").ToString() + "*";
		dataString += "String^InvBatchPrincess_2^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_2", "").ToString() + "*";
		dataString += "String^InvBatchPrincess_3^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_3", "").ToString() + "*";
		dataString += "String^InvBatchPrincess_4^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_4", "").ToString() + "*";
		dataString += "String^InvBatchPrincess_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_5", "").ToString() + "*";
		dataString += "String^InvBatchPrincess_6^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_6", "").ToString() + "*";
		dataString += "String^InvBatchPrincess_7^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_7", "").ToString() + "*";
		dataString += "String^InvBatchPrincess_8^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_8", "").ToString() + "*";
		dataString += "String^InvBatchPrincess_9^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_9", "").ToString() + "*";
		// From InvBatchPrincess_10 on, the suffix has two digits. InvBatchPrincess_1 is a prefix
		// of InvBatchPrincess_10 through InvBatchPrincess_15, which is one more reason any reader
		// must compare whole keys.
		dataString += "String^InvBatchPrincess_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_10", "").ToString() + "*";
		dataString += "String^InvBatchPrincess_11^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_11", "").ToString() + "*";
		dataString += "String^InvBatchPrincess_12^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_12", "").ToString() + "*";
		dataString += "String^InvBatchPrincess_13^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_13", "").ToString() + "*";
		dataString += "String^InvBatchPrincess_14^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_14", "").ToString() + "*";
		dataString += "String^InvBatchPrincess_15^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvBatchPrincess_15", "").ToString() + "*";
		// Twelve Int keys of the form SkillBook_Count_<name>, each defaulting to 0. The names are
		// fixed strings rather than letters or numbers, so their order here is simply the order of
		// the lines. For example, a stored 7 for BigSword gives "Int^SkillBook_Count_BigSword^7*".
		dataString += "Int^SkillBook_Count_BigSword^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("SkillBook_Count_BigSword", 0).ToString() + "*";
		dataString += "Int^SkillBook_Count_Sword^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("SkillBook_Count_Sword", 0).ToString() + "*";
		dataString += "Int^SkillBook_Count_Sniper^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("SkillBook_Count_Sniper", 0).ToString() + "*";
		dataString += "Int^SkillBook_Count_Scythe^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("SkillBook_Count_Scythe", 0).ToString() + "*";
		dataString += "Int^SkillBook_Count_Axe^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("SkillBook_Count_Axe", 0).ToString() + "*";
		dataString += "Int^SkillBook_Count_Hammer^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("SkillBook_Count_Hammer", 0).ToString() + "*";
		// The SkillBook_Count_ series continues; each value is written as plain decimal digits,
		// with a leading minus only if a negative value was stored.
		dataString += "Int^SkillBook_Count_Shield^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("SkillBook_Count_Shield", 0).ToString() + "*";
		dataString += "Int^SkillBook_Count_Staff^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("SkillBook_Count_Staff", 0).ToString() + "*";
		dataString += "Int^SkillBook_Count_WhiteMagic^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("SkillBook_Count_WhiteMagic", 0).ToString() + "*";
		dataString += "Int^SkillBook_Count_DoubleSword^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("SkillBook_Count_DoubleSword", 0).ToString() + "*";
		dataString += "Int^SkillBook_Count_DoubleGun^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("SkillBook_Count_DoubleGun", 0).ToString() + "*";
		// Last of the twelve SkillBook_Count_ entries. The series has no total; every count is
		// carried on its own.
		dataString += "Int^SkillBook_Count_Lancer^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("SkillBook_Count_Lancer", 0).ToString() + "*";


		// Forty-six Int keys Material_Count_1 to Material_Count_46, in ascending order and all
		// defaulting to 0. An unset key is written as "Int^Material_Count_1^0*" rather than being
		// left out, so this block always adds exactly 46 entries to the record.
		dataString += "Int^Material_Count_1^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_1", 0).ToString() + "*";
		dataString += "Int^Material_Count_2^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_2", 0).ToString() + "*";
		dataString += "Int^Material_Count_3^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_3", 0).ToString() + "*";
		dataString += "Int^Material_Count_4^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_4", 0).ToString() + "*";
		dataString += "Int^Material_Count_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_5", 0).ToString() + "*";
		dataString += "Int^Material_Count_6^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_6", 0).ToString() + "*";
		dataString += "Int^Material_Count_7^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_7", 0).ToString() + "*";
		dataString += "Int^Material_Count_8^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_8", 0).ToString() + "*";
		dataString += "Int^Material_Count_9^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_9", 0).ToString() + "*";
		// From Material_Count_10 on, the suffixes have two digits, and Material_Count_1 is a
		// prefix of Material_Count_10 through Material_Count_19. Whole-key matching is what
		// separates them.
		dataString += "Int^Material_Count_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_10", 0).ToString() + "*";
		dataString += "Int^Material_Count_11^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_11", 0).ToString() + "*";
		dataString += "Int^Material_Count_12^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_12", 0).ToString() + "*";
		dataString += "Int^Material_Count_13^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_13", 0).ToString() + "*";
		dataString += "Int^Material_Count_14^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_14", 0).ToString() + "*";
		dataString += "Int^Material_Count_15^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_15", 0).ToString() + "*";
		dataString += "Int^Material_Count_16^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_16", 0).ToString() + "*";
		dataString += "Int^Material_Count_17^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_17", 0).ToString() + "*";
		dataString += "Int^Material_Count_18^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_18", 0).ToString() + "*";
		dataString += "Int^Material_Count_19^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_19", 0).ToString() + "*";
		// Entries 20 to 29 of the material series follow, one line per key, with no gaps in the
		// numbering.
		dataString += "Int^Material_Count_20^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_20", 0).ToString() + "*";
		dataString += "Int^Material_Count_21^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_21", 0).ToString() + "*";
		dataString += "Int^Material_Count_22^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_22", 0).ToString() + "*";
		dataString += "Int^Material_Count_23^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_23", 0).ToString() + "*";
		dataString += "Int^Material_Count_24^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_24", 0).ToString() + "*";
		dataString += "Int^Material_Count_25^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_25", 0).ToString() + "*";
		dataString += "Int^Material_Count_26^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_26", 0).ToString() + "*";
		dataString += "Int^Material_Count_27^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_27", 0).ToString() + "*";
		dataString += "Int^Material_Count_28^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_28", 0).ToString() + "*";
		dataString += "Int^Material_Count_29^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_29", 0).ToString() + "*";
		// Entries 30 to 39 follow, each read on its own with GetInt and a default of 0.
		dataString += "Int^Material_Count_30^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_30", 0).ToString() + "*";
		dataString += "Int^Material_Count_31^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_31", 0).ToString() + "*";
		dataString += "Int^Material_Count_32^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_32", 0).ToString() + "*";
		dataString += "Int^Material_Count_33^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_33", 0).ToString() + "*";
		dataString += "Int^Material_Count_34^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_34", 0).ToString() + "*";
		dataString += "Int^Material_Count_35^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_35", 0).ToString() + "*";
		dataString += "Int^Material_Count_36^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_36", 0).ToString() + "*";
		dataString += "Int^Material_Count_37^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_37", 0).ToString() + "*";
		dataString += "Int^Material_Count_38^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_38", 0).ToString() + "*";
		dataString += "Int^Material_Count_39^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_39", 0).ToString() + "*";
		// The material series ends with Material_Count_46 below. The numbering is contiguous from
		// 1, so the count of entries equals the highest suffix.
		dataString += "Int^Material_Count_40^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_40", 0).ToString() + "*";
		dataString += "Int^Material_Count_41^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_41", 0).ToString() + "*";
		dataString += "Int^Material_Count_42^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_42", 0).ToString() + "*";
		dataString += "Int^Material_Count_43^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_43", 0).ToString() + "*";
		dataString += "Int^Material_Count_44^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_44", 0).ToString() + "*";
		dataString += "Int^Material_Count_45^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_45", 0).ToString() + "*";
		// Last material entry. The next entry in the record is the String key DungeonType, so a
		// String entry follows directly after a run of 46 Int entries.
		dataString += "Int^Material_Count_46^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Material_Count_46", 0).ToString() + "*";


		// DungeonType is a single String key, read with an empty default and copied as stored.
		dataString += "String^DungeonType^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("DungeonType", "").ToString() + "*";
		
		dataString += "Int^DungeonClearCount_A^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_A", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_B^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_B", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_C^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_C", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_D^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_D", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_E^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_E", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_F^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_F", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_G^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_G", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_H^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_H", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_I^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_I", 0).ToString() + "*";
		// The Z entry is placed here on purpose in the line order, and the _Max block below uses
		// the same placement. Keeping both blocks in step keeps each letter's count and _Max
		// entries at the same offset within their blocks.
		dataString += "Int^DungeonClearCount_Z^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_Z", 0).ToString() + "*";
		// After Z the letters resume at J and run through S. Nine letters A to I, plus Z, plus ten
		// letters J to S, give twenty entries.
		dataString += "Int^DungeonClearCount_J^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_J", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_K^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_K", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_L^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_L", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_M^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_M", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_N^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_N", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_O^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_O", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_P^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_P", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_Q^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_Q", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_R^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_R", 0).ToString() + "*";
		// Last plain DungeonClearCount_ entry. The _Max keys that follow are separate prefs keys
		// and are read on their own, not worked out from these values.
		dataString += "Int^DungeonClearCount_S^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_S", 0).ToString() + "*";
		
		dataString += "Int^DungeonClearCount_A_Max^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_A_Max", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_B_Max^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_B_Max", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_C_Max^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_C_Max", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_D_Max^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_D_Max", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_E_Max^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_E_Max", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_F_Max^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_F_Max", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_G_Max^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_G_Max", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_H_Max^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_H_Max", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_I_Max^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_I_Max", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_Z_Max^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_Z_Max", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_J_Max^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_J_Max", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_K_Max^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_K_Max", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_L_Max^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_L_Max", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_M_Max^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_M_Max", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_N_Max^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_N_Max", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_O_Max^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_O_Max", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_P_Max^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_P_Max", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_Q_Max^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_Q_Max", 0).ToString() + "*";
		dataString += "Int^DungeonClearCount_R_Max^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_R_Max", 0).ToString() + "*";
		// Last _Max entry of the lettered series. Values are copied as stored; nothing here checks
		// a count against its _Max value.
		dataString += "Int^DungeonClearCount_S_Max^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_S_Max", 0).ToString() + "*";
		
		// Rank_Dungeon_Mode is a lone Int key written between the lettered dungeon blocks and the
		// UNLIMITED entry below, defaulting to 0 when unset.
		dataString += "Int^Rank_Dungeon_Mode^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Rank_Dungeon_Mode", 0).ToString() + "*";
		// The UNLIMITED entry has the same _Max suffix as the lettered ones but sits outside both
		// lettered blocks, so a reader that walks the twenty lettered _Max entries by position
		// will not reach it.
		dataString += "Int^DungeonClearCount_UNLIMITED_Max^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_UNLIMITED_Max", 0).ToString() + "*";

		// Four Int keys Max_Damage_Mode_1 to Max_Damage_Mode_4. Each stays within the int range,
		// at most 2147483647, so the largest value one of these entries can carry has ten digits.
		dataString += "Int^Max_Damage_Mode_1^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Max_Damage_Mode_1", 0).ToString() + "*";
		dataString += "Int^Max_Damage_Mode_2^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Max_Damage_Mode_2", 0).ToString() + "*";
		dataString += "Int^Max_Damage_Mode_3^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Max_Damage_Mode_3", 0).ToString() + "*";
		// Last of the four Max_Damage_Mode_ entries; there is no fifth key in this method.
		dataString += "Int^Max_Damage_Mode_4^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Max_Damage_Mode_4", 0).ToString() + "*";
		
		// Multy_Count is the last standalone Int key before the String keys whose names start with
		// "restore".
		dataString += "Int^Multy_Count^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Multy_Count", 0).ToString() + "*";
		// Fifteen String keys, each starting with "restore", run from here to the end of this
		// group. Several come in pairs where the second key carries a _2 suffix; the two are
		// separate prefs keys, and each is read and written on its own. The numbers inside these
		// names are part of the key text and are copied as they are.
		dataString += "String^restoregold10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("restoregold10", "").ToString() + "*";
		dataString += "String^restoregold10_2^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("restoregold10_2", "").ToString() + "*";
		// Each restore key is read with an empty default, so a key never stored gives an empty
		// value field, while a stored value is copied in full.
		dataString += "String^restoregold55^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("restoregold55", "").ToString() + "*";
		dataString += "String^restoregold55_2^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("restoregold55_2", "").ToString() + "*";
		dataString += "String^restoregold115^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("restoregold115", "").ToString() + "*";
		dataString += "String^restoregold115_2^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("restoregold115_2", "").ToString() + "*";
		dataString += "String^restoregold235^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("restoregold235", "").ToString() + "*";
		dataString += "String^restoregold235_2^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("restoregold235_2", "").ToString() + "*";
		// The numbered keys with their _2 partners end at this pair; the three below differ only
		// by their name text.
		dataString += "String^restoregold355^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("restoregold355", "").ToString() + "*";
		dataString += "String^restoregold355_2^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("restoregold355_2", "").ToString() + "*";
		dataString += "String^restorenoad^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("restorenoad", "").ToString() + "*";
		dataString += "String^restorebehavior^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("restorebehavior", "").ToString() + "*";
		// The last three restore keys share the restoreskillbook prefix and differ by a numeric
		// suffix; each is a whole, separate key.
		dataString += "String^restoreskillbook100^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("restoreskillbook100", "").ToString() + "*";
		dataString += "String^restoreskillbook200^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("restoreskillbook200", "").ToString() + "*";
		dataString += "String^restoreskillbook300^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("restoreskillbook300", "").ToString() + "*";

		// A block of 120 String keys, InvPrincess<slot>_1_<letter>, ten slots for each of the
		// twelve letters A to L. Within each letter the slots always appear in the same order:
		// Ring, Necklace, Coat, SubWeapon, Weapon, Helmet, Gloves, Armor, Belt, Shoes. The block
		// is ordered by letter first, so all ten A entries come before any B entry.
		dataString += "String^InvPrincessRing_1_A^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessRing_1_A", "").ToString() + "*";
		dataString += "String^InvPrincessNecklace_1_A^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessNecklace_1_A", "").ToString() + "*";
		dataString += "String^InvPrincessCoat_1_A^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessCoat_1_A", "").ToString() + "*";
		dataString += "String^InvPrincessSubWeapon_1_A^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessSubWeapon_1_A", "").ToString() + "*";
		dataString += "String^InvPrincessWeapon_1_A^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessWeapon_1_A", "").ToString() + "*";
		dataString += "String^InvPrincessHelmet_1_A^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessHelmet_1_A", "").ToString() + "*";
		dataString += "String^InvPrincessGloves_1_A^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessGloves_1_A", "").ToString() + "*";
		dataString += "String^InvPrincessArmor_1_A^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessArmor_1_A", "").ToString() + "*";
		dataString += "String^InvPrincessBelt_1_A^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessBelt_1_A", "").ToString() + "*";
		dataString += "String^InvPrincessShoes_1_A^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessShoes_1_A", "").ToString() + "*";
		// Letter B starts here with the same ten-slot order. Each letter takes exactly ten lines,
		// so letter n, counting A as 1, starts at entry 10 × (n − 1) + 1 of this block; for B that
		// is entry 11.
		dataString += "String^InvPrincessRing_1_B^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessRing_1_B", "").ToString() + "*";
		dataString += "String^InvPrincessNecklace_1_B^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessNecklace_1_B", "").ToString() + "*";
		dataString += "String^InvPrincessCoat_1_B^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessCoat_1_B", "").ToString() + "*";
		dataString += "String^InvPrincessSubWeapon_1_B^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessSubWeapon_1_B", "").ToString() + "*";
		dataString += "String^InvPrincessWeapon_1_B^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessWeapon_1_B", "").ToString() + "*";
		dataString += "String^InvPrincessHelmet_1_B^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessHelmet_1_B", "").ToString() + "*";
		dataString += "String^InvPrincessGloves_1_B^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessGloves_1_B", "").ToString() + "*";
		dataString += "String^InvPrincessArmor_1_B^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessArmor_1_B", "").ToString() + "*";
		dataString += "String^InvPrincessBelt_1_B^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessBelt_1_B", "").ToString() + "*";
		dataString += "String^InvPrincessShoes_1_B^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessShoes_1_B", "").ToString() + "*";
		// Letter C, entries 21 to 30 of the block, in the same slot order.
		dataString += "String^InvPrincessRing_1_C^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessRing_1_C", "").ToString() + "*";
		dataString += "String^InvPrincessNecklace_1_C^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessNecklace_1_C", "").ToString() + "*";
		dataString += "String^InvPrincessCoat_1_C^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessCoat_1_C", "").ToString() + "*";
		dataString += "String^InvPrincessSubWeapon_1_C^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessSubWeapon_1_C", "").ToString() + "*";
		dataString += "String^InvPrincessWeapon_1_C^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessWeapon_1_C", "").ToString() + "*";
		dataString += "String^InvPrincessHelmet_1_C^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessHelmet_1_C", "").ToString() + "*";
		dataString += "String^InvPrincessGloves_1_C^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessGloves_1_C", "").ToString() + "*";
		dataString += "String^InvPrincessArmor_1_C^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessArmor_1_C", "").ToString() + "*";
		dataString += "String^InvPrincessBelt_1_C^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessBelt_1_C", "").ToString() + "*";
		dataString += "String^InvPrincessShoes_1_C^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessShoes_1_C", "").ToString() + "*";
		// Letter D, entries 31 to 40; only the trailing letter changes from one group to the next.
		dataString += "String^InvPrincessRing_1_D^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessRing_1_D", "").ToString() + "*";
		dataString += "String^InvPrincessNecklace_1_D^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessNecklace_1_D", "").ToString() + "*";
		dataString += "String^InvPrincessCoat_1_D^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessCoat_1_D", "").ToString() + "*";
		dataString += "String^InvPrincessSubWeapon_1_D^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessSubWeapon_1_D", "").ToString() + "*";
		dataString += "String^InvPrincessWeapon_1_D^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessWeapon_1_D", "").ToString() + "*";
		dataString += "String^InvPrincessHelmet_1_D^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessHelmet_1_D", "").ToString() + "*";
		dataString += "String^InvPrincessGloves_1_D^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessGloves_1_D", "").ToString() + "*";
		dataString += "String^InvPrincessArmor_1_D^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessArmor_1_D", "").ToString() + "*";
		dataString += "String^InvPrincessBelt_1_D^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessBelt_1_D", "").ToString() + "*";
		dataString += "String^InvPrincessShoes_1_D^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessShoes_1_D", "").ToString() + "*";
		// Letter E, entries 41 to 50.
		dataString += "String^InvPrincessRing_1_E^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessRing_1_E", "").ToString() + "*";
		dataString += "String^InvPrincessNecklace_1_E^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessNecklace_1_E", "").ToString() + "*";
		dataString += "String^InvPrincessCoat_1_E^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessCoat_1_E", "").ToString() + "*";
		dataString += "String^InvPrincessSubWeapon_1_E^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessSubWeapon_1_E", "").ToString() + "*";
		dataString += "String^InvPrincessWeapon_1_E^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessWeapon_1_E", "").ToString() + "*";
		dataString += "String^InvPrincessHelmet_1_E^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessHelmet_1_E", "").ToString() + "*";
		dataString += "String^InvPrincessGloves_1_E^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessGloves_1_E", "").ToString() + "*";
		dataString += "String^InvPrincessArmor_1_E^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessArmor_1_E", "").ToString() + "*";
		dataString += "String^InvPrincessBelt_1_E^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessBelt_1_E", "").ToString() + "*";
		dataString += "String^InvPrincessShoes_1_E^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessShoes_1_E", "").ToString() + "*";
		// Letter F, entries 51 to 60. The key middle "_1_" is the same in every line of this
		// block; it is part of each key's fixed text.
		dataString += "String^InvPrincessRing_1_F^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessRing_1_F", "").ToString() + "*";
		dataString += "String^InvPrincessNecklace_1_F^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessNecklace_1_F", "").ToString() + "*";
		dataString += "String^InvPrincessCoat_1_F^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessCoat_1_F", "").ToString() + "*";
		dataString += "String^InvPrincessSubWeapon_1_F^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessSubWeapon_1_F", "").ToString() + "*";
		dataString += "String^InvPrincessWeapon_1_F^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessWeapon_1_F", "").ToString() + "*";
		dataString += "String^InvPrincessHelmet_1_F^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessHelmet_1_F", "").ToString() + "*";
		dataString += "String^InvPrincessGloves_1_F^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessGloves_1_F", "").ToString() + "*";
		dataString += "String^InvPrincessArmor_1_F^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessArmor_1_F", "").ToString() + "*";
		dataString += "String^InvPrincessBelt_1_F^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessBelt_1_F", "").ToString() + "*";
		dataString += "String^InvPrincessShoes_1_F^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessShoes_1_F", "").ToString() + "*";
		// Letter G, entries 61 to 70.
		dataString += "String^InvPrincessRing_1_G^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessRing_1_G", "").ToString() + "*";
		dataString += "String^InvPrincessNecklace_1_G^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessNecklace_1_G", "").ToString() + "*";
		dataString += "String^InvPrincessCoat_1_G^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessCoat_1_G", "").ToString() + "*";
		dataString += "String^InvPrincessSubWeapon_1_G^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessSubWeapon_1_G", "").ToString() + "*";
		dataString += "String^InvPrincessWeapon_1_G^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessWeapon_1_G", "").ToString() + "*";
		dataString += "String^InvPrincessHelmet_1_G^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessHelmet_1_G", "").ToString() + "*";
		dataString += "String^InvPrincessGloves_1_G^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessGloves_1_G", "").ToString() + "*";
		dataString += "String^InvPrincessArmor_1_G^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessArmor_1_G", "").ToString() + "*";
		dataString += "String^InvPrincessBelt_1_G^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessBelt_1_G", "").ToString() + "*";
		dataString += "String^InvPrincessShoes_1_G^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessShoes_1_G", "").ToString() + "*";
		// Letter H, entries 71 to 80.
		dataString += "String^InvPrincessRing_1_H^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessRing_1_H", "").ToString() + "*";
		dataString += "String^InvPrincessNecklace_1_H^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessNecklace_1_H", "").ToString() + "*";
		dataString += "String^InvPrincessCoat_1_H^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessCoat_1_H", "").ToString() + "*";
		dataString += "String^InvPrincessSubWeapon_1_H^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessSubWeapon_1_H", "").ToString() + "*";
		dataString += "String^InvPrincessWeapon_1_H^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessWeapon_1_H", "").ToString() + "*";
		dataString += "String^InvPrincessHelmet_1_H^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessHelmet_1_H", "").ToString() + "*";
		dataString += "String^InvPrincessGloves_1_H^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessGloves_1_H", "").ToString() + "*";
		dataString += "String^InvPrincessArmor_1_H^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessArmor_1_H", "").ToString() + "*";
		dataString += "String^InvPrincessBelt_1_H^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessBelt_1_H", "").ToString() + "*";
		dataString += "String^InvPrincessShoes_1_H^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessShoes_1_H", "").ToString() + "*";
		// Letter I, entries 81 to 90.
		dataString += "String^InvPrincessRing_1_I^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessRing_1_I", "").ToString() + "*";
		dataString += "String^InvPrincessNecklace_1_I^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessNecklace_1_I", "").ToString() + "*";
		dataString += "String^InvPrincessCoat_1_I^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessCoat_1_I", "").ToString() + "*";
		dataString += "String^InvPrincessSubWeapon_1_I^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessSubWeapon_1_I", "").ToString() + "*";
		dataString += "String^InvPrincessWeapon_1_I^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessWeapon_1_I", "").ToString() + "*";
		dataString += "String^InvPrincessHelmet_1_I^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessHelmet_1_I", "").ToString() + "*";
		dataString += "String^InvPrincessGloves_1_I^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessGloves_1_I", "").ToString() + "*";
		dataString += "String^InvPrincessArmor_1_I^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessArmor_1_I", "").ToString() + "*";
		dataString += "String^InvPrincessBelt_1_I^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessBelt_1_I", "").ToString() + "*";
		dataString += "String^InvPrincessShoes_1_I^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessShoes_1_I", "").ToString() + "*";
		// Letter J, entries 91 to 100.
		dataString += "String^InvPrincessRing_1_J^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessRing_1_J", "").ToString() + "*";
		dataString += "String^InvPrincessNecklace_1_J^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessNecklace_1_J", "").ToString() + "*";
		dataString += "String^InvPrincessCoat_1_J^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessCoat_1_J", "").ToString() + "*";
		dataString += "String^InvPrincessSubWeapon_1_J^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessSubWeapon_1_J", "").ToString() + "*";
		dataString += "String^InvPrincessWeapon_1_J^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessWeapon_1_J", "").ToString() + "*";
		dataString += "String^InvPrincessHelmet_1_J^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessHelmet_1_J", "").ToString() + "*";
		dataString += "String^InvPrincessGloves_1_J^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessGloves_1_J", "").ToString() + "*";
		dataString += "String^InvPrincessArmor_1_J^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessArmor_1_J", "").ToString() + "*";
		dataString += "String^InvPrincessBelt_1_J^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessBelt_1_J", "").ToString() + "*";
		dataString += "String^InvPrincessShoes_1_J^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessShoes_1_J", "").ToString() + "*";
		// Letter K, entries 101 to 110.
		dataString += "String^InvPrincessRing_1_K^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessRing_1_K", "").ToString() + "*";
		dataString += "String^InvPrincessNecklace_1_K^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessNecklace_1_K", "").ToString() + "*";
		dataString += "String^InvPrincessCoat_1_K^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessCoat_1_K", "").ToString() + "*";
		dataString += "String^InvPrincessSubWeapon_1_K^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessSubWeapon_1_K", "").ToString() + "*";
		dataString += "String^InvPrincessWeapon_1_K^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessWeapon_1_K", "").ToString() + "*";
		dataString += "String^InvPrincessHelmet_1_K^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessHelmet_1_K", "").ToString() + "*";
		dataString += "String^InvPrincessGloves_1_K^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessGloves_1_K", "").ToString() + "*";
		dataString += "String^InvPrincessArmor_1_K^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessArmor_1_K", "").ToString() + "*";
		dataString += "String^InvPrincessBelt_1_K^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessBelt_1_K", "").ToString() + "*";
		dataString += "String^InvPrincessShoes_1_K^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessShoes_1_K", "").ToString() + "*";
		// Letter L, entries 111 to 120, ending the equipment block with InvPrincessShoes_1_L.
		dataString += "String^InvPrincessRing_1_L^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessRing_1_L", "").ToString() + "*";
		dataString += "String^InvPrincessNecklace_1_L^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessNecklace_1_L", "").ToString() + "*";
		dataString += "String^InvPrincessCoat_1_L^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessCoat_1_L", "").ToString() + "*";
		dataString += "String^InvPrincessSubWeapon_1_L^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessSubWeapon_1_L", "").ToString() + "*";
		dataString += "String^InvPrincessWeapon_1_L^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessWeapon_1_L", "").ToString() + "*";
		dataString += "String^InvPrincessHelmet_1_L^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessHelmet_1_L", "").ToString() + "*";
		dataString += "String^InvPrincessGloves_1_L^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessGloves_1_L", "").ToString() + "*";
		dataString += "String^InvPrincessArmor_1_L^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessArmor_1_L", "").ToString() + "*";
		dataString += "String^InvPrincessBelt_1_L^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessBelt_1_L", "").ToString() + "*";
		dataString += "String^InvPrincessShoes_1_L^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("InvPrincessShoes_1_L", "").ToString() + "*";
		// Start of 200 String keys Inv_1 to Inv_200, numbered contiguously and running on past
		// blank lines to Inv_200. Each is copied as stored or empty when unset. Because the
		// suffixes are plain numbers, Inv_1 is a prefix of Inv_10 to Inv_19 and Inv_100 to
		// Inv_199, so only whole-key matching picks out a single slot.
		dataString += "String^Inv_1^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_1", "").ToString() + "*";
		dataString += "String^Inv_2^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_2", "").ToString() + "*";
		dataString += "String^Inv_3^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_3", "").ToString() + "*";
		dataString += "String^Inv_4^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_4", "").ToString() + "*";
		dataString += "String^Inv_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_5", "").ToString() + "*";
		dataString += "String^Inv_6^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_6", "").ToString() + "*";
		dataString += "String^Inv_7^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_7", "").ToString() + "*";
		dataString += "String^Inv_8^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_8", "").ToString() + "*";
		dataString += "String^Inv_9^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_9", "").ToString() + "*";
		dataString += "String^Inv_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_10", "").ToString() + "*";
		
		
		// Inv_11 continues straight from Inv_10; the blank lines above split the source only and
		// add nothing to the record.
		dataString += "String^Inv_11^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_11", "").ToString() + "*";
		dataString += "String^Inv_12^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_12", "").ToString() + "*";
		dataString += "String^Inv_13^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_13", "").ToString() + "*";
		dataString += "String^Inv_14^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_14", "").ToString() + "*";
		dataString += "String^Inv_15^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_15", "").ToString() + "*";
		dataString += "String^Inv_16^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_16", "").ToString() + "*";
		dataString += "String^Inv_17^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_17", "").ToString() + "*";
		dataString += "String^Inv_18^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_18", "").ToString() + "*";
		dataString += "String^Inv_19^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_19", "").ToString() + "*";
		dataString += "String^Inv_20^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_20", "").ToString() + "*";
		dataString += "String^Inv_21^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_21", "").ToString() + "*";
		dataString += "String^Inv_22^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_22", "").ToString() + "*";
		dataString += "String^Inv_23^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_23", "").ToString() + "*";
		dataString += "String^Inv_24^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_24", "").ToString() + "*";
		dataString += "String^Inv_25^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_25", "").ToString() + "*";
		dataString += "String^Inv_26^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_26", "").ToString() + "*";
		dataString += "String^Inv_27^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_27", "").ToString() + "*";
		dataString += "String^Inv_28^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_28", "").ToString() + "*";
		dataString += "String^Inv_29^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_29", "").ToString() + "*";
		dataString += "String^Inv_30^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_30", "").ToString() + "*";
		dataString += "String^Inv_31^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_31", "").ToString() + "*";
		dataString += "String^Inv_32^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_32", "").ToString() + "*";
		dataString += "String^Inv_33^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_33", "").ToString() + "*";
		dataString += "String^Inv_34^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_34", "").ToString() + "*";
		dataString += "String^Inv_35^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_35", "").ToString() + "*";
		dataString += "String^Inv_36^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_36", "").ToString() + "*";
		dataString += "String^Inv_37^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_37", "").ToString() + "*";
		dataString += "String^Inv_38^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_38", "").ToString() + "*";
		dataString += "String^Inv_39^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_39", "").ToString() + "*";
		dataString += "String^Inv_40^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_40", "").ToString() + "*";
		// Every Inv_ entry is a String, even when the stored text looks numeric, so a reader gets
		// text for these and must convert it itself if it needs a number.
		dataString += "String^Inv_41^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_41", "").ToString() + "*";
		dataString += "String^Inv_42^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_42", "").ToString() + "*";
		dataString += "String^Inv_43^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_43", "").ToString() + "*";
		dataString += "String^Inv_44^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_44", "").ToString() + "*";
		dataString += "String^Inv_45^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_45", "").ToString() + "*";
		dataString += "String^Inv_46^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_46", "").ToString() + "*";
		dataString += "String^Inv_47^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_47", "").ToString() + "*";
		dataString += "String^Inv_48^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_48", "").ToString() + "*";
		dataString += "String^Inv_49^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_49", "").ToString() + "*";
		dataString += "String^Inv_50^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_50", "").ToString() + "*";
		dataString += "String^Inv_51^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_51", "").ToString() + "*";
		dataString += "String^Inv_52^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_52", "").ToString() + "*";
		dataString += "String^Inv_53^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_53", "").ToString() + "*";
		dataString += "String^Inv_54^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_54", "").ToString() + "*";
		dataString += "String^Inv_55^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_55", "").ToString() + "*";
		dataString += "String^Inv_56^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_56", "").ToString() + "*";
		dataString += "String^Inv_57^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_57", "").ToString() + "*";
		dataString += "String^Inv_58^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_58", "").ToString() + "*";
		dataString += "String^Inv_59^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_59", "").ToString() + "*";
		dataString += "String^Inv_60^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_60", "").ToString() + "*";
		dataString += "String^Inv_61^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_61", "").ToString() + "*";
		dataString += "String^Inv_62^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_62", "").ToString() + "*";
		dataString += "String^Inv_63^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_63", "").ToString() + "*";
		dataString += "String^Inv_64^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_64", "").ToString() + "*";
		dataString += "String^Inv_65^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_65", "").ToString() + "*";
		dataString += "String^Inv_66^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_66", "").ToString() + "*";
		dataString += "String^Inv_67^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_67", "").ToString() + "*";
		dataString += "String^Inv_68^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_68", "").ToString() + "*";
		dataString += "String^Inv_69^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_69", "").ToString() + "*";
		dataString += "String^Inv_70^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_70", "").ToString() + "*";

		// Inv_71 to Inv_80 follow in order, again after blank lines that do not affect the output.
		dataString += "String^Inv_71^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_71", "").ToString() + "*";
		dataString += "String^Inv_72^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_72", "").ToString() + "*";
		dataString += "String^Inv_73^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_73", "").ToString() + "*";
		dataString += "String^Inv_74^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_74", "").ToString() + "*";
		dataString += "String^Inv_75^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_75", "").ToString() + "*";
		dataString += "String^Inv_76^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_76", "").ToString() + "*";
		dataString += "String^Inv_77^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_77", "").ToString() + "*";
		dataString += "String^Inv_78^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_78", "").ToString() + "*";
		dataString += "String^Inv_79^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_79", "").ToString() + "*";
		dataString += "String^Inv_80^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_80", "").ToString() + "*";
		
		// Inv_81 to Inv_90.
		dataString += "String^Inv_81^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_81", "").ToString() + "*";
		dataString += "String^Inv_82^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_82", "").ToString() + "*";
		dataString += "String^Inv_83^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_83", "").ToString() + "*";
		dataString += "String^Inv_84^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_84", "").ToString() + "*";
		dataString += "String^Inv_85^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_85", "").ToString() + "*";
		dataString += "String^Inv_86^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_86", "").ToString() + "*";
		dataString += "String^Inv_87^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_87", "").ToString() + "*";
		dataString += "String^Inv_88^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_88", "").ToString() + "*";
		dataString += "String^Inv_89^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_89", "").ToString() + "*";
		dataString += "String^Inv_90^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_90", "").ToString() + "*";
		
		// From here the series runs without a break to Inv_200. Inv_100 is the first key with a
		// three-digit suffix.
		dataString += "String^Inv_91^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_91", "").ToString() + "*";
		dataString += "String^Inv_92^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_92", "").ToString() + "*";
		dataString += "String^Inv_93^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_93", "").ToString() + "*";
		dataString += "String^Inv_94^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_94", "").ToString() + "*";
		dataString += "String^Inv_95^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_95", "").ToString() + "*";
		dataString += "String^Inv_96^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_96", "").ToString() + "*";
		dataString += "String^Inv_97^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_97", "").ToString() + "*";
		dataString += "String^Inv_98^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_98", "").ToString() + "*";
		dataString += "String^Inv_99^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_99", "").ToString() + "*";
		dataString += "String^Inv_100^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_100", "").ToString() + "*";
		dataString += "String^Inv_101^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_101", "").ToString() + "*";
		dataString += "String^Inv_102^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_102", "").ToString() + "*";
		dataString += "String^Inv_103^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_103", "").ToString() + "*";
		dataString += "String^Inv_104^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_104", "").ToString() + "*";
		dataString += "String^Inv_105^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_105", "").ToString() + "*";
		dataString += "String^Inv_106^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_106", "").ToString() + "*";
		dataString += "String^Inv_107^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_107", "").ToString() + "*";
		dataString += "String^Inv_108^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_108", "").ToString() + "*";
		dataString += "String^Inv_109^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_109", "").ToString() + "*";
		dataString += "String^Inv_110^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_110", "").ToString() + "*";
		dataString += "String^Inv_111^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_111", "").ToString() + "*";
		dataString += "String^Inv_112^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_112", "").ToString() + "*";
		dataString += "String^Inv_113^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_113", "").ToString() + "*";
		dataString += "String^Inv_114^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_114", "").ToString() + "*";
		dataString += "String^Inv_115^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_115", "").ToString() + "*";
		dataString += "String^Inv_116^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_116", "").ToString() + "*";
		dataString += "String^Inv_117^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_117", "").ToString() + "*";
		// Slots keep their numeric order, so entry position inside this series always equals the
		// suffix minus one, counting from zero.
		dataString += "String^Inv_118^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_118", "").ToString() + "*";
		dataString += "String^Inv_119^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_119", "").ToString() + "*";
		dataString += "String^Inv_120^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_120", "").ToString() + "*";
		dataString += "String^Inv_121^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_121", "").ToString() + "*";
		dataString += "String^Inv_122^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_122", "").ToString() + "*";
		dataString += "String^Inv_123^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_123", "").ToString() + "*";
		dataString += "String^Inv_124^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_124", "").ToString() + "*";
		dataString += "String^Inv_125^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_125", "").ToString() + "*";
		dataString += "String^Inv_126^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_126", "").ToString() + "*";
		dataString += "String^Inv_127^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_127", "").ToString() + "*";
		dataString += "String^Inv_128^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_128", "").ToString() + "*";
		dataString += "String^Inv_129^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_129", "").ToString() + "*";
		dataString += "String^Inv_130^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_130", "").ToString() + "*";
		dataString += "String^Inv_131^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_131", "").ToString() + "*";
		dataString += "String^Inv_132^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_132", "").ToString() + "*";
		dataString += "String^Inv_133^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_133", "").ToString() + "*";
		dataString += "String^Inv_134^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_134", "").ToString() + "*";
		dataString += "String^Inv_135^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_135", "").ToString() + "*";
		dataString += "String^Inv_136^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_136", "").ToString() + "*";
		dataString += "String^Inv_137^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_137", "").ToString() + "*";
		dataString += "String^Inv_138^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_138", "").ToString() + "*";
		dataString += "String^Inv_139^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_139", "").ToString() + "*";
		dataString += "String^Inv_140^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_140", "").ToString() + "*";
		dataString += "String^Inv_141^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_141", "").ToString() + "*";
		dataString += "String^Inv_142^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_142", "").ToString() + "*";
		dataString += "String^Inv_143^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_143", "").ToString() + "*";
		dataString += "String^Inv_144^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_144", "").ToString() + "*";
		dataString += "String^Inv_145^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_145", "").ToString() + "*";
		dataString += "String^Inv_146^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_146", "").ToString() + "*";
		dataString += "String^Inv_147^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_147", "").ToString() + "*";
		// Inv_150 is read the same way as all the others: GetString with an empty default, then
		// appended as a String entry.
		dataString += "String^Inv_148^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_148", "").ToString() + "*";
		dataString += "String^Inv_149^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_149", "").ToString() + "*";
		dataString += "String^Inv_150^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_150", "").ToString() + "*";
		dataString += "String^Inv_151^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_151", "").ToString() + "*";
		dataString += "String^Inv_152^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_152", "").ToString() + "*";
		dataString += "String^Inv_153^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_153", "").ToString() + "*";
		dataString += "String^Inv_154^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_154", "").ToString() + "*";
		dataString += "String^Inv_155^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_155", "").ToString() + "*";
		dataString += "String^Inv_156^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_156", "").ToString() + "*";
		dataString += "String^Inv_157^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_157", "").ToString() + "*";
		dataString += "String^Inv_158^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_158", "").ToString() + "*";
		dataString += "String^Inv_159^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_159", "").ToString() + "*";
		dataString += "String^Inv_160^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_160", "").ToString() + "*";
		dataString += "String^Inv_161^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_161", "").ToString() + "*";
		dataString += "String^Inv_162^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_162", "").ToString() + "*";
		dataString += "String^Inv_163^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_163", "").ToString() + "*";
		dataString += "String^Inv_164^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_164", "").ToString() + "*";
		dataString += "String^Inv_165^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_165", "").ToString() + "*";
		dataString += "String^Inv_166^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_166", "").ToString() + "*";
		dataString += "String^Inv_167^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_167", "").ToString() + "*";
		dataString += "String^Inv_168^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_168", "").ToString() + "*";
		dataString += "String^Inv_169^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_169", "").ToString() + "*";
		dataString += "String^Inv_170^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_170", "").ToString() + "*";
		dataString += "String^Inv_171^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_171", "").ToString() + "*";
		dataString += "String^Inv_172^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_172", "").ToString() + "*";
		dataString += "String^Inv_173^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_173", "").ToString() + "*";
		dataString += "String^Inv_174^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_174", "").ToString() + "*";
		dataString += "String^Inv_175^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_175", "").ToString() + "*";
		dataString += "String^Inv_176^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_176", "").ToString() + "*";
		dataString += "String^Inv_177^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_177", "").ToString() + "*";
		// The series goes on to the end of the numbering at 200 without skipping a number.
		dataString += "String^Inv_178^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_178", "").ToString() + "*";
		dataString += "String^Inv_179^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_179", "").ToString() + "*";
		dataString += "String^Inv_180^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_180", "").ToString() + "*";
		dataString += "String^Inv_181^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_181", "").ToString() + "*";
		dataString += "String^Inv_182^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_182", "").ToString() + "*";
		dataString += "String^Inv_183^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_183", "").ToString() + "*";
		dataString += "String^Inv_184^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_184", "").ToString() + "*";
		dataString += "String^Inv_185^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_185", "").ToString() + "*";
		dataString += "String^Inv_186^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_186", "").ToString() + "*";
		dataString += "String^Inv_187^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_187", "").ToString() + "*";
		dataString += "String^Inv_188^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_188", "").ToString() + "*";
		dataString += "String^Inv_189^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_189", "").ToString() + "*";
		dataString += "String^Inv_190^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_190", "").ToString() + "*";
		dataString += "String^Inv_191^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_191", "").ToString() + "*";
		dataString += "String^Inv_192^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_192", "").ToString() + "*";
		dataString += "String^Inv_193^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_193", "").ToString() + "*";
		dataString += "String^Inv_194^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_194", "").ToString() + "*";
		dataString += "String^Inv_195^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_195", "").ToString() + "*";
		dataString += "String^Inv_196^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_196", "").ToString() + "*";
		dataString += "String^Inv_197^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_197", "").ToString() + "*";
		dataString += "String^Inv_198^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_198", "").ToString() + "*";
		dataString += "String^Inv_199^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_199", "").ToString() + "*";
		// Last inventory slot. The prefs could hold keys above Inv_200, but this method never
		// reads them, so they do not appear in the record.
		dataString += "String^Inv_200^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Inv_200", "").ToString() + "*";

		// Six String keys of the form Trash_<name>_YN, one for each listed name in a fixed order.
		// Like the other _YN keys, they are copied as text, and an unset key gives an empty field.
		dataString += "String^Trash_Normal_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Trash_Normal_YN", "").ToString() + "*";
		dataString += "String^Trash_Magic_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Trash_Magic_YN", "").ToString() + "*";
		dataString += "String^Trash_Rare_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Trash_Rare_YN", "").ToString() + "*";
		dataString += "String^Trash_Epic_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Trash_Epic_YN", "").ToString() + "*";
		dataString += "String^Trash_Legend_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Trash_Legend_YN", "").ToString() + "*";
		// Last of the six Trash_ entries.
		dataString += "String^Trash_Artifact_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Trash_Artifact_YN", "").ToString() + "*";
		
		// A single String key with the OptionDetail_ prefix, copied as stored.
		dataString += "String^OptionDetail_Floor_Effect_YN^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("OptionDetail_Floor_Effect_YN", "").ToString() + "*";

		//ACHIEVEMENT
		dataString += "String^Achievement_B_Get^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_B_Get", "").ToString() + "*";
		// Together with Achievement_B_Get on the line above, this starts a group of six String
		// keys of the form Achievement_<letter>_Get for the letters B, D, E, F, G and H. There is
		// no _Get line for A or C, so those keys are never read, and a reader looking for them
		// will not find an entry.
		dataString += "String^Achievement_D_Get^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_D_Get", "").ToString() + "*";
		dataString += "String^Achievement_E_Get^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_E_Get", "").ToString() + "*";
		dataString += "String^Achievement_F_Get^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_F_Get", "").ToString() + "*";
		dataString += "String^Achievement_G_Get^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_G_Get", "").ToString() + "*";
		// Last _Get entry; the Level series begins on the next line.
		dataString += "String^Achievement_H_Get^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_H_Get", "").ToString() + "*";
		// Start of 96 String keys Achievement_<letter>_Level_<n>, for the letters A to H, with n
		// going from 5 to 60 in steps of 5. That gives twelve thresholds per letter, 8 × 12 = 96
		// entries, ordered by letter first and then by ascending n.
		dataString += "String^Achievement_A_Level_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_A_Level_5", "").ToString() + "*";
		// Level_10 follows Level_5. The numeric suffixes are compared as text in the key, so
		// Achievement_A_Level_5 and Achievement_A_Level_50 differ only by the final character;
		// whole-key matching keeps them apart.
		dataString += "String^Achievement_A_Level_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_A_Level_10", "").ToString() + "*";
		dataString += "String^Achievement_A_Level_15^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_A_Level_15", "").ToString() + "*";
		dataString += "String^Achievement_A_Level_20^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_A_Level_20", "").ToString() + "*";
		dataString += "String^Achievement_A_Level_25^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_A_Level_25", "").ToString() + "*";
		dataString += "String^Achievement_A_Level_30^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_A_Level_30", "").ToString() + "*";
		dataString += "String^Achievement_A_Level_35^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_A_Level_35", "").ToString() + "*";
		dataString += "String^Achievement_A_Level_40^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_A_Level_40", "").ToString() + "*";
		dataString += "String^Achievement_A_Level_45^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_A_Level_45", "").ToString() + "*";
		// Achievement_A_Level_50 through _60 close letter A; entry 12 of the series is always
		// Level_60.
		dataString += "String^Achievement_A_Level_50^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_A_Level_50", "").ToString() + "*";
		dataString += "String^Achievement_A_Level_55^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_A_Level_55", "").ToString() + "*";
		dataString += "String^Achievement_A_Level_60^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_A_Level_60", "").ToString() + "*";
		// Letter B repeats the same twelve thresholds, from entry 13 to entry 24 of the Level
		// series.
		dataString += "String^Achievement_B_Level_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_B_Level_5", "").ToString() + "*";
		dataString += "String^Achievement_B_Level_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_B_Level_10", "").ToString() + "*";
		dataString += "String^Achievement_B_Level_15^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_B_Level_15", "").ToString() + "*";
		dataString += "String^Achievement_B_Level_20^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_B_Level_20", "").ToString() + "*";
		dataString += "String^Achievement_B_Level_25^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_B_Level_25", "").ToString() + "*";
		dataString += "String^Achievement_B_Level_30^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_B_Level_30", "").ToString() + "*";
		dataString += "String^Achievement_B_Level_35^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_B_Level_35", "").ToString() + "*";
		dataString += "String^Achievement_B_Level_40^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_B_Level_40", "").ToString() + "*";
		dataString += "String^Achievement_B_Level_45^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_B_Level_45", "").ToString() + "*";
		dataString += "String^Achievement_B_Level_50^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_B_Level_50", "").ToString() + "*";
		dataString += "String^Achievement_B_Level_55^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_B_Level_55", "").ToString() + "*";
		dataString += "String^Achievement_B_Level_60^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_B_Level_60", "").ToString() + "*";
		// Letter C, entries 25 to 36.
		dataString += "String^Achievement_C_Level_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_C_Level_5", "").ToString() + "*";
		dataString += "String^Achievement_C_Level_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_C_Level_10", "").ToString() + "*";
		dataString += "String^Achievement_C_Level_15^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_C_Level_15", "").ToString() + "*";
		dataString += "String^Achievement_C_Level_20^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_C_Level_20", "").ToString() + "*";
		dataString += "String^Achievement_C_Level_25^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_C_Level_25", "").ToString() + "*";
		dataString += "String^Achievement_C_Level_30^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_C_Level_30", "").ToString() + "*";
		dataString += "String^Achievement_C_Level_35^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_C_Level_35", "").ToString() + "*";
		dataString += "String^Achievement_C_Level_40^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_C_Level_40", "").ToString() + "*";
		dataString += "String^Achievement_C_Level_45^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_C_Level_45", "").ToString() + "*";
		dataString += "String^Achievement_C_Level_50^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_C_Level_50", "").ToString() + "*";
		dataString += "String^Achievement_C_Level_55^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_C_Level_55", "").ToString() + "*";
		dataString += "String^Achievement_C_Level_60^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_C_Level_60", "").ToString() + "*";
		// Letter D, entries 37 to 48.
		dataString += "String^Achievement_D_Level_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_D_Level_5", "").ToString() + "*";
		dataString += "String^Achievement_D_Level_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_D_Level_10", "").ToString() + "*";
		dataString += "String^Achievement_D_Level_15^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_D_Level_15", "").ToString() + "*";
		dataString += "String^Achievement_D_Level_20^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_D_Level_20", "").ToString() + "*";
		dataString += "String^Achievement_D_Level_25^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_D_Level_25", "").ToString() + "*";
		dataString += "String^Achievement_D_Level_30^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_D_Level_30", "").ToString() + "*";
		dataString += "String^Achievement_D_Level_35^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_D_Level_35", "").ToString() + "*";
		dataString += "String^Achievement_D_Level_40^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_D_Level_40", "").ToString() + "*";
		dataString += "String^Achievement_D_Level_45^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_D_Level_45", "").ToString() + "*";
		dataString += "String^Achievement_D_Level_50^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_D_Level_50", "").ToString() + "*";
		dataString += "String^Achievement_D_Level_55^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_D_Level_55", "").ToString() + "*";
		dataString += "String^Achievement_D_Level_60^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_D_Level_60", "").ToString() + "*";
		// Letter E, entries 49 to 60. For a letter in position p, counting A as 1, and threshold
		// n, the entry index within the series is 12 × (p − 1) + n / 5; for E at Level_15 that is
		// 12 × 4 + 3 = 51.
		dataString += "String^Achievement_E_Level_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_E_Level_5", "").ToString() + "*";
		dataString += "String^Achievement_E_Level_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_E_Level_10", "").ToString() + "*";
		dataString += "String^Achievement_E_Level_15^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_E_Level_15", "").ToString() + "*";
		dataString += "String^Achievement_E_Level_20^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_E_Level_20", "").ToString() + "*";
		dataString += "String^Achievement_E_Level_25^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_E_Level_25", "").ToString() + "*";
		dataString += "String^Achievement_E_Level_30^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_E_Level_30", "").ToString() + "*";
		dataString += "String^Achievement_E_Level_35^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_E_Level_35", "").ToString() + "*";
		dataString += "String^Achievement_E_Level_40^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_E_Level_40", "").ToString() + "*";
		dataString += "String^Achievement_E_Level_45^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_E_Level_45", "").ToString() + "*";
		dataString += "String^Achievement_E_Level_50^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_E_Level_50", "").ToString() + "*";
		dataString += "String^Achievement_E_Level_55^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_E_Level_55", "").ToString() + "*";
		dataString += "String^Achievement_E_Level_60^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_E_Level_60", "").ToString() + "*";
		// Letter F, entries 61 to 72.
		dataString += "String^Achievement_F_Level_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_F_Level_5", "").ToString() + "*";
		dataString += "String^Achievement_F_Level_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_F_Level_10", "").ToString() + "*";
		dataString += "String^Achievement_F_Level_15^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_F_Level_15", "").ToString() + "*";
		dataString += "String^Achievement_F_Level_20^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_F_Level_20", "").ToString() + "*";
		dataString += "String^Achievement_F_Level_25^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_F_Level_25", "").ToString() + "*";
		dataString += "String^Achievement_F_Level_30^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_F_Level_30", "").ToString() + "*";
		dataString += "String^Achievement_F_Level_35^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_F_Level_35", "").ToString() + "*";
		dataString += "String^Achievement_F_Level_40^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_F_Level_40", "").ToString() + "*";
		dataString += "String^Achievement_F_Level_45^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_F_Level_45", "").ToString() + "*";
		dataString += "String^Achievement_F_Level_50^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_F_Level_50", "").ToString() + "*";
		dataString += "String^Achievement_F_Level_55^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_F_Level_55", "").ToString() + "*";
		dataString += "String^Achievement_F_Level_60^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_F_Level_60", "").ToString() + "*";
		// Letter G, entries 73 to 84.
		dataString += "String^Achievement_G_Level_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_G_Level_5", "").ToString() + "*";
		dataString += "String^Achievement_G_Level_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_G_Level_10", "").ToString() + "*";
		dataString += "String^Achievement_G_Level_15^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_G_Level_15", "").ToString() + "*";
		dataString += "String^Achievement_G_Level_20^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_G_Level_20", "").ToString() + "*";
		dataString += "String^Achievement_G_Level_25^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_G_Level_25", "").ToString() + "*";
		dataString += "String^Achievement_G_Level_30^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_G_Level_30", "").ToString() + "*";
		dataString += "String^Achievement_G_Level_35^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_G_Level_35", "").ToString() + "*";
		dataString += "String^Achievement_G_Level_40^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_G_Level_40", "").ToString() + "*";
		dataString += "String^Achievement_G_Level_45^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_G_Level_45", "").ToString() + "*";
		dataString += "String^Achievement_G_Level_50^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_G_Level_50", "").ToString() + "*";
		dataString += "String^Achievement_G_Level_55^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_G_Level_55", "").ToString() + "*";
		dataString += "String^Achievement_G_Level_60^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_G_Level_60", "").ToString() + "*";
		// Letter H, entries 85 to 96, ending the Level series. There is no Level line for any
		// letter after H.
		dataString += "String^Achievement_H_Level_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_H_Level_5", "").ToString() + "*";
		dataString += "String^Achievement_H_Level_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_H_Level_10", "").ToString() + "*";
		dataString += "String^Achievement_H_Level_15^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_H_Level_15", "").ToString() + "*";
		dataString += "String^Achievement_H_Level_20^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_H_Level_20", "").ToString() + "*";
		dataString += "String^Achievement_H_Level_25^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_H_Level_25", "").ToString() + "*";
		dataString += "String^Achievement_H_Level_30^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_H_Level_30", "").ToString() + "*";
		dataString += "String^Achievement_H_Level_35^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_H_Level_35", "").ToString() + "*";
		dataString += "String^Achievement_H_Level_40^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_H_Level_40", "").ToString() + "*";
		dataString += "String^Achievement_H_Level_45^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_H_Level_45", "").ToString() + "*";
		dataString += "String^Achievement_H_Level_50^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_H_Level_50", "").ToString() + "*";
		dataString += "String^Achievement_H_Level_55^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_H_Level_55", "").ToString() + "*";
		// Last Level entry. The Kill series that follows uses a different set of thresholds.
		dataString += "String^Achievement_H_Level_60^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_H_Level_60", "").ToString() + "*";

		// Start of the Kill series: String keys Achievement_<letter>_Kill_<n>, with n taking the
		// eight values 1, 5, 10, 20, 30, 40, 50 and 60. Each letter gets one group of eight lines.
		// Kill_1 is a prefix of Kill_10, so whole-key matching is needed here too.
		dataString += "String^Achievement_A_Kill_1^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_A_Kill_1", "").ToString() + "*";
		dataString += "String^Achievement_A_Kill_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_A_Kill_5", "").ToString() + "*";
		dataString += "String^Achievement_A_Kill_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_A_Kill_10", "").ToString() + "*";
		dataString += "String^Achievement_A_Kill_20^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_A_Kill_20", "").ToString() + "*";
		dataString += "String^Achievement_A_Kill_30^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_A_Kill_30", "").ToString() + "*";
		dataString += "String^Achievement_A_Kill_40^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_A_Kill_40", "").ToString() + "*";
		dataString += "String^Achievement_A_Kill_50^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_A_Kill_50", "").ToString() + "*";
		// End of letter A's eight Kill entries.
		dataString += "String^Achievement_A_Kill_60^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_A_Kill_60", "").ToString() + "*";
		
		// Letter B, the same eight thresholds in the same order.
		dataString += "String^Achievement_B_Kill_1^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_B_Kill_1", "").ToString() + "*";
		dataString += "String^Achievement_B_Kill_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_B_Kill_5", "").ToString() + "*";
		dataString += "String^Achievement_B_Kill_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_B_Kill_10", "").ToString() + "*";
		dataString += "String^Achievement_B_Kill_20^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_B_Kill_20", "").ToString() + "*";
		dataString += "String^Achievement_B_Kill_30^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_B_Kill_30", "").ToString() + "*";
		dataString += "String^Achievement_B_Kill_40^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_B_Kill_40", "").ToString() + "*";
		dataString += "String^Achievement_B_Kill_50^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_B_Kill_50", "").ToString() + "*";
		dataString += "String^Achievement_B_Kill_60^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_B_Kill_60", "").ToString() + "*";

		// Letter C.
		dataString += "String^Achievement_C_Kill_1^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_C_Kill_1", "").ToString() + "*";
		dataString += "String^Achievement_C_Kill_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_C_Kill_5", "").ToString() + "*";
		dataString += "String^Achievement_C_Kill_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_C_Kill_10", "").ToString() + "*";
		dataString += "String^Achievement_C_Kill_20^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_C_Kill_20", "").ToString() + "*";
		dataString += "String^Achievement_C_Kill_30^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_C_Kill_30", "").ToString() + "*";
		dataString += "String^Achievement_C_Kill_40^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_C_Kill_40", "").ToString() + "*";
		dataString += "String^Achievement_C_Kill_50^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_C_Kill_50", "").ToString() + "*";
		dataString += "String^Achievement_C_Kill_60^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_C_Kill_60", "").ToString() + "*";

		// Letter D.
		dataString += "String^Achievement_D_Kill_1^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_D_Kill_1", "").ToString() + "*";
		dataString += "String^Achievement_D_Kill_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_D_Kill_5", "").ToString() + "*";
		dataString += "String^Achievement_D_Kill_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_D_Kill_10", "").ToString() + "*";
		dataString += "String^Achievement_D_Kill_20^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_D_Kill_20", "").ToString() + "*";
		dataString += "String^Achievement_D_Kill_30^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_D_Kill_30", "").ToString() + "*";
		dataString += "String^Achievement_D_Kill_40^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_D_Kill_40", "").ToString() + "*";
		dataString += "String^Achievement_D_Kill_50^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_D_Kill_50", "").ToString() + "*";
		dataString += "String^Achievement_D_Kill_60^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_D_Kill_60", "").ToString() + "*";

		// Letter E.
		dataString += "String^Achievement_E_Kill_1^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_E_Kill_1", "").ToString() + "*";
		dataString += "String^Achievement_E_Kill_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_E_Kill_5", "").ToString() + "*";
		dataString += "String^Achievement_E_Kill_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_E_Kill_10", "").ToString() + "*";
		dataString += "String^Achievement_E_Kill_20^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_E_Kill_20", "").ToString() + "*";
		dataString += "String^Achievement_E_Kill_30^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_E_Kill_30", "").ToString() + "*";
		dataString += "String^Achievement_E_Kill_40^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_E_Kill_40", "").ToString() + "*";
		dataString += "String^Achievement_E_Kill_50^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_E_Kill_50", "").ToString() + "*";
		dataString += "String^Achievement_E_Kill_60^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_E_Kill_60", "").ToString() + "*";

		// Letter F.
		dataString += "String^Achievement_F_Kill_1^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_F_Kill_1", "").ToString() + "*";
		dataString += "String^Achievement_F_Kill_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_F_Kill_5", "").ToString() + "*";
		dataString += "String^Achievement_F_Kill_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_F_Kill_10", "").ToString() + "*";
		dataString += "String^Achievement_F_Kill_20^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_F_Kill_20", "").ToString() + "*";
		dataString += "String^Achievement_F_Kill_30^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_F_Kill_30", "").ToString() + "*";
		dataString += "String^Achievement_F_Kill_40^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_F_Kill_40", "").ToString() + "*";
		dataString += "String^Achievement_F_Kill_50^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_F_Kill_50", "").ToString() + "*";
		dataString += "String^Achievement_F_Kill_60^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_F_Kill_60", "").ToString() + "*";

		// Letter G.
		dataString += "String^Achievement_G_Kill_1^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_G_Kill_1", "").ToString() + "*";
		dataString += "String^Achievement_G_Kill_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_G_Kill_5", "").ToString() + "*";
		dataString += "String^Achievement_G_Kill_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_G_Kill_10", "").ToString() + "*";
		dataString += "String^Achievement_G_Kill_20^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_G_Kill_20", "").ToString() + "*";
		dataString += "String^Achievement_G_Kill_30^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_G_Kill_30", "").ToString() + "*";
		dataString += "String^Achievement_G_Kill_40^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_G_Kill_40", "").ToString() + "*";
		dataString += "String^Achievement_G_Kill_50^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_G_Kill_50", "").ToString() + "*";
		dataString += "String^Achievement_G_Kill_60^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_G_Kill_60", "").ToString() + "*";

		// Letter H.
		dataString += "String^Achievement_H_Kill_1^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_H_Kill_1", "").ToString() + "*";
		dataString += "String^Achievement_H_Kill_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_H_Kill_5", "").ToString() + "*";
		dataString += "String^Achievement_H_Kill_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_H_Kill_10", "").ToString() + "*";
		dataString += "String^Achievement_H_Kill_20^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_H_Kill_20", "").ToString() + "*";
		dataString += "String^Achievement_H_Kill_30^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_H_Kill_30", "").ToString() + "*";
		dataString += "String^Achievement_H_Kill_40^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_H_Kill_40", "").ToString() + "*";
		dataString += "String^Achievement_H_Kill_50^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_H_Kill_50", "").ToString() + "*";
		dataString += "String^Achievement_H_Kill_60^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_H_Kill_60", "").ToString() + "*";

		dataString += "String^Achievement_I_Kill_1^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_I_Kill_1", "").ToString() + "*";
		dataString += "String^Achievement_I_Kill_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_I_Kill_5", "").ToString() + "*";
		dataString += "String^Achievement_I_Kill_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_I_Kill_10", "").ToString() + "*";
		dataString += "String^Achievement_I_Kill_20^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_I_Kill_20", "").ToString() + "*";
		dataString += "String^Achievement_I_Kill_30^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_I_Kill_30", "").ToString() + "*";
		dataString += "String^Achievement_I_Kill_40^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_I_Kill_40", "").ToString() + "*";
		dataString += "String^Achievement_I_Kill_50^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_I_Kill_50", "").ToString() + "*";
		dataString += "String^Achievement_I_Kill_60^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_I_Kill_60", "").ToString() + "*";

		dataString += "String^Achievement_Z_Kill_1^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_Z_Kill_1", "").ToString() + "*";
		dataString += "String^Achievement_Z_Kill_5^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_Z_Kill_5", "").ToString() + "*";
		dataString += "String^Achievement_Z_Kill_10^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_Z_Kill_10", "").ToString() + "*";
		dataString += "String^Achievement_Z_Kill_20^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_Z_Kill_20", "").ToString() + "*";
		dataString += "String^Achievement_Z_Kill_30^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_Z_Kill_30", "").ToString() + "*";
		dataString += "String^Achievement_Z_Kill_40^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_Z_Kill_40", "").ToString() + "*";
		dataString += "String^Achievement_Z_Kill_50^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_Z_Kill_50", "").ToString() + "*";
		// Last Kill entry; the Boss counts below are Int again.
		dataString += "String^Achievement_Z_Kill_60^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Achievement_Z_Kill_60", "").ToString() + "*";

		dataString += "Int^Boss_A_KillCount^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Boss_A_KillCount", 0).ToString() + "*";
		dataString += "Int^Boss_B_KillCount^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Boss_B_KillCount", 0).ToString() + "*";
		dataString += "Int^Boss_C_KillCount^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Boss_C_KillCount", 0).ToString() + "*";
		dataString += "Int^Boss_D_KillCount^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Boss_D_KillCount", 0).ToString() + "*";
		dataString += "Int^Boss_E_KillCount^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Boss_E_KillCount", 0).ToString() + "*";
		dataString += "Int^Boss_F_KillCount^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Boss_F_KillCount", 0).ToString() + "*";
		dataString += "Int^Boss_G_KillCount^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Boss_G_KillCount", 0).ToString() + "*";
		dataString += "Int^Boss_H_KillCount^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Boss_H_KillCount", 0).ToString() + "*";
		dataString += "Int^Boss_I_KillCount^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Boss_I_KillCount", 0).ToString() + "*";
		// The Z count closes the record's last group. Its trailing asterisk is the final character
		// of the returned string.
		dataString += "Int^Boss_Z_KillCount^" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Boss_Z_KillCount", 0).ToString() + "*";
		
		// Returns the finished record; nothing was written to the prefs along the way, so calling
		// this twice in a row with no changes in between gives identical text, as long as the
		// culture used for the three Float entries stays the same.
		return dataString;
    }
}
