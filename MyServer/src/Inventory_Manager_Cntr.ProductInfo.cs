/*
 * Shows a shop product's details in the item-info window that equipment also uses. It copies the
 * product's picture and slot colour from its shop cell and writes localised name, type and
 * description text. One method does the whole job in a fixed order: it finds the window under
 * CanvasItemInfo, lets a switch on the product number fill the picture and text, and clears every
 * equipment-only arrow, option text and action button. It then sets the window's x position and
 * only after that activates the window. The scene hierarchy under CanvasShop is the data source,
 * with each product's cell reached through a fixed chain of child names chosen by its number
 * group. Products numbered 101 to 299 are also passed to OpenSkinInfoWIndow once the window has
 * been moved left.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Inventory_Manager_Cntr : MonoBehaviour
{
	/// <summary>
	/// Fills the shared item-info window with the details of shop product productNo and then shows
	/// it. Numbers are grouped by the container they are read from: 1 to 10 potions and 11 to 15
	/// gold under Product, 101 to 108 under Skin, 201 to 211 under Skin_2, 301 to 302 under ETC,
	/// and 401 to 403 under Key. Each number must have a child named Product_&lt;number&gt;, with
	/// Img_Item and Img_Slot children, in its group's container.
	/// </summary>
	public void OpenProductInfoWindow(int productNo)
	{
// The window is looked up by name on every call rather than cached. Transform.Find with a plain
// name searches only direct children, so ItemInfoWindow must sit directly under CanvasItemInfo. If
// it is renamed or moved, .gameObject on the null result throws before any field is set.
UnityEngine.GameObject productInfoWindow = CanvasItemInfo.transform.Find("ItemInfoWindow").gameObject;


		// A number with no case skips the whole switch and raises no error. The sprite, colours,
		// name, type, description and damage fields then keep whatever the previous call wrote.
		// The equipment clearing below and SetActive(true) still run, so the window opens showing
		// the last product's picture and text.
		switch (productNo)
		{
			
			// Case labels match productNo exactly, with no ranges, so a number is handled only if
			// it has a label of its own. Each case walks the Find chain from CanvasShop three
			// times: once for the sprite and twice for the slot colour. Nothing is cached between
			// lines or between calls. A change to the shop hierarchy is therefore picked up on the
			// very next call, and a cell that cannot be found makes every call that reaches it
			// fail.
			case 1:
				
				// The shop cell is found by appending the number to the child name, so product 7
				// resolves Shop/Scroll_View/Viewport/Content/Product/Product_7. Each Find step
				// searches direct children only, so the scene hierarchy must match this chain
				// exactly. The window gets a reference to the same sprite asset the cell uses; no
				// copy is made.
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				// Color is a struct, so this copies the slot colour's value at the time of the
				// call. Changing the shop slot's colour later does not update a window that is
				// already open.
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				// The name text takes the same slot colour as the frame, so the frame and the name
				// always match for a given product. Every case repeats this pairing.
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				// Text comes from LC.GetText by key. For products 1 to 10 the key suffix equals
				// the product number, so product 3 uses PRODUCT_NAME_3 and PRODUCT_DESC_3.
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("PRODUCT_NAME_1");
				// All ten potion products share the POTION type label; only the name and
				// description keys differ between them.
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("POTION");
				// The window is shared with equipment, which fills the damage fields. Every
				// product case blanks them so that a weapon viewed earlier does not leave its
				// numbers behind.
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				// With both damage fields emptied and the type row set to POTION, a potion shows a
				// type label and no figures. A new case that left out either of these two writes
				// would keep the damage text of whatever item this shared window showed last,
				// because nothing before the switch clears it.
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				// The description key follows the same product-number suffix as the name key. A
				// potion whose localisation entry lacks either key shows whatever LC.GetText
				// returns for a missing key.
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("PRODUCT_DESC_1");

				// C# does not let control fall from one non-empty case into the next, so every
				// case here must end in break. A case written without one fails to compile; it
				// does not run on into the next product's writes.
				break;

			// Cases 2 to 10 repeat case 1 line for line, apart from the key suffix. A change to
			// how a potion is shown must be made in each of them.
			case 2:
				
				// The child name is built from productNo, not from a literal, and inside this case
				// productNo is always 2, so the lookup resolves Product_2. A case copied to a new
				// number therefore needs no change on its three path lines, only on the key
				// literals further down.
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				// The slot colour is looked up twice, once for the frame here and once for the
				// name text on the next line, rather than read once into a variable. Both reads
				// happen in the same call with nothing between them that writes the cell, so they
				// always yield the same value.
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				// Unlike the child path, the localisation key is a literal. A case copied for a
				// new potion that kept PRODUCT_NAME_2 would show this potion's name beside the new
				// product's picture and colour.
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("PRODUCT_NAME_2");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("POTION");
				// This write and the next repeat the damage clearing from case 1. Each case clears
				// these fields itself, so a case that skips them leaves the old values in place.
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("PRODUCT_DESC_2");

				break;

			case 3:
				
				// Writes run top to bottom, and each takes effect at once. If Product_3 has an
				// Img_Item child but no Img_Slot, the picture has already been replaced when the
				// colour lookup throws. The window is then left with the new picture beside the
				// previous product's frame colour, name and description.
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("PRODUCT_NAME_3");
				// The type row reads POTION for every number from 1 to 10. Giving one potion a
				// different label means editing only its own case; the other nine keep POTION.
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("POTION");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				// The text is read once, while this method runs. Nothing in this method refreshes
				// it afterwards, so the text on screen stays as it was when the window was filled
				// until the method is called again.
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("PRODUCT_DESC_3");

				break;

			case 4:
				
				// A child that exists but has no Image component makes GetComponent<Image>()
				// return null, and reading .sprite then throws, just as a missing child does. Both
				// the cell's Img_Item and the window's Img_Item therefore need an Image component.
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("PRODUCT_NAME_4");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("POTION");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("PRODUCT_DESC_4");

				break;

			case 5:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				// The window's frame is named Img_ItemBox, while the cell's frame is named
				// Img_Slot. The two names belong to different hierarchies, so renaming either one
				// breaks only the lookups on its own side of this copy.
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("PRODUCT_NAME_5");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("POTION");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("PRODUCT_DESC_5");

				break;

			case 6:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				// The whole Color is copied, alpha included. A shop slot coloured (1, 0.5, 0, 0.6)
				// gives the frame and the name text the same orange at the same 0.6 opacity, so a
				// faint slot in the shop also yields faint name text here.
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("PRODUCT_NAME_6");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("POTION");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("PRODUCT_DESC_6");

				break;

			case 7:
				
				// Transform.Find also returns inactive children. A Product_7 cell that is switched
				// off in the shop is still found, and its picture and colour are still copied into
				// the window.
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("PRODUCT_NAME_7");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("POTION");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				// Traced for product 7: the picture and colour come from
				// Content/Product/Product_7, the text shows PRODUCT_NAME_7, POTION and
				// PRODUCT_DESC_7, and the damage rows are blank. Because 7 lies outside 101 to
				// 299, the window is then placed at x -40 and shown, with no skin window opened.
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("PRODUCT_DESC_7");

				break;

			case 8:
				
				// The window is given the cell's sprite asset itself. If the cell's sprite is
				// later swapped for another asset, the window keeps the one it was given until
				// this method runs again for that product.
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				// Txt_ItemName is written twice in every case, colour first and text second. These
				// are separate property writes on one Text component, so swapping their order
				// changes nothing.
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("PRODUCT_NAME_8");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("POTION");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("PRODUCT_DESC_8");

				break;

			case 9:
				
				// If the cell's Img_Item holds no sprite, null is copied across. A Unity UI Image
				// with no sprite draws a plain rectangle in its own colour instead of a picture,
				// so the window would show a coloured block.
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("PRODUCT_NAME_9");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("POTION");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("PRODUCT_DESC_9");

				break;

			case 10:
				
				// The int is appended without padding, so product 10 looks up Product_10. A cell
				// named Product_010 or Product 10 would not be found, and the chain would throw.
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				// PRODUCT_NAME_10 is the last numbered name key. The gold, skin, ETC and key
				// groups below use shared or individually named keys instead of a product-number
				// suffix.
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("PRODUCT_NAME_10");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("POTION");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("PRODUCT_DESC_10");

				// No case exists for 16 to 100. Those numbers leave the previous call's picture
				// and text in place and then take the -40 x branch after the switch.
				break;

			// Products 11 to 15 form the gold group. They read from the Product container like the
			// potions, but all five use the same GOLD_LUMP name, GOLD type and USE_FOR_TRADE
			// description, so only the picture and slot colour tell them apart.
			case 11:
				
				// Gold cells are looked up in the same Product container as the potions.
				// Product_11 to Product_15 must therefore be direct children of Product, beside
				// Product_1 to Product_10.
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				// Picture and colour are the only things that differ between the five gold
				// products. If two gold cells share a sprite and a slot colour, this window cannot
				// tell them apart at all.
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("GOLD_LUMP");
				// GOLD is written where a potion case writes POTION, and it is the same label for
				// all five gold products.
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("GOLD");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				// Every key in this group is fixed. Another gold product therefore needs only a
				// new case label and a matching Product_ cell under Product, with no new
				// localisation entry.
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("USE_FOR_TRADE");

				break;

			case 12:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				// If two children of Product share the name Product_12, Find returns only one of
				// them. A duplicated cell name leaves the other cell unreachable from this method.
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("GOLD_LUMP");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("GOLD");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("USE_FOR_TRADE");

				break;

			case 13:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("GOLD_LUMP");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("GOLD");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				// Traced for product 13: the picture and colour come from
				// Content/Product/Product_13, and the text shows GOLD_LUMP, GOLD and
				// USE_FOR_TRADE. As 13 is below 101, the window opens at x -40.
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("USE_FOR_TRADE");

				break;

			case 14:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("GOLD_LUMP");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("GOLD");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("USE_FOR_TRADE");

				break;

			case 15:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				// Product 15 is the last number read from the Product container. From 101 on, each
				// group reads its own container, and in every case that follows the hundreds digit
				// picks it: 1xx Skin, 2xx Skin_2, 3xx ETC and 4xx Key.
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("GOLD_LUMP");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("GOLD");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("USE_FOR_TRADE");

				// After 15 the numbering jumps to 101. That is the first number the range test
				// after the switch moves to x -250 and passes to OpenSkinInfoWIndow.
				break;

			// Skins 101 to 108 read from the Skin container instead of Product. A Product_1xx
			// child placed under Product would not be found here.
			case 101:
				
				// Only the container step changes, from Product to Skin. The cell keeps the
				// Product_ prefix, so skin 101 is found at Content/Skin/Product_101 and not under
				// a name starting with Skin_.
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				// Skins 101 to 106 and 108 share the DEMON_SKIN name; 107 alone uses
				// SKIN_DEVIL_KALIKA. All eight share the SKIN type and the SKIN_DESC_COMMON_10
				// description.
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("DEMON_SKIN");
				// SKIN is the type label for both the Skin group and the Skin_2 group. On screen,
				// the two groups are told apart by name, description, picture and colour, never by
				// type.
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("SKIN");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				// Every case in the Skin container writes SKIN_DESC_COMMON_10, and every case in
				// Skin_2 writes SKIN_DESC_COMMON_20. A skin's description therefore depends on its
				// group, not on its own number.
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("SKIN_DESC_COMMON_10");

				// After this break, product 101 reaches the range test, which moves the window to
				// x -250 and calls OpenSkinInfoWIndow. The window is switched on only after that
				// call has returned.
				break;

			case 102:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("DEMON_SKIN");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("SKIN");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("SKIN_DESC_COMMON_10");

				break;

			case 103:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("DEMON_SKIN");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("SKIN");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("SKIN_DESC_COMMON_10");

				break;

			case 104:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("DEMON_SKIN");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("SKIN");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("SKIN_DESC_COMMON_10");

				break;

			case 105:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("DEMON_SKIN");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("SKIN");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("SKIN_DESC_COMMON_10");

				break;

			case 106:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("DEMON_SKIN");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("SKIN");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("SKIN_DESC_COMMON_10");

				break;

			case 107:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				// This is the only skin in the 101 to 108 group with its own name key. Its type
				// and description stay the same as its neighbours'.
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("SKIN_DEVIL_KALIKA");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("SKIN");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("SKIN_DESC_COMMON_10");

				break;

			case 108:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				// From 108 on, the shared DEMON_SKIN name resumes. A new skin case copied from
				// case 107 instead of from a neighbour would carry SKIN_DEVIL_KALIKA with it.
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("DEMON_SKIN");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("SKIN");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("SKIN_DESC_COMMON_10");

				break;

			// Skins 201 to 211 come from the Skin_2 container. For example, product 205 resolves
			// Content/Skin_2/Product_205. All eleven share the SCHOOL_SKIN name and the
			// SKIN_DESC_COMMON_20 description, so only the picture and slot colour differ.
			case 201:
				
				// Skin_2 is a sibling of Skin under Content. A cell for 205 placed under Skin
				// instead of Skin_2 is not found, even though 205 has a case here.
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("SCHOOL_SKIN");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("SKIN");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				// Traced for product 201: the picture and colour come from
				// Content/Skin_2/Product_201, and the text shows SCHOOL_SKIN, SKIN and
				// SKIN_DESC_COMMON_20. Since 201 lies in 101 to 299, the window moves to x -250
				// and OpenSkinInfoWIndow(201) runs before the window is shown.
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("SKIN_DESC_COMMON_20");

				break;

			case 202:
				
				// Cases 202 to 211 repeat case 201 exactly, apart from their labels. productNo
				// alone supplies the changing child name, so none of their bodies mention their
				// own number.
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("SCHOOL_SKIN");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("SKIN");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("SKIN_DESC_COMMON_20");

				break;

			case 203:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("SCHOOL_SKIN");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("SKIN");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("SKIN_DESC_COMMON_20");

				break;

			case 204:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("SCHOOL_SKIN");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("SKIN");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("SKIN_DESC_COMMON_20");

				break;

			case 205:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("SCHOOL_SKIN");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("SKIN");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("SKIN_DESC_COMMON_20");

				break;

			case 206:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("SCHOOL_SKIN");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("SKIN");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("SKIN_DESC_COMMON_20");

				break;

			case 207:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				// Content is reached through Shop, Scroll_View and Viewport in turn. An object
				// inserted between any two of these steps makes every lookup in this method fail,
				// for every group, not only for skins.
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("SCHOOL_SKIN");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("SKIN");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("SKIN_DESC_COMMON_20");

				break;

			case 208:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				// The cell is found by name, so its scroll position inside Viewport does not
				// matter. A cell scrolled out of view is read in the same way as one on screen.
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("SCHOOL_SKIN");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("SKIN");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("SKIN_DESC_COMMON_20");

				break;

			case 209:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("SCHOOL_SKIN");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("SKIN");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("SKIN_DESC_COMMON_20");

				break;

			case 210:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("SCHOOL_SKIN");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("SKIN");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("SKIN_DESC_COMMON_20");

				break;

			case 211:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Skin_2").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("SCHOOL_SKIN");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("SKIN");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("SKIN_DESC_COMMON_20");

				break;

			// Products 301 and 302 come from the ETC container. They lie outside 101 to 299, so
			// they open at x -40 with no skin window.
			case 301:
				
				// ETC is the fourth container. Product_301 and Product_302 must be its direct
				// children and keep the same Product_ prefix as every other group.
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("ETC").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("ETC").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("ETC").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				// The name comes from the NO_AD key and the description from NO_AD_DESC, while the
				// type row in between is fixed. Two of the three text fields therefore follow the
				// localisation data.
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("NO_AD");
				// This type label is a fixed string written directly, not looked up through
				// LC.GetText, so it shows the same text whatever LC returns for the other fields.
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = "No AD";
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				// Traced for product 301: the picture and colour come from
				// Content/ETC/Product_301, the name shows NO_AD, the type row shows "No AD" and
				// the description shows NO_AD_DESC. As 301 is not below 300, the window opens at x
				// -40.
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("NO_AD_DESC");

				break;

			case 302:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("ETC").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("ETC").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("ETC").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				// Product 302 puts the ALL_BEHAVIOR_DESC text in the type field. It reuses
				// NO_AD_DESC as its description, the same one product 301 shows.
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("ALL_BEHAVIOR");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("ALL_BEHAVIOR_DESC");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("NO_AD_DESC");

				break;

			// Keys 401 to 403 come from the Key container and share one name, one type and one
			// description. DUNGEON_KEY is used for both the name and the type label, so the two
			// fields show the same text.
			case 401:
				
				// Key products read from the Key container, the fifth and last group. Product_401
				// to Product_403 must be its direct children.
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Key").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Key").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Key").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				// With DUNGEON_KEY on this line and the next, the name and the type row always
				// change together whenever that one key's text changes.
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("DUNGEON_KEY");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("DUNGEON_KEY");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("DUNGEON_KEY_DESC");

				// 403 is the highest label. Any larger number matches no case, keeps the previous
				// product's picture and text, and falls to the -40 x branch.
				break;

			case 402:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Key").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Key").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Key").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("DUNGEON_KEY");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("DUNGEON_KEY");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				// Traced for product 402: the picture and colour come from
				// Content/Key/Product_402, the name and type both show DUNGEON_KEY, and the
				// description shows DUNGEON_KEY_DESC. As 402 is above 299, the window is placed at
				// x -40.
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("DUNGEON_KEY_DESC");

				break;

			case 403:
				
				productInfoWindow.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Key").Find("Product_" + productNo).Find("Img_Item").GetComponent<Image>().sprite;
				productInfoWindow.transform.Find("Img_ItemBox").GetComponent<Image>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Key").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().color = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Key").Find("Product_" + productNo).Find("Img_Slot").GetComponent<Image>().color;
				productInfoWindow.transform.Find("Txt_ItemName").GetComponent<Text>().text = LC.GetText("DUNGEON_KEY");
				productInfoWindow.transform.Find("Txt_ItemType_1").GetComponent<Text>().text = LC.GetText("DUNGEON_KEY");
				productInfoWindow.transform.Find("Txt_DamageType").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Damage").GetComponent<Text>().text = string.Empty;
				productInfoWindow.transform.Find("Txt_Desc").GetComponent<Text>().text = LC.GetText("DUNGEON_KEY_DESC");

				break;

		}
		
		
		
		// The arrows, upgrade text and option texts belong to equipment. They are cleared after
		// the switch for every product, including numbers that no case matched, so nothing from an
		// item viewed earlier in this shared window remains.
		productInfoWindow.transform.Find("Img_Arrow_Upgrade").gameObject.SetActive(false);
		// SetActive(false) on an arrow that is already inactive has no effect. This clearing
		// therefore gives the same result whatever the previous item left switched on.
		productInfoWindow.transform.Find("Img_Arrow_1").gameObject.SetActive(false);
		productInfoWindow.transform.Find("Img_Arrow_2").gameObject.SetActive(false);
		productInfoWindow.transform.Find("Img_Arrow_3").gameObject.SetActive(false);
		productInfoWindow.transform.Find("Img_Arrow_4").gameObject.SetActive(false);
		// Only the upgrade arrow and arrows 1 to 5 are switched off. Any further arrow child on
		// the window keeps whatever active state it already had.
		productInfoWindow.transform.Find("Img_Arrow_5").gameObject.SetActive(false);

		// Txt_Upgrade and the five option texts are emptied rather than hidden. Their objects stay
		// active with nothing to draw, unlike the arrows just above.
		productInfoWindow.transform.Find("Txt_Upgrade").GetComponent<Text>().text = string.Empty;
		productInfoWindow.transform.Find("Txt_Option_1").GetComponent<Text>().text = string.Empty;
		productInfoWindow.transform.Find("Txt_Option_2").GetComponent<Text>().text = string.Empty;
		productInfoWindow.transform.Find("Txt_Option_3").GetComponent<Text>().text = string.Empty;
		productInfoWindow.transform.Find("Txt_Option_4").GetComponent<Text>().text = string.Empty;
		productInfoWindow.transform.Find("Txt_Option_5").GetComponent<Text>().text = string.Empty;

		// Every item action button is hidden for a shop product. While this call is the last to
		// set up the window, none of these actions can be reached from it.
		productInfoWindow.transform.Find("Button_SetInfo").gameObject.SetActive(false);
		// Both lock buttons are switched off rather than one of them being chosen, so a product
		// shows neither lock state.
		productInfoWindow.transform.Find("Button_Lock_Off").gameObject.SetActive(false);
		productInfoWindow.transform.Find("Button_Lock_On").gameObject.SetActive(false);
		// Hiding Button_Upgrade along with the upgrade arrow and Txt_Upgrade leaves no part of the
		// upgrade row visible for a product.
		productInfoWindow.transform.Find("Button_Upgrade").gameObject.SetActive(false);
		productInfoWindow.transform.Find("Button_ThrowItem").gameObject.SetActive(false);
		// Equip and UnEquip are both hidden, so the window offers neither action, whatever an
		// earlier item left switched on.
		productInfoWindow.transform.Find("Button_Equip").gameObject.SetActive(false);
		productInfoWindow.transform.Find("Button_UnEquip").gameObject.SetActive(false);
		
		// Only the text is emptied here; the GameObject stays active, unlike the arrows and
		// buttons above, which are switched off.
		productInfoWindow.transform.Find("Txt_UpgradeLevel").GetComponent<Text>().text = string.Empty;

		// Any number from 101 through 299 takes this branch, including numbers such as 150 or 250
		// that have no case above. The test is on the range, not on the cases handled, so a number
		// added between 109 and 200, or after 211, is moved and passed to OpenSkinInfoWIndow even
		// if the switch never filled the window for it. Products 1 to 15, 301 to 302 and 401 to
		// 403 all take the else branch.
		if(productNo > 100 && productNo < 300)
		{
			// Only x is replaced. The y and z values are read back from the current local
			// position, so vertical placement set in the scene survives every call. With a local
			// position of (0, 30, 0), a skin yields (-250, 30, 0) and any other product yields
			// (-40, 30, 0). Both branches assign x, so a skin's offset never carries over to the
			// next product.
			productInfoWindow.transform.localPosition = new Vector3(-250f, productInfoWindow.transform.localPosition.y, productInfoWindow.transform.localPosition.z);
			// This is called after the window has been moved and before it is shown. It is reached
			// only for numbers from 101 to 299; potions, gold, ETC and Key products never reach
			// it.
			OpenSkinInfoWIndow(productNo);
		}
		else
		{
			// Every product outside 101 to 299 uses this x. This also returns the window to its
			// place after an earlier skin had moved it to -250.
			productInfoWindow.transform.localPosition = new Vector3(-40f, productInfoWindow.transform.localPosition.y, productInfoWindow.transform.localPosition.z);
		}
		
		// The window is shown last, after every field has been written. If any Find above returns
		// null, the chained .gameObject or GetComponent access throws and this line is never
		// reached. A missing or renamed child therefore leaves the window in whatever active state
		// it already had.
		productInfoWindow.SetActive(true);
	}
}
