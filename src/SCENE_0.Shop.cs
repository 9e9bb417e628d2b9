using UnityEngine;

/// <summary>
/// Scene 0's shop and sale parts: the coin shop's packs with their price labels, its
/// close button and the limited offer banner, the top bar button that opens the shop, and the
/// buttons of the sale popups.
/// </summary>
public static partial class SCENE_0
{
	static partial void scene_shop()
	{
		// the coin shop: NEW_TOTAL_OPEN_PURCHACE_SHOP brings it to the front and shows everything
		// in it, BRUTAL_CLOSE_PURCHASE switches its buttons and colliders off; its backdrop takes
		// the taps meant for what lies behind
		GameObject shop = GameObject.Find("purchase_screen");
		box(shop, 40, 25);
		for (int i = 2; i <= 7; i++)
		{
			GameObject pack = o("button_purchace_" + i, shop, -6.25f + 2.5f * (i - 2), 0, -0.2f);
			pack.AddComponent<SpriteRenderer>().sprite = S("button_purchace_" + i);
			btn(pack, "purchace " + i, 2.2f, 3);
			// the pack's price label (zisti_cenu_purchase_produktu fills it) below the pack
			GameObject cena = GameObject.Find("purchace_" + i + "_text_cena");
			cena.transform.SetParent(pack.transform, false);
			cena.transform.localPosition = new Vector3(0, -1.2f, -0.1f);
		}
		GameObject close = o("button_close_purchace", shop, 7.5f, 4, -0.2f);
		close.AddComponent<SpriteRenderer>().sprite = S("button_close_purchace");
		btn(close, "close purchace", 1.2f, 1.2f);
		GameObject title = o("purchace_title", shop, 0, 4, -0.2f);
		title.AddComponent<SpriteRenderer>().sprite = S("purchace_title");
		btn(title, "purchace 0", 4, 1);

		// the limited offer after a sale popup: its countdown, and a tap on it reopens the sale
		GameObject offer = GameObject.Find("SALE_TIME_LIMITED_ACTION_IN_PURCHACE");
		offer.transform.SetParent(shop.transform, false);
		offer.transform.localPosition = new Vector3(0, -3.2f, -0.3f);
		offer.AddComponent<SpriteRenderer>().sprite = S("SALE_TIME_LIMITED_ACTION_IN_PURCHACE");
		btn(offer, "open last sale", 6, 1.2f);
		full_size(shop);
		Button.setAllButtonsInMainHangarActive(shop, false);

		// the shop button on the top bar, over the lobby and the machines
		GameObject open = o("button_purchace_shop", null, 5.5f, 4.2f, -2);
		open.AddComponent<SpriteRenderer>().sprite = S("button_purchace_shop");
		btn(open, "open purchace", 1.6f, 1);
		go2(open, new Vector3(5.5f, 4.2f, -2), new Vector3(5.5f, 6.5f, -2));

		// the sale popups: buy the pack, or not now
		foreach (string sale in new string[] { "200", "300", "400", "1000" })
		{
			GameObject popup = GameObject.Find("SALE_" + sale);
			GameObject yes = o("button_yes", popup, -2, -2.5f, -0.2f);
			yes.AddComponent<SpriteRenderer>().sprite = S("SALE_" + sale + "_yes");
			btn(yes, "SALE " + sale + " YES", 3, 1);
			GameObject not_now = o("button_not_now", popup, 2, -2.5f, -0.2f);
			not_now.AddComponent<SpriteRenderer>().sprite = S("SALE_" + sale + "_not_now");
			btn(not_now, "SALE " + sale + " NOT NOW", 3, 1);
			full_size(popup);
		}
	}

	/// <summary>The parts of a popup at their full size: a part put under the popup while it was
	/// shrunk to nothing took a scale of 0, and the popup's own scale shows or hides them.</summary>
	static void full_size(GameObject popup)
	{
		foreach (Transform t in popup.GetComponentsInChildren<Transform>())
			if (t != popup.transform && t.localScale == Vector3.zero)
				t.localScale = Vector3.one;
	}
}
