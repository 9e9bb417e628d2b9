using UnityEngine;

/// <summary>
/// Scene 0, the options part: the buttons that open the options, the options screen
/// with its toggles (each with the B2 mark that refresh_options_visual switches), the credits, the
/// rate window's stars and store button, and the hints laid over every screen.
/// </summary>
public static partial class SCENE_0
{
	static partial void scene_options()
	{
		// the gear on the top bar that opens the options, over the lobby and the machines
		GameObject gear = o("button_options", null, 7.5f, 4.2f, -2);
		gear.AddComponent<SpriteRenderer>().sprite = S("button_options");
		btn(gear, "open options", 1, 1);

		options_window();
		rate_window();

		// a hint lies over every screen, the ones brought in front at z -110 too
		SLOTS slots = cam.GetComponent<SLOTS>();
		foreach (string f in SLOTS_HINTS)
		{
			GameObject h = (GameObject)slots.GetType().GetField(f).GetValue(slots);
			h.transform.position = new Vector3(0, 0, -120);
		}
	}

	/// <summary>The options screen: the backdrop that takes the taps meant for what lies behind,
	/// the four toggles with their B2 mark, the credits, facebook, rate, shop and close buttons,
	/// and the credits' backdrop and scrolling text (hidden until opened).</summary>
	static void options_window()
	{
		GameObject options = GameObject.Find("options_screen");
		GameObject bg = o("options_bg", options, 0, 0, 0.5f);
		bg.AddComponent<SpriteRenderer>().sprite = S("options_bg");
		box(bg, 16, 9);
		txt(o("txt_options", options, 0, 3.8f, -0.1f), "OPTIONS");

		string[,] toggles = {
			{ "button_music_mute", "music", "MUSIC" },
			{ "button_sounds_mute", "sounds", "SOUNDS" },
			{ "button_music_vibration", "vibration", "VIBRATION" },
			{ "button_notifications", "notifications", "NOTIFICATIONS" },
		};
		for (int i = 0; i < 4; i++)
		{
			GameObject t = o(toggles[i, 0], options, -5.4f + 3.6f * i, 1.5f, -0.2f);
			t.AddComponent<SpriteRenderer>().sprite = S(toggles[i, 0]);
			btn(t, toggles[i, 1], 2.5f, 2.5f);
			o("B2", t, 0, 0, -0.1f).AddComponent<SpriteRenderer>().sprite = S(toggles[i, 0] + "_B2");
			txt(o("txt_" + toggles[i, 1], t, 0, -1.6f, -0.1f), toggles[i, 2]);
		}

		string[,] buttons = {
			{ "button_credits", "options credits open", "CREDITS" },
			{ "button_facebook", "options facebook", "FACEBOOK" },
			{ "button_rate_game_btn", "options rate game", "RATE GAME" },
			{ "button_shop_store", "options shop", "SHOP" },
		};
		for (int i = 0; i < 4; i++)
		{
			GameObject b = o(buttons[i, 0], options, -5.4f + 3.6f * i, -2f, -0.2f);
			b.AddComponent<SpriteRenderer>().sprite = S(buttons[i, 0]);
			btn(b, buttons[i, 1], 3, 1.2f);
			txt(o("txt_" + buttons[i, 0].Substring(7), b, 0, 0, -0.1f), buttons[i, 2]);
		}
		GameObject close = o("button_close_options", options, 7.2f, 3.8f, -0.2f);
		close.AddComponent<SpriteRenderer>().sprite = S("button_close_options");
		btn(close, "close options", 1, 1);

		// the credits: a backdrop over the options that closes them when tapped, and the text that
		// scrolls up from start_pos
		GameObject credits_bg = o("credits_bg", options, 0, 0, -2);
		SpriteRenderer sr = credits_bg.AddComponent<SpriteRenderer>();
		sr.sprite = S("credits_bg");
		sr.color = new Color(1, 1, 1, 0);
		credits_bg.AddComponent<fade_in_out_by_state>().enabled = false;
		btn(credits_bg, "options credits close", 16, 9);
		Button.setAllButtonsInMainHangarActive(credits_bg, false);
		GameObject credits_text = o("credits_text", options, 0, -6, -3);
		credits_move_up cmu = credits_text.AddComponent<credits_move_up>();
		cmu.start_pos = new Vector3(0, -6, -3);
		cmu.enabled = false;
		txt(credits_text, "SLOTS\n\nGAME DESIGN, CODE AND ART\nTHE SLOTS TEAM\n\nTHANK YOU FOR PLAYING");
		Button.setAllButtonsInMainHangarActive(credits_text, false);
		full_size(options);
	}

	/// <summary>The rate window's parts: the backdrop, five stars (shown lit once picked), the
	/// thank-you under four stars, the store button over four (its collider off until 4 or 5
	/// stars), the antibutton and "not now".</summary>
	static void rate_window()
	{
		GameObject rate = GameObject.Find("rate_game_window");
		GameObject bg = o("rate_bg", rate, 0, 0, 0.1f);
		bg.AddComponent<SpriteRenderer>().sprite = S("rate_game_window");
		box(bg, 12, 7);
		for (int i = 1; i <= 5; i++)
		{
			GameObject star = o("star" + i, rate, -3.6f + 1.8f * (i - 1), 0.5f, -0.2f);
			star.AddComponent<SpriteRenderer>().sprite = S("star");
			btn(star, "rate game star " + i, 1.6f, 1.6f);
		}
		o("bg_under4", rate, 0, -1.7f, -0.15f).AddComponent<SpriteRenderer>().sprite = S("bg_under4");
		GameObject over4 = o("bg_over4", rate, 0, -1.7f, -0.3f);
		over4.AddComponent<SpriteRenderer>().sprite = S("bg_over4");
		btn(over4, "open google play for rate game", 5, 1.2f);
		over4.GetComponent<BoxCollider>().enabled = false;
		box(o("antibutton", rate, 0, 0.5f, -0.4f), 9.5f, 1.8f).enabled = false;
		GameObject not_now = o("button_not_now", rate, 5.3f, 2.8f, -0.2f);
		not_now.AddComponent<SpriteRenderer>().sprite = S("button_not_now");
		btn(not_now, "not rate game now", 1, 1);
	}
}
