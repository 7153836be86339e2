/*
 * Checks the special offer, rate, gift, free video and interstitial screens. Each test builds them
 * with Engine.Build and drives time and Escape input. It then reads the requests in Engine.asked,
 * the saved keys, the money and the quit flag.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Xunit.Assert;

public class Service_Tests : Scene_Test
{
	[Fact]
	public void J14_offer_shows_on_launch_1_and_5_not_2_to_4()
	{
		GameObject offer = Engine.Prefab("Offer");
		// Each pass builds a new check, which counts as a new launch; the offer must appear
		// between 2.9 and 3.1 s, and only on launches 1 and 5.
		for (int launch = 1; launch <= 5; launch++)
		{
			Engine.Build(() => Add<Canvas_SpecialOffer_Check>("Check").special_offer_obj = offer);
			Engine.Run(2.9f);
			int before = Count("Offer(Clone)");
			Engine.Run(0.2f);
			Equal(before + (launch == 1 || launch == 5 ? 1 : 0), Count("Offer(Clone)"));
		}
	}

	[Fact]
	public void J14_Escape_closes_the_offer_with_one_click()
	{
		GameObject offer = null;
		Engine.Build(() => { Services(); offer = Make("Offer", null, typeof(Canvas_SpecialOffer)); });
		Step();
		// An open offer raises canvas_layer to 1; Escape closes it, drops the layer to 0 and
		// clicks once.
		Equal(1, Canvas_Main_Menu.canvas_layer);
		Input.keys_down.Add(KeyCode.Escape);
		Step();
		False(offer);
		Equal(0, Canvas_Main_Menu.canvas_layer);
		Equal(1, sound.one_shots);
	}

	[Fact]
	public void J14_Escape_on_the_offer_over_the_menu_does_not_quit()
	{
		Engine.Build(() => { Services(); Add<Canvas_Main_Menu>("Menu"); });
		// The menu runs past 1 s so that its own Escape handling is active before the offer opens.
		// The first Escape must only close the offer, and the second one quits.
		Engine.Run(1.1f);
		GameObject offer = Object.Instantiate(Engine.Prefab("Offer", typeof(Canvas_SpecialOffer)));
		Step();
		Input.keys_down.Add(KeyCode.Escape);
		Step();
		False(offer);
		False(Application.quit);
		Equal(1, sound.one_shots);
		Input.keys_down.Add(KeyCode.Escape);
		Step();
		True(Application.quit);
	}

	[Fact]
	public void J14_store_pages_Rate_Close_and_one_Gift_screen()
	{
		Canvas_Rate rate = null;
		Button_Gift gift = null;
		Engine.Build(() =>
		{
			Services();
			rate = Add<Canvas_Rate>("Rate");
			Add<Button_Rate>("Rate_Button").package_name = "some.game";
			Add<Button_MoreGames>("More");
			(gift = Add<Button_Gift>("Gift_Button")).gift = Engine.Prefab("Gift_Screen");
		});
		Step();
		Find("Rate_Button").SendMessage("Button");
		Find("More").SendMessage("Button");
		rate.Rate();
		// Entry 0 is not checked; entries 1 to 3 come from the Rate button with its package name,
		// More's store search, and Rate's own store page.
		Equal("OpenURL market://details?id=some.game", Engine.asked[1]);
		StartsWith("OpenURL market://search?q=", Engine.asked[2]);
		StartsWith("OpenURL market://details?id=", Engine.asked[3]);
		Equal(1, Saved("rated"));
		// Three presses still leave only one object named Gift.
		for (int i = 0; i < 3; i++)
		{
			gift.Button();
			Step();
		}
		Equal(1, Count("Gift"));
		False(Application.quit);
		rate.Close();
		True(Application.quit);
		Application.quit = false;
		// With rated now saved as 1, a new Canvas_Rate sets quit within its first step.
		Engine.Build(() => Make("Rate", null, typeof(Canvas_Rate)));
		Step();
		True(Application.quit);
	}

	/// <summary>
	/// Puts the video button under a Free_Video parent and steps once; Services runs only on the
	/// first call in a test.
	/// </summary>
	GameObject Free_Video()
	{
		GameObject button = null;
		Engine.Build(() =>
		{
			if (!Find("HeyZap")) Services();
			button = Make("Video_Button", Make("Free_Video", null), typeof(ck));
		});
		Step();
		return button;
	}

	[Fact]
	public void J15_a_video_pays_5000_one_second_later()
	{
		GameObject button = Free_Video();
		button.SendMessage("Button_Video");
		Equal("HeyZap Video_Show", Engine.asked.Last());
		// The money arrives between 0.9 and 1.1 s after the ad request, along with the money clip.
		Engine.Run(0.9f);
		Equal(0, Controller.money);
		Engine.Run(0.2f);
		Equal(5000, Controller.money);
		Equal("money", sound.last_played.name);
		True(button);
	}

	[Fact]
	public void J15_three_videos_pay_then_the_screen_goes()
	{
		GameObject button = Free_Video(), screen = button.transform.parent.gameObject;
		for (int i = 0; i < 2; i++)
		{
			button.SendMessage("Button_Video");
			Engine.Run(1.1f);
		}
		// Two quick presses in the third round ask for only one more video. Three videos pay 15000
		// and then remove the screen, and a new screen built afterwards is gone after one step.
		button.SendMessage("Button_Video");
		button.SendMessage("Button_Video");
		Engine.Run(1.1f);
		Equal(3, Engine.asked.Count(a => a == "HeyZap Video_Show"));
		Equal(15000, Controller.money);
		False(screen);
		False(Free_Video());
	}

	[Fact]
	public void J16_interstitials_load_at_1_s_and_show_at_02_s()
	{
		Engine.Build(() => { Make("Load", null, typeof(ChartBoost_Load)); Make("Show", null, typeof(ChartBoost_Show)); });
		// Show is asked within 0.3 s; the load request first arrives between 0.3 and 1.1 s, and
		// again by 1.3 s.
		string show = "ChartboostAd ShowInterstitialAd ", load = "ChartboostAd LoadInterstitialAd True";
		Engine.Run(0.3f);
		Equal(new[] { show }, Engine.asked);
		Engine.Run(0.8f);
		Equal(new[] { show, load }, Engine.asked);
		Engine.Run(0.2f);
		Equal(new[] { show, load, load }, Engine.asked);
	}
}
