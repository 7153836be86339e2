/*
 * Checks the menu screens, the scene loader, the score table and the money labels. Each test
 * builds objects inside Engine.Build and advances time with Engine.Run or Step. It then reads the
 * loaded scene, static controller fields, saved PlayerPrefs values, the requests recorded in
 * Engine.asked and the one-shot count on the shared AudioSource. Timings are checked by sampling
 * just before and just after the expected moment.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Xunit.Assert;

public class Menu_Tests : Scene_Test
{
	static Loading Loader()
	{
		// The build order is rewritten so that index 0 is MainMenu and index 1 is Levels_A; Scene
		// relies on this to turn Application.loadedLevel back into a name.
		Engine.build_settings.Clear();
		Engine.build_settings.AddRange(new[] { "MainMenu", "Levels_A" });
		Loading loading = null;
		// HeyZap is made only when Find does not see one, so a second Loader call in the same test
		// reuses the first object and Engine.asked keeps growing across both.
		Engine.Build(() => { if (!Find("HeyZap")) Make("HeyZap", null, typeof(HeyZap)); loading = Add<Loading>("Loading"); });
		return loading;
	}

	static string Scene() { return Engine.build_settings[Application.loadedLevel]; }

	[Fact]
	public void J2_start_at_level_7_loads_Levels_A_3_s_in()
	{
		Controller.level = 7;
		Loader().start = true;
		// Sampling at 2.9 s and again at 3.1 s puts the switch to Levels_A inside that 0.2 s
		// window; until then MainMenu is still loaded.
		Engine.Run(2.9f);
		Equal("MainMenu", Scene());
		Engine.Run(0.2f);
		Equal("Levels_A", Scene());
	}

	[Fact]
	public void J2_restart_raises_level_0_and_loads_after_the_ad_mainmenu_too()
	{
		// Starting from level 0, restart is expected to ask HeyZap for an ad within 3.3 s, load
		// Levels_A between 6.1 and 6.3 s, and raise the level to 1.
		Controller.level = 0;
		Loader().restart = true;
		Engine.Run(3.3f);
		Equal(new[] { "HeyZap Show" }, Engine.asked);
		Engine.Run(2.8f);
		Equal("MainMenu", Scene());
		Engine.Run(0.2f);
		Equal("Levels_A", Scene());
		Equal(1, Controller.level);
		// A second Loader with mainmenu set asks for one more ad, bringing the count to 2, and
		// ends on MainMenu after 6.3 s.
		Loader().mainmenu = true;
		Engine.Run(6.3f);
		Equal(2, Engine.asked.Count);
		Equal("MainMenu", Scene());
	}

	[Fact]
	public void J3_level_zeroes_the_run_and_allows_play_at_04_s_but_menu_not()
	{
		// A GamePlay_Controller with mainmenu set runs for 2 s without enabling play or sending
		// any request; this is the baseline before the in-game controller is built.
		Engine.Build(() => { Make("HeyZap", null, typeof(HeyZap)); Add<GamePlay_Controller>("Menu_Play").mainmenu = true; });
		Engine.Run(2);
		False(Controller.can_play);
		Empty(Engine.asked);
		// All counters are set to 5 and paused to true, so that a reset shows up as zero.
		Distance_Controller.distance = HighSpeed_Controller.highspeed = Bonus_Controller.bonus = Turbo_Score_Controller.turbo_score = 5;
		OverTake_Controller.overtake = Score_Controller.score = 5;
		Controller.paused = true;
		Engine.Build(() => Add<GamePlay_Controller>("Play"));
		// One step is enough for the run counters to read zero, but can_play stays false until the
		// 0.4 s wait; score and turbo_score are checked only after that wait.
		Step();
		Equal(0, Distance_Controller.distance + HighSpeed_Controller.highspeed + OverTake_Controller.overtake + Bonus_Controller.bonus);
		False(Controller.can_play);
		Engine.Run(0.4f);
		True(Controller.can_play);
		False(Controller.paused);
		Equal(0, Score_Controller.score + Turbo_Score_Controller.turbo_score);
		Equal(new[] { "HeyZap Banner_Hide" }, Engine.asked);
	}

	static Canvas_Main_Menu Main_Menu() { return Add<Canvas_Main_Menu>("Main_Menu"); }

	[Fact]
	public void J4_Next_Back_Settings_swap_or_add_screens_click()
	{
		GameObject second = Engine.Prefab("Second", typeof(Canvas_Main_Menu));
		second.GetComponent<Canvas_Main_Menu>().back = Engine.Prefab("Main");
		Canvas_Main_Menu menu = null;
		// Services runs inside the build so that sound is set for the click count.
		Engine.Build(() => { Services(); menu = Main_Menu(); menu.next = second; menu.menu_settings = Engine.Prefab("Settings"); });
		Step();
		// Settings adds a Settings copy and leaves the menu alive, while Next and Back must remove
		// their screen, as Swap checks.
		menu.Settings();
		Step();
		True(menu);
		True(Find("Settings(Clone)"));
		Swap(menu.gameObject, "Next", "Second");
		Swap(Find("Second(Clone)"), "Back", "Main");
		// Settings, Next and Back give one click each, 3 in all.
		Equal(3, sound.one_shots);
	}

	[Fact]
	public void J4_Scores_Video_Take_and_Escape_after_1_s()
	{
		Canvas_Main_Menu menu = null;
		Engine.Build(() => { Services(); menu = Main_Menu(); menu.take = Engine.Prefab("Take"); menu.share = Engine.Prefab("Share"); });
		Step();
		menu.Scores();
		menu.Video();
		menu.Take();
		True(Find("Take(Clone)"));
		// Escape at 0.9 s must neither quit nor open Share; the Share copy appears between 0.9 and
		// 1.1 s, and the next Escape then quits.
		Engine.Run(0.9f);
		False(Find("Share(Clone)"));
		Input.keys_down.Add(KeyCode.Escape);
		Step();
		False(Application.quit);
		Engine.Run(0.2f);
		True(Find("Share(Clone)"));
		Input.keys_down.Add(KeyCode.Escape);
		Step();
		// The expected order is a banner request before any button, then the leaderboard, an ad,
		// another banner request, and Quit from the second Escape.
		Equal(new[] { "HeyZap Banner_Show", "GPGS ShowLeaderBoard", "HeyZap Show", "HeyZap Banner_Show", "Quit" }, Engine.asked);
	}

	[Fact]
	public void J4_mission_shows_its_level_and_goes_Next_or_Back()
	{
		Controller.level = 3;
		Canvas_Mission[] missions = new Canvas_Mission[2];
		Engine.Build(() =>
		{
			Services();
			for (int i = 0; i < 2; i++)
			{
				Canvas_Mission m = missions[i] = Add<Canvas_Mission>("Mission");
				m.text_01 = Make("Text", m.gameObject, typeof(Text));
				m.next = Engine.Prefab("Loading");
				m.back = Engine.Prefab("Garage");
			}
		});
		Step();
		// Level 3 is shown with two digits, as MISSION 03.
		Equal("MISSION 03", missions[0].text_01.GetComponent<Text>().text);
		Swap(missions[0].gameObject, "Next", "Loading");
		Swap(missions[1].gameObject, "Back", "Garage");
	}

	/// <summary>
	/// Builds a score table wired to the Loading and Loading_MainMenu prefabs and steps once so its
	/// start has run; Services runs only for the first table in a test.
	/// </summary>
	Canvas_ScoreTable Table()
	{
		Canvas_ScoreTable t = null;
		Engine.Build(() =>
		{
			if (!Find("HeyZap")) Services();
			t = Add<Canvas_ScoreTable>("Table");
			t.next = Engine.Prefab("Loading");
			t.loading_mainmenu = Engine.Prefab("Loading_MainMenu");
		});
		Step();
		return t;
	}

	[Fact]
	public void J5_Next_raises_and_saves_the_level()
	{
		Controller.level = 3;
		Swap(Table().gameObject, "Next", "Loading");
		// Next raises the level from 3 to 4, and the static field and the saved "level" key must
		// agree.
		Equal(4, Controller.level);
		Equal(4, Saved("level"));
		Equal(1, sound.one_shots);
	}

	[Fact]
	public void J5_Restart_keeps_the_level_MainMenu_unpauses()
	{
		Controller.level = 3;
		Controller.paused = true;
		Swap(Table().gameObject, "Restart", "Loading");
		// Restart leaves the level at 3.
		Equal(3, Controller.level);
		Canvas_ScoreTable table = Table();
		table.Ranking();
		table.Leaderboard();
		table.Share();
		Swap(table.gameObject, "MainMenu", "Loading_MainMenu");
		False(Controller.paused);
		Equal(new[] { "GPGS Login", "GPGS ShowLeaderBoard", "GPGS ShowLeaderBoard", "HeyZap Banner_Show" }, Engine.asked);
		// Five clicks are counted over the five button actions of this test.
		Equal(5, sound.one_shots);
	}

	[Fact]
	public void J5_Total_adds_run_and_bonus_to_money_and_saves()
	{
		Distance_Controller.distance = 1000;
		HighSpeed_Controller.highspeed = 200;
		OverTake_Controller.overtake = 300;
		Controller.money = 50;
		GameObject total = null;
		Engine.Build(() =>
		{
			total = Make("Total", null, typeof(Text), typeof(Total));
			Add<Bonus_Controller>("Bonus", typeof(Text)).win = true;
		});
		Step();
		// With distance 1000, highspeed 200, overtake 300 and a winning bonus, the label shows
		// 6500. That total is added to the starting money of 50, giving the saved 6550, and it is
		// also saved as score.
		Equal("6500", total.GetComponent<Text>().text);
		Equal(6550, Saved("money"));
		Equal(6500, Saved("score"));
	}

	[Fact]
	public void J6_money_label_follows_and_bonus_shows_0_without_win()
	{
		Bonus_Controller.bonus = 5000;
		GameObject money = null, bonus = null;
		Engine.Build(() => { money = Make("Money", null, typeof(Text), typeof(Money)); bonus = Make("Bonus", null, typeof(Text), typeof(Bonus_Controller)); });
		Step();
		Controller.money = 1234;
		// The label must pick up the new money of 1234 on the next step; the bonus label shows 0
		// because win was never set, even with bonus at 5000.
		Step();
		Equal("1234", money.GetComponent<Text>().text);
		Equal("0", bonus.GetComponent<Text>().text);
	}
}
