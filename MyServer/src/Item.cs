/*
 * Holds one item's fields on a Unity component. It can flatten them into a single "Key:Value|"
 * text line, write option names and values into five numbered slots, and roll a random upgrade
 * count. The option setters and the serializer share the same fields, so a slot written through
 * SetOption appears in the next GetItemInfoByString result.
 */
using UnityEngine;

public class Item : MonoBehaviour
{
	public string Code = string.Empty;
	public int SetNo;
	public string Name = string.Empty;
	public string Type1 = string.Empty;
	public string Type2 = string.Empty;
	public string Type3 = string.Empty;
	public string Class = string.Empty;
	public float Value;
	public float UpgradeValue;
	public string Option1 = string.Empty;
	public float OptionValue1;
	public string Option2 = string.Empty;
	public float OptionValue2;
	public string Option3 = string.Empty;
	public float OptionValue3;
	public string Option4 = string.Empty;
	public float OptionValue4;
	public string Option5 = string.Empty;
	public float OptionValue5;
	public string Desc = string.Empty;
	public string Lock_YN = string.Empty;
	public string New_YN = string.Empty;
	public int UpgradeCanCount;
	public int UpgradeLevel;

	public Item()
	{

	}

	/// <summary>
	/// 아이템 정보를 String으로 반환.
	/// </summary>
	public string GetItemInfoByString()
    {
		// Builds the text in declaration order, one pair per field, each ending with '|'. For
		// example, Code "A1" and SetNo 3 give "Code:A1|SetNo:3|..."; the string also ends with
		// '|'. Field values are inserted as they are, with no escaping.
		string _info = string.Empty;

		_info = $"Code:{Code}|";
		_info += $"SetNo:{SetNo}|";
		_info += $"Name:{Name}|";
		_info += $"Type1:{Type1}|";
		_info += $"Type2:{Type2}|";
		_info += $"Type3:{Type3}|";
		_info += $"Class:{Class}|";
		// Floats are formatted with the current culture, so the decimal separator can differ
		// between machines.
		_info += $"Value:{Value}|";
		_info += $"UpgradeValue:{UpgradeValue}|";
		_info += $"Option1:{Option1}|";
		_info += $"OptionValue1:{OptionValue1}|";
		_info += $"Option2:{Option2}|";
		_info += $"OptionValue2:{OptionValue2}|";
		_info += $"Option3:{Option3}|";
		_info += $"OptionValue3:{OptionValue3}|";
		_info += $"Option4:{Option4}|";
		_info += $"OptionValue4:{OptionValue4}|";
		_info += $"Option5:{Option5}|";
		_info += $"OptionValue5:{OptionValue5}|";
		_info += $"Desc:{Desc}|";
		_info += $"Lock_YN:{Lock_YN}|";
		_info += $"New_YN:{New_YN}|";
		_info += $"UpgradeCanCount:{UpgradeCanCount}|";
		_info += $"UpgradeLevel:{UpgradeLevel}|";

		return _info;
	}

	/// <summary>
	/// 옵션 설정
	/// </summary>
	public void SetOption(int OptionNo, string Option)
    {
		// Only slot numbers 1 to 5 match a case; any other number leaves every field unchanged.
		switch (OptionNo)
        {
			case 1:
				Option1 = Option;
				break;
			case 2:
				Option2 = Option;
				break;
			case 3:
				Option3 = Option;
				break;
			case 4:
				Option4 = Option;
				break;
			case 5:
				Option5 = Option;
				break;
        }
    }

	/// <summary>
	/// 옵션 수치 설정
	/// </summary>
	public void SetOptionValue(int OptionNo, float OptionValue)
    {
		// Uses the same 1-to-5 slot numbering as SetOption, so a name and its value share one
		// number; other numbers are ignored.
		switch (OptionNo)
		{
			case 1:
				OptionValue1 = OptionValue;
				break;
			case 2:
				OptionValue2 = OptionValue;
				break;
			case 3:
				OptionValue3 = OptionValue;
				break;
			case 4:
				OptionValue4 = OptionValue;
				break;
			case 5:
				OptionValue5 = OptionValue;
				break;
		}
	}

	/// <summary>
	/// 강화 횟수 지정
	/// </summary>
	public void SetUpgradeCanCount()
    {
		// The integer overload excludes the upper bound, so the result is between 1 and 20
		// inclusive.
		UpgradeCanCount = UnityEngine.Random.RandomRange(1, 21);
	}
}
