/*
 * Checks whether the player can afford the shop product named by a code and, for most skin codes,
 * whether a matching character flag is set. On success it records the code in BuyingProductType
 * and asks the system object to open a shared confirmation dialog for one of three categories. On
 * failure the shared arr list is cleared, filled with one formatted line spoken as the starting
 * princess, and handed to the chat object's Say method. Gold and flags are read from ObscuredPrefs
 * on every call. Nothing is deducted or saved here, so this step only gates and selects.
 * BuyingProductType is the state it leaves behind for whatever runs after the dialog.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Inventory_Manager_Cntr : MonoBehaviour
{
    //=====상품구매 1단계
    public void BuyProduct_Step_1(string ProductType)
    {
        // Codes fall into four price bands. p_1 to p_5 and p_6 to p_10 each cost 2, 4, 6, 8 and 10
        // in order, p_101 to p_108 cost 39, and p_201 to p_211 cost 59. There is no default case.
        // A null or unknown code matches nothing and has no effect: BuyingProductType keeps its
        // previous value and neither a dialog nor a chat line appears.
        switch (ProductType)
        {
            // The dialog argument names only the category, and it is the same ExpPotion string for
            // p_1 through p_5. The exact code is kept only in BuyingProductType, which is set just
            // before the dialog opens.
            case "p_1"://p_1:경험치포션 30%(경험치획득량증가) (2원)
                // The comparison is inclusive. With Gold at 2 the purchase goes ahead, and at 1 it
                // fails. Gold is read fresh from the encrypted prefs each time rather than cached,
                // so a balance changed elsewhere is seen on the next call.
                if (ObscuredPrefs.GetInt("Gold") >= 2)
                {
                    //1. BuyingProductType 에 선택한 ProductType을 대입
                    BuyingProductType = ProductType;
                    //---2. togBuyCheck를 On 시킴
                    System_Manager.SendMessage("OpenConfirmCommon", "ExpPotion");
                }
                else
                {
                    // arr is a field shared by every failure branch in this method. Clearing it
                    // first means Say receives exactly this one line, not this line appended after
                    // whatever an earlier call left in the list.
                    arr.Clear();
                    // The entry is a set of Key:Value pairs joined by pipes. The speaker is
                    // Princess_ followed by the saved Start_Princess value, with a fixed Basic
                    // face and White color. The text is whatever LC returns for the NEED_MORE_GOLD
                    // key. For a Start_Princess of A the entry begins
                    // Character:Princess_A|Face:Basic|Color:White|Text: and ends with that
                    // looked-up text.
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                    // The list is passed as a reference, not a copy. Anything Say keeps from it
                    // therefore points at the same arr that the next failure branch clears and
                    // refills.
                    Chat_Manager.SendMessage("Say", arr);
                }
                // C# does not let one case run on into the next, so each product's checks and
                // messages stay separate and the method ends here.
                break;
            // Same flow as p_1 with a threshold of 4. Gold 3 shows the gold message, and Gold 4
            // sets the field and opens the ExpPotion dialog.
            case "p_2"://p_2:경험치포션 50%(경험치획득량대폭증가) (4원)
                if (ObscuredPrefs.GetInt("Gold") >= 4)
                {
                    //1. BuyingProductType 에 선택한 ProductType을 대입
                    BuyingProductType = ProductType;
                    //---2. togBuyCheck를 On 시킴
                    System_Manager.SendMessage("OpenConfirmCommon", "ExpPotion");
                }
                else
                {
                    // Identical gold-failure path to the one under p_1. The only difference
                    // between potion cases is the threshold checked above.
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // Threshold of 6, still in the ExpPotion category. A balance of 5 fails and 6 passes.
            case "p_3"://p_3:경험치포션 70%(경험치획득량을 아주 많이 증가) (6원)
                if (ObscuredPrefs.GetInt("Gold") >= 6)
                {
                    //1. BuyingProductType 에 선택한 ProductType을 대입
                    BuyingProductType = ProductType;
                    //---2. togBuyCheck를 On 시킴
                    System_Manager.SendMessage("OpenConfirmCommon", "ExpPotion");
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // Threshold of 8. Gold 7 gets the chat message, and Gold 8 reaches the confirmation
            // dialog.
            case "p_4"://p_4:경험치포션 90%(경험치획득량을 거의 2배)(8원)
                if (ObscuredPrefs.GetInt("Gold") >= 8)
                {
                    //1. BuyingProductType 에 선택한 ProductType을 대입
                    BuyingProductType = ProductType;
                    //---2. togBuyCheck를 On 시킴
                    System_Manager.SendMessage("OpenConfirmCommon", "ExpPotion");
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // The highest experience potion price, 10. This is the last code that opens the
            // ExpPotion dialog.
            case "p_5"://p_5:경험치포션 200%(경험치획득량을 2배)(10원)
                if (ObscuredPrefs.GetInt("Gold") >= 10)
                {
                    //1. BuyingProductType 에 선택한 ProductType을 대입
                    BuyingProductType = ProductType;
                    //---2. togBuyCheck를 On 시킴
                    System_Manager.SendMessage("OpenConfirmCommon", "ExpPotion");
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // From here the prices restart at 2 but the dialog category changes to BehaviorPotion.
            // p_1 and p_6 share a price, so the category argument and the stored code are what
            // tell them apart.
            case "p_6"://p_6:공격형성격포션 30%(공격형성격으로 50%증가)(2원)
                // Gold 2 is enough here exactly as for p_1. Neither case reserves or subtracts the
                // amount.
                if (ObscuredPrefs.GetInt("Gold") >= 2)
                {
                    //1. BuyingProductType 에 선택한 ProductType을 대입
                    BuyingProductType = ProductType;
                    //---2. togBuyCheck를 On 시킴
                    System_Manager.SendMessage("OpenConfirmCommon", "BehaviorPotion");
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // Threshold of 4 within the BehaviorPotion group, matching p_2's price.
            case "p_7"://p_7:공격형성격포션 50%(공격형성격으로 70%증가)(4원)
                if (ObscuredPrefs.GetInt("Gold") >= 4)
                {
                    //1. BuyingProductType 에 선택한 ProductType을 대입
                    BuyingProductType = ProductType;
                    //---2. togBuyCheck를 On 시킴
                    System_Manager.SendMessage("OpenConfirmCommon", "BehaviorPotion");
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // Threshold of 6 within the BehaviorPotion group, matching p_3's price.
            case "p_8"://p_8:공격형성격포션 70%(공격형성격으로 90%까지 증가)(6원)
                if (ObscuredPrefs.GetInt("Gold") >= 6)
                {
                    //1. BuyingProductType 에 선택한 ProductType을 대입
                    BuyingProductType = ProductType;
                    //---2. togBuyCheck를 On 시킴
                    System_Manager.SendMessage("OpenConfirmCommon", "BehaviorPotion");
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // Threshold of 8 within the BehaviorPotion group, matching p_4's price.
            case "p_9"://p_9:공격형성격포션 90%(공격형성격으로 거의 최대치)(8원)
                if (ObscuredPrefs.GetInt("Gold") >= 8)
                {
                    //1. BuyingProductType 에 선택한 ProductType을 대입
                    BuyingProductType = ProductType;
                    //---2. togBuyCheck를 On 시킴
                    System_Manager.SendMessage("OpenConfirmCommon", "BehaviorPotion");
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // Highest BehaviorPotion price, 10. Every case after this one opens the Skin dialog
            // instead.
            case "p_10"://p_10:공격형성격포션 200%(공격형성격으로 최대치설정)(10원)
                if (ObscuredPrefs.GetInt("Gold") >= 10)
                {
                    //1. BuyingProductType 에 선택한 ProductType을 대입
                    BuyingProductType = ProductType;
                    //---2. togBuyCheck를 On 시킴
                    System_Manager.SendMessage("OpenConfirmCommon", "BehaviorPotion");
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // First skin code, costing 39 gold. Like p_103, it has no Princess_..._Have_YN check,
            // so gold alone decides whether the Skin dialog opens.
            case "p_101"://A_Skin:비너스공주코인룩 무료해금(구매시)(39원)
                // Gold 38 produces the NEED_MORE_GOLD line and Gold 39 or more proceeds. The
                // potion branches above use the same inclusive test.
                if (ObscuredPrefs.GetInt("Gold") >= 39)
                {
                    //1. BuyingProductType 에 선택한 ProductType을 대입
                    BuyingProductType = ProductType;
                    //---2. togBuyCheck를 On 시킴
                    System_Manager.SendMessage("OpenConfirmCommon", "Skin");
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // From this case on, most skins wrap the gold test in an ownership test. The flag is
            // checked first, and gold only inside it.
            case "p_102":////B_Skin:비너스공주샤인룩 무료해금(구매시)(39원)
                // Only the exact string Y passes. Any other stored value, such as N or a lowercase
                // y, sends the player to the NO_CHARACTER message.
                if (ObscuredPrefs.GetString("Princess_B_Have_YN").Equals("Y"))
                {
                    // Reached only when the B flag is Y. A player lacking both the character and
                    // the gold therefore hears NO_CHARACTER, never NEED_MORE_GOLD.
                    if (ObscuredPrefs.GetInt("Gold") >= 39)
                    {
                        //1. BuyingProductType 에 선택한 ProductType을 대입
                        BuyingProductType = ProductType;
                        //---2. togBuyCheck를 On 시킴
                        System_Manager.SendMessage("OpenConfirmCommon", "Skin");
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                        Chat_Manager.SendMessage("Say", arr);
                    }
                }
                else
                {
                    // Same entry format as the gold failure but with the NO_CHARACTER text key.
                    // arr is cleared first here too, so only this one line is sent.
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NO_CHARACTER"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // Unlike its neighbours, p_103 tests gold alone. p_203, which carries the same C
            // letter in the 59-gold group, does check Princess_C_Have_YN.
            case "p_103":////C_Skin:비너스공주스텔라룩 무료해금(구매시)(39원)
                if (ObscuredPrefs.GetInt("Gold") >= 39)
                {
                    //1. BuyingProductType 에 선택한 ProductType을 대입
                    BuyingProductType = ProductType;
                    //---2. togBuyCheck를 On 시킴
                    System_Manager.SendMessage("OpenConfirmCommon", "Skin");
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // Gated by the D flag before the 39-gold test. The same Princess_D_Have_YN key is read
            // again by p_204.
            case "p_104":////D_Skin:비너스공주프린세스룩 무료해금(구매시)(39원)
                // A D flag other than Y skips the gold read entirely and goes straight to the
                // NO_CHARACTER branch below.
                if (ObscuredPrefs.GetString("Princess_D_Have_YN").Equals("Y"))
                {
                    if (ObscuredPrefs.GetInt("Gold") >= 39)
                    {
                        //1. BuyingProductType 에 선택한 ProductType을 대입
                        BuyingProductType = ProductType;
                        //---2. togBuyCheck를 On 시킴
                        System_Manager.SendMessage("OpenConfirmCommon", "Skin");
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                        Chat_Manager.SendMessage("Say", arr);
                    }
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NO_CHARACTER"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // Gated by the E flag, which is shared with p_205. Gold is only compared once that
            // flag reads Y.
            case "p_105"://E_Skin:비너스공주베이직룩 무료해금(구매시)(39원)
                if (ObscuredPrefs.GetString("Princess_E_Have_YN").Equals("Y"))
                {
                    if (ObscuredPrefs.GetInt("Gold") >= 39)
                    {
                        //1. BuyingProductType 에 선택한 ProductType을 대입
                        BuyingProductType = ProductType;
                        //---2. togBuyCheck를 On 시킴
                        System_Manager.SendMessage("OpenConfirmCommon", "Skin");
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                        Chat_Manager.SendMessage("Say", arr);
                    }
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NO_CHARACTER"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // Gated by the F flag, which is shared with p_206, then the 39-gold threshold.
            case "p_106"://F_Skin:비너스공주프린세스[단발](프린세스룩 2종) 무료해금(구매시) (39원)
                if (ObscuredPrefs.GetString("Princess_F_Have_YN").Equals("Y"))
                {
                    if (ObscuredPrefs.GetInt("Gold") >= 39)
                    {
                        //1. BuyingProductType 에 선택한 ProductType을 대입
                        BuyingProductType = ProductType;
                        //---2. togBuyCheck를 On 시킴
                        System_Manager.SendMessage("OpenConfirmCommon", "Skin");
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                        Chat_Manager.SendMessage("Say", arr);
                    }
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NO_CHARACTER"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // Gated by the G flag, which is shared with p_207, then the 39-gold threshold.
            case "p_107"://G_Skin:비너스공주샤인[단발후리프](샤인룩 2종) 무료해금(구매시) (39원)
                if (ObscuredPrefs.GetString("Princess_G_Have_YN").Equals("Y"))
                {
                    if (ObscuredPrefs.GetInt("Gold") >= 39)
                    {
                        //1. BuyingProductType 에 선택한 ProductType을 대입
                        BuyingProductType = ProductType;
                        //---2. togBuyCheck를 On 시킴
                        System_Manager.SendMessage("OpenConfirmCommon", "Skin");
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                        Chat_Manager.SendMessage("Say", arr);
                    }
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NO_CHARACTER"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // Last code in the 39-gold group, gated by the H flag that p_208 also reads.
            case "p_108"://H_Skin:비너스공주샤인[장발웨이브](샤인룩 2종) 무료해금(구매시) (39원)
                // Gold 39 with the H flag set to N still fails with NO_CHARACTER, because
                // ownership is tested first.
                if (ObscuredPrefs.GetString("Princess_H_Have_YN").Equals("Y"))
                {
                    if (ObscuredPrefs.GetInt("Gold") >= 39)
                    {
                        //1. BuyingProductType 에 선택한 ProductType을 대입
                        BuyingProductType = ProductType;
                        //---2. togBuyCheck를 On 시킴
                        System_Manager.SendMessage("OpenConfirmCommon", "Skin");
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                        Chat_Manager.SendMessage("Say", arr);
                    }
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NO_CHARACTER"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // First code in the 59-gold group. Like p_101, it has no ownership flag, so only the
            // balance is compared.
            case "p_201"://A_Skin:히비스커스공주코인룩 무료해금(구매시)(59원)
                // Gold 58 fails and 59 passes. A balance that clears the 39 price of p_101 can
                // still fall short here.
                if (ObscuredPrefs.GetInt("Gold") >= 59)
                {
                    //1. BuyingProductType 에 선택한 ProductType을 대입
                    BuyingProductType = ProductType;
                    //---2. togBuyCheck를 On 시킴
                    System_Manager.SendMessage("OpenConfirmCommon", "Skin");
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // Reads the same Princess_B_Have_YN key as p_102. One stored flag therefore gates the
            // B skin in both price groups.
            case "p_202"://B_Skin:히비스커스공주샤인룩 무료해금(구매시)(59원)
                // Ownership is checked before gold here as well. Both tests must pass for
                // BuyingProductType to change.
                if (ObscuredPrefs.GetString("Princess_B_Have_YN").Equals("Y"))
                {
                    if (ObscuredPrefs.GetInt("Gold") >= 59)
                    {
                        //1. BuyingProductType 에 선택한 ProductType을 대입
                        BuyingProductType = ProductType;
                        //---2. togBuyCheck를 On 시킴
                        System_Manager.SendMessage("OpenConfirmCommon", "Skin");
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                        Chat_Manager.SendMessage("Say", arr);
                    }
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NO_CHARACTER"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // Gated by the C flag, which p_103 does not consult, then the 59-gold threshold.
            case "p_203"://C_Skin:히비스커스공주스텔라룩 무료해금(구매시)(59원)
                if (ObscuredPrefs.GetString("Princess_C_Have_YN").Equals("Y"))
                {
                    if (ObscuredPrefs.GetInt("Gold") >= 59)
                    {
                        //1. BuyingProductType 에 선택한 ProductType을 대입
                        BuyingProductType = ProductType;
                        //---2. togBuyCheck를 On 시킴
                        System_Manager.SendMessage("OpenConfirmCommon", "Skin");
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                        Chat_Manager.SendMessage("Say", arr);
                    }
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NO_CHARACTER"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // Gated by the D flag shared with p_104, then 59 gold.
            case "p_204"://D_Skin:히비스커스공주프린세스룩 무료해금(구매시)(59원)
                if (ObscuredPrefs.GetString("Princess_D_Have_YN").Equals("Y"))
                {
                    if (ObscuredPrefs.GetInt("Gold") >= 59)
                    {
                        //1. BuyingProductType 에 선택한 ProductType을 대입
                        BuyingProductType = ProductType;
                        //---2. togBuyCheck를 On 시킴
                        System_Manager.SendMessage("OpenConfirmCommon", "Skin");
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                        Chat_Manager.SendMessage("Say", arr);
                    }
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NO_CHARACTER"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // Gated by the E flag shared with p_105, then 59 gold.
            case "p_205"://E_Skin:히비스커스공주베이직룩 무료해금(구매시)(59원)
                if (ObscuredPrefs.GetString("Princess_E_Have_YN").Equals("Y"))
                {
                    if (ObscuredPrefs.GetInt("Gold") >= 59)
                    {
                        //1. BuyingProductType 에 선택한 ProductType을 대입
                        BuyingProductType = ProductType;
                        //---2. togBuyCheck를 On 시킴
                        System_Manager.SendMessage("OpenConfirmCommon", "Skin");
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                        Chat_Manager.SendMessage("Say", arr);
                    }
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NO_CHARACTER"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // Gated by the F flag shared with p_106, then 59 gold.
            case "p_206"://F_Skin:히비스커스공주프린세스[단발](프린세스룩 2종) 무료해금(구매시)(59원)
                if (ObscuredPrefs.GetString("Princess_F_Have_YN").Equals("Y"))
                {
                    if (ObscuredPrefs.GetInt("Gold") >= 59)
                    {
                        //1. BuyingProductType 에 선택한 ProductType을 대입
                        BuyingProductType = ProductType;
                        //---2. togBuyCheck를 On 시킴
                        System_Manager.SendMessage("OpenConfirmCommon", "Skin");
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                        Chat_Manager.SendMessage("Say", arr);
                    }
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NO_CHARACTER"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // Gated by the G flag shared with p_107, then 59 gold.
            case "p_207"://G_Skin:히비스커스공주샤인[단발후리프](샤인룩 2종) 무료해금(구매시)(59원)
                if (ObscuredPrefs.GetString("Princess_G_Have_YN").Equals("Y"))
                {
                    if (ObscuredPrefs.GetInt("Gold") >= 59)
                    {
                        //1. BuyingProductType 에 선택한 ProductType을 대입
                        BuyingProductType = ProductType;
                        //---2. togBuyCheck를 On 시킴
                        System_Manager.SendMessage("OpenConfirmCommon", "Skin");
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                        Chat_Manager.SendMessage("Say", arr);
                    }
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NO_CHARACTER"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // Gated by the H flag shared with p_108, then 59 gold.
            case "p_208"://H_Skin:히비스커스공주샤인[장발웨이브](샤인룩 2종) 무료해금(구매시) (59원)
                if (ObscuredPrefs.GetString("Princess_H_Have_YN").Equals("Y"))
                {
                    if (ObscuredPrefs.GetInt("Gold") >= 59)
                    {
                        //1. BuyingProductType 에 선택한 ProductType을 대입
                        BuyingProductType = ProductType;
                        //---2. togBuyCheck를 On 시킴
                        System_Manager.SendMessage("OpenConfirmCommon", "Skin");
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                        Chat_Manager.SendMessage("Say", arr);
                    }
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NO_CHARACTER"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            case "p_209"://I_Skin:히비스커스공주RL룩 무료해금(구매시) (59원)
                // Only a stored Y lets the gold check run. Every other value gives the
                // NO_CHARACTER line built below.
                if (ObscuredPrefs.GetString("Princess_I_Have_YN").Equals("Y"))
                {
                    if (ObscuredPrefs.GetInt("Gold") >= 59)
                    {
                        //1. BuyingProductType 에 선택한 ProductType을 대입
                        BuyingProductType = ProductType;
                        //---2. togBuyCheck를 On 시킴
                        System_Manager.SendMessage("OpenConfirmCommon", "Skin");
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                        Chat_Manager.SendMessage("Say", arr);
                    }
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NO_CHARACTER"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // The J flag is read only by this case, followed by the 59-gold threshold.
            case "p_210"://J_Skin:히비스커스공주SD룩 무료해금(구매시) (59원)
                if (ObscuredPrefs.GetString("Princess_J_Have_YN").Equals("Y"))
                {
                    if (ObscuredPrefs.GetInt("Gold") >= 59)
                    {
                        //1. BuyingProductType 에 선택한 ProductType을 대입
                        BuyingProductType = ProductType;
                        //---2. togBuyCheck를 On 시킴
                        System_Manager.SendMessage("OpenConfirmCommon", "Skin");
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                        Chat_Manager.SendMessage("Say", arr);
                    }
                }
                else
                {
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NO_CHARACTER"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                break;
            // Last handled code. It is gated by the K flag, read only here, and then by 59 gold.
            case "p_211"://K_Skin:히비스커스공주폼폼룩 무료해금(구매시)(59원)
                // As in every gated case, a K flag other than Y leaves BuyingProductType untouched
                // and sends the NO_CHARACTER line.
                if (ObscuredPrefs.GetString("Princess_K_Have_YN").Equals("Y"))
                {
                    if (ObscuredPrefs.GetInt("Gold") >= 59)
                    {
                        //1. BuyingProductType 에 선택한 ProductType을 대입
                        BuyingProductType = ProductType;
                        //---2. togBuyCheck를 On 시킴
                        System_Manager.SendMessage("OpenConfirmCommon", "Skin");
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
                        Chat_Manager.SendMessage("Say", arr);
                    }
                }
                else
                {
                    // Final NO_CHARACTER branch. Like the others, it reuses arr after clearing it
                    // so Say gets one entry.
                    arr.Clear();
                    arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NO_CHARACTER"));
                    Chat_Manager.SendMessage("Say", arr);
                }
                // After the switch the method returns nothing. Callers learn the outcome only
                // through the dialog or the chat line triggered above, and through whether
                // BuyingProductType changed.
                break;
        }
    }
}
