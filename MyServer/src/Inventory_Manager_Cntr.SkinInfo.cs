/*
 * Builds a preview of a character skin inside the "SkinInfoWindow" panel under CanvasItemInfo, and
 * opens and closes that panel. OpenSkinInfoWIndow hides the window's three skin buttons, shows the
 * window, and turns a product number into a letter and skin index. It passes those to
 * SettingPreviewSkin. SettingPreviewSkin loads the matching RuntimeAnimatorController from
 * Resources and hard-codes the RectTransform size and position of the "Img_Skin" child for that
 * pair. CloseSkinInfoWIndow asks UI_Sound_Manager to play a click clip and hides the same window,
 * so the panel's visible state is shared only through the scene objects, not through fields.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening; //DOTween코드 최신 버전 2017.--- 이후 버전으로 requier 하기 때문에 상단 추가.

public partial class Inventory_Manager_Cntr : MonoBehaviour {

    /// <summary>
    /// Loads and places the animated preview for a given type letter and skin index by swapping the
    /// Animator controller on "Img_Skin" and resizing and moving its RectTransform. It works
    /// whether the window is shown or hidden, since it only touches the image. If the pair has no
    /// case, the image keeps whatever controller, size and position it had from the previous call.
    /// </summary>
    public void SettingPreviewSkin(string PrincessType, int SkinNo)
    {
        // Transform.Find looks only at direct children by name, so the chain needs
        // "SkinInfoWindow" as a child of CanvasItemInfo and "Img_Skin" as a child of that. If
        // either name is missing, Find returns null and reading .gameObject throws before anything
        // is changed.
        GameObject IMG_Skin = CanvasItemInfo.transform.Find("SkinInfoWindow").Find("Img_Skin").gameObject; //스킨 미리보기 띄울 이미지 가져오기. (서브 오브젝트 형태 1 + 하위 2)

        // Type letters are matched exactly and case-sensitively. Any string outside A to K,
        // including null, matches no case and the method returns with nothing changed.
        switch (PrincessType)
        {
            case "A":

                // Every branch repeats the same three steps with only the numbers differing, so a
                // new skin needs both an asset at the built path and its own size and position
                // pair here.
                switch (SkinNo)
                {
                    case 0:

                        // The path is built from the arguments, so "A" with skin 0 loads
                        // "Sprite/Princess/Motion/Princess_A/Skin_0/Skin". Resources.Load returns
                        // null when no asset exists at that path, which leaves the Animator with
                        // no controller.
                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        // With anchors that are not stretched, sizeDelta is the image's width and
                        // height in canvas units, here 2369 by 1656. Each skin's art has its own
                        // frame size, so the value is set again on every call and never carried
                        // over from another skin.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(2369, 1656);
                        // Only x and y are replaced. Reading the current localPosition.z back in
                        // keeps the image's depth unchanged, so repeated calls never drift it
                        // along z.
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(-490.09f, 30.4f, IMG_Skin.transform.localPosition.z);
                        break;

                    case 1:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(2610.5f, 1955f);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(-413.4f, 22f, IMG_Skin.transform.localPosition.z);
                        break;

                    case 2:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(2442, 1728);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(-488, 54, IMG_Skin.transform.localPosition.z);
                        break;
                }

                break; //각각 프린세스별로 인식되는 스킨 정보에 맞게 애니메이션 적용.



            // Type B uses much smaller frames than A, around 1450 to 1560 wide, and places them
            // right of centre, for example x = 139.6 for skin 0.
            case "B":

                switch (SkinNo)
                {
                    case 0:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(1452, 1551);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(139.6f, -19.4f, IMG_Skin.transform.localPosition.z);
                        break;

                    case 1:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(1562, 1694);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(186.7f, 79.4f, IMG_Skin.transform.localPosition.z);
                        break;

                    case 2:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(1469, 1593);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(93.9f, 7.6f, IMG_Skin.transform.localPosition.z);
                        break;
                }

                break; //각각 프린세스별로 인식되는 스킨 정보에 맞게 애니메이션 적용.


            // For type C, skins 0 and 2 share the size 1694 by 1540 and differ only in x (151.6
            // against 88). Changing one of them does not affect the other.
            case "C":

                switch (SkinNo)
                {
                    case 0:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(1694, 1540);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(151.6f, -4.4f, IMG_Skin.transform.localPosition.z);
                        break;

                    case 1:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(1936, 1639);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(74.4f, 29.6f, IMG_Skin.transform.localPosition.z);
                        break;

                    case 2:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(1694, 1540);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(88f, -4.4f, IMG_Skin.transform.localPosition.z);
                        break;
                }

                break; //각각 프린세스별로 인식되는 스킨 정보에 맞게 애니메이션 적용.

            // All three type D skins use the same square 2560 by 2560 frame at (35, 464). The
            // large y offset moves the image well above the window centre.
            case "D":

                switch (SkinNo)
                {
                    case 0:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(2560, 2560);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(35f, 464f, IMG_Skin.transform.localPosition.z);
                        break;

                    case 1:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(2560, 2560);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(35f, 464f, IMG_Skin.transform.localPosition.z);
                        break;

                    case 2:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(2560, 2560);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(35f, 464f, IMG_Skin.transform.localPosition.z);
                        break;
                }

                break; //각각 프린세스별로 인식되는 스킨 정보에 맞게 애니메이션 적용.


            // For type E, skins 0 and 2 use identical numbers, while skin 1 is slightly larger
            // (1840 by 1960) and shifted left to x = -127.1.
            case "E":

                switch (SkinNo)
                {
                    case 0:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(1680f, 1930f);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(-57.5f, 144.87f, IMG_Skin.transform.localPosition.z);
                        break;

                    case 1:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(1840f, 1960f);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(-127.1f, 175.5f, IMG_Skin.transform.localPosition.z);
                        break;

                    case 2:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(1680f, 1930f);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(-57.5f, 144.87f, IMG_Skin.transform.localPosition.z);
                        break;
                }

                break; //각각 프린세스별로 인식되는 스킨 정보에 맞게 애니메이션 적용.


            // Type F follows the same pattern as E: skins 0 and 2 share 1900 by 1810 at (-309.92,
            // -22.4), and skin 1 has its own wider frame.
            case "F":

                switch (SkinNo)
                {
                    case 0:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(1900f, 1810f);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(-309.92f, -22.4f, IMG_Skin.transform.localPosition.z);
                        break;

                    case 1:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(2220f, 1870f);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(-115f, 7.3f, IMG_Skin.transform.localPosition.z);
                        break;

                    case 2:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(1900f, 1810f);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(-309.92f, -22.4f, IMG_Skin.transform.localPosition.z);
                        break;
                }

                break; //각각 프린세스별로 인식되는 스킨 정보에 맞게 애니메이션 적용.


            // For type G, skins 0 and 1 share a size and position. Skin 2 keeps the 2160 by 1900
            // size but moves to (342.1, 159.9).
            case "G":

                switch (SkinNo)
                {
                    case 0:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(2160f, 1900f);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(434.63f, 153f, IMG_Skin.transform.localPosition.z);
                        break;

                    case 1:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(2160f, 1900f);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(434.63f, 153f, IMG_Skin.transform.localPosition.z);
                        break;

                    case 2:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(2160f, 1900f);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(342.1f, 159.9f, IMG_Skin.transform.localPosition.z);
                        break;
                }

                break; //각각 프린세스별로 인식되는 스킨 정보에 맞게 애니메이션 적용.


            // All three type H skins are set to the same tall 1520 by 2400 frame at (-119, 428).
            // Only the loaded controller differs between them.
            case "H":

                switch (SkinNo)
                {
                    case 0:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(1520f, 2400f);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(-119f, 428f, IMG_Skin.transform.localPosition.z);
                        break;

                    case 1:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(1520f, 2400f);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(-119f, 428f, IMG_Skin.transform.localPosition.z);
                        break;

                    case 2:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(1520f, 2400f);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(-119f, 428f, IMG_Skin.transform.localPosition.z);
                        break;
                }

                break; //각각 프린세스별로 인식되는 스킨 정보에 맞게 애니메이션 적용.


            case "I":

                switch (SkinNo)
                {
                    case 0:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(1710f, 1880f);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(336.85f, 183.2f, IMG_Skin.transform.localPosition.z);
                        break;

                    case 2:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(1710f, 1880f);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(336.85f, 183.2f, IMG_Skin.transform.localPosition.z);
                        break;
                }

                break; //각각 프린세스별로 인식되는 스킨 정보에 맞게 애니메이션 적용.

            // Type J, like I, handles only skins 0 and 2, and both use 1840 by 1660 at (-242.3,
            // 16.1).
            case "J":

                switch (SkinNo)
                {
                    case 0:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(1840f, 1660f);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(-242.3f, 16.1f, IMG_Skin.transform.localPosition.z);
                        break;

                    case 2:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(1840f, 1660f);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(-242.3f, 16.1f, IMG_Skin.transform.localPosition.z);
                        break;
                }

                break; //각각 프린세스별로 인식되는 스킨 정보에 맞게 애니메이션 적용.



            // Type K also has only skins 0 and 2, sharing 2046 by 1683 at (232.1, 30.5).
            // OpenSkinInfoWIndow reaches K only through product 211.
            case "K":

                switch (SkinNo)
                {
                    case 0:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(2046f, 1683f);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(232.1f, 30.5f, IMG_Skin.transform.localPosition.z);
                        break;

                    case 2:

                        IMG_Skin.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + SkinNo + "/Skin"); //선택된 스킨을 애니메이터 컨트롤러로 가지며 적용시킴.
                        IMG_Skin.GetComponent<RectTransform>().sizeDelta = new Vector2(2046f, 1683f);
                        IMG_Skin.GetComponent<RectTransform>().localPosition = new Vector3(232.1f, 30.5f, IMG_Skin.transform.localPosition.z);
                        break;
                }

                break; //각각 프린세스별로 인식되는 스킨 정보에 맞게 애니메이션 적용.
        }
    }


    /// <summary>
    /// Opens the skin info window for one product number and shows that product's preview. The
    /// hundreds digit picks the skin index and the last two digits pick the letter, in order from
    /// A. For example, 203 becomes SettingPreviewSkin("C", 2).
    /// </summary>
    public void OpenSkinInfoWIndow(int ProductNo) //오픈.
    {
        GameObject IMG_Skin = CanvasItemInfo.transform.Find("SkinInfoWindow").Find("Img_Skin").gameObject; //스킨 미리보기 띄울 이미지 가져오기. (서브 오브젝트 형태 1 + 하위 2)

        // The window is used here to show a single product, so the set button and the previous and
        // next buttons are hidden on every open. Any other code that shows them again must do so
        // after this call.
        CanvasItemInfo.transform.Find("SkinInfoWindow").Find("Button_SetSkin").gameObject.SetActive(false);
        CanvasItemInfo.transform.Find("SkinInfoWindow").Find("Button_PrevSkin").gameObject.SetActive(false);
        CanvasItemInfo.transform.Find("SkinInfoWindow").Find("Button_NextSkin").gameObject.SetActive(false);

        // The window is activated before the preview is set. The Find calls in SettingPreviewSkin
        // also reach inactive children, so this order does not affect the lookup.
        CanvasItemInfo.transform.Find("SkinInfoWindow").gameObject.SetActive(true);


        // An unknown product number matches no case. The window still opens with buttons hidden,
        // and the image shows whatever preview was last set.
        switch (ProductNo)
        {
            // Numbers 101 to 108 map to skin 1 for letters A to H. No 1xx number exists for I, J
            // or K, which matches their missing skin-1 cases in SettingPreviewSkin.
            case 101:

                SettingPreviewSkin("A", 1);
                break;

            case 102:

                SettingPreviewSkin("B", 1);
                break;

            case 103:

                SettingPreviewSkin("C", 1);
                break;

            case 104:

                SettingPreviewSkin("D", 1);
                break;

            case 105:

                SettingPreviewSkin("E", 1);
                break;

            case 106:

                SettingPreviewSkin("F", 1);
                break;

            case 107:

                SettingPreviewSkin("G", 1);
                break;

            case 108:

                SettingPreviewSkin("H", 1);
                break;



            // Numbers 201 to 211 map to skin 2 for letters A to K in order, so 201 is A and 211 is
            // K. Skin 0 is never requested from this method.
            case 201:

                SettingPreviewSkin("A", 2);
                break;

            case 202:

                SettingPreviewSkin("B", 2);
                break;

            case 203:

                SettingPreviewSkin("C", 2);
                break;

            case 204:

                SettingPreviewSkin("D", 2);
                break;

            case 205:

                SettingPreviewSkin("E", 2);
                break;

            case 206:

                SettingPreviewSkin("F", 2);
                break;

            case 207:

                SettingPreviewSkin("G", 2);
                break;

            case 208:

                SettingPreviewSkin("H", 2);
                break;

            // Products 209 to 211 appear only in the 200 range and reach the skin-2 cases of I, J
            // and K.
            case 209:

                SettingPreviewSkin("I", 2);
                break;

            case 210:

                SettingPreviewSkin("J", 2);
                break;

            case 211:

                SettingPreviewSkin("K", 2);
                break;
        }
    }

    /// <summary>
    /// Plays a button click sound and then hides the skin info window. The hidden buttons and the
    /// last preview are left as they are, so the next OpenSkinInfoWIndow call is what resets them.
    /// </summary>
    public void CloseSkinInfoWIndow()
    {
        // arr is cleared before the clip name is added, so the message carries exactly one entry,
        // "ButtonClick_2", no matter what earlier calls left in it.
        arr.Clear();
        arr.Add("ButtonClick_2");
        // SendMessage calls the method named "CallClip" on UI_Sound_Manager with the list as its
        // argument. The name is only a string, so renaming that method breaks the sound without
        // any compile error.
        UI_Sound_Manager.SendMessage("CallClip", arr);

        // Only the window object is deactivated. Its children keep their own active flags and the
        // image keeps its controller, size and position until the window is opened again.
        CanvasItemInfo.transform.Find("SkinInfoWindow").gameObject.SetActive(false);
    }
}
