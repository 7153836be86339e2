/*
 * Checks the challenger stage: a challenger that chases the player, loses life to bullets and
 * crashes, its guns and road detectors, and the count of challengers left. It also covers the
 * player's own life bar and crash rules, and the final checkpoint. Most tests set Controller.level
 * or other statics, build a scene with Engine.Build and run time forward. They then expect play to
 * end, with Controller.can_play going false and a table appearing about a second later, as
 * Table_In_1_s checks.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class Challenger_Tests : Game_Test
{
	/// <summary>
	/// Asserts that no Table appears in the next 0.9 s and that n have appeared by 1.1 s, so a
	/// table comes one second, give or take 0.1, after the call.
	/// </summary>
	static void Table_In_1_s(int n)
	{
		Run(0.9f);
		Assert.Equal(0, Made("Table"));
		Run(0.2f);
		Assert.Equal(n, Made("Table"));
	}

	/// <summary>
	/// Puts a Challenger_Parent on its own object, set to follow the given player and to show the
	/// Table prefab as its score table.
	/// </summary>
	static GameObject Chaser(GameObject player)
	{
		Challenger_Parent p = Add<Challenger_Parent>("Challenger");
		p.player = player;
		p.scoretable = Engine.Prefab("Table");
		return p.gameObject;
	}

	[Fact]
	public void J23_challenger_chases_and_its_last_bullet_ends_play()
	{
		Controller.level = 3;
		GameObject ch = null, first = null, third = null;
		Challenger_Child c = null;
		Transform bar = null;
		Engine.Build(() =>
		{
			c = Add<Challenger_Child>("Body", ch = Chaser(Car(0)));
			c.position_03 = -2;
			c.position_04 = 2;
			c.effect_spark = Engine.Prefab("Spark");
			c.effect_explosion = Engine.Prefab("Explosion");
			c.challenger_01 = first = Make("Avatar_1", ch);
			c.challenger_03 = third = Make("Avatar_3", ch);
			third.SetActive(false);
			bar = Add<Life_Bar>("Life_Bar").transform;
		});
		Run(0.1f);
		Controller.can_play = true;
		Run(1);
		Assert.InRange(ch.transform.position.z, 50, 60);
		Assert.Contains(c.transform.localPosition.x, new[] { -2f, 2f });
		Assert.True(third.activeSelf && !first.activeSelf);
		// At level 3 the bar starts at 23/8 = 2.875 wide, and each bullet takes 1/8 off, so 23
		// hits bring it to 0.
		Assert.Equal(23 / 8f, bar.localScale.x);

		for (int i = 0; i < 23; i++) Hit(c, "bullet");
		Step();
		Assert.Equal(23, Made("Spark"));
		Assert.Equal(0f, bar.localScale.x);
		Assert.True(Controller.can_play);
		// Play ends only on the 24th hit, one past the empty bar, with one explosion, no bullet
		// left and one table a second later.
		Hit(c, "bullet");
		Step();
		Assert.False(Controller.can_play);
		Assert.Equal(1, Made("Explosion"));
		Assert.Equal(0, Count("bullet"));
		Table_In_1_s(1);
	}

	[Fact]
	public void J23_level_11_takes_the_third_avatar_as_Target_does()
	{
		Controller.level = 11;
		GameObject first = null, third = null;
		Engine.Build(() =>
		{
			Challenger_Child c = Add<Challenger_Child>("Body", Chaser(Car(0)));
			c.challenger_01 = first = Make("Avatar_1", c.gameObject);
			c.challenger_03 = third = Make("Avatar_3", c.gameObject);
			third.SetActive(false);
		});
		Step();
		Assert.True(third.activeSelf && !first.activeSelf);
	}

	[Fact]
	public void J23_challenger_runs_54_to_200_ahead_stops_crashed()
	{
		Controller.level = 4;
		GameObject player = null, ch = null;
		Engine.Build(() => ch = Chaser(player = Car(0)));
		Run(1);
		float z = ch.transform.position.z;
		Run(1);
		// It gains 54 per second until it is about 200 ahead of the player at 0, where it holds
		// between 200 and 201.1.
		Assert.Equal(z + 54, ch.transform.position.z, 2);
		Run(4);
		Assert.InRange(ch.transform.position.z, 200, 201.1f);
		player.transform.position = V(0, 0, 1000);
		Step();
		// When the player jumps past it to 1000, one step puts the challenger 2 ahead, at 1002.
		Assert.Equal(1002f, ch.transform.position.z);

		ch.SendMessage("Crash");
		Run(3);
		z = ch.transform.position.z;
		// After Crash it rolls on 60 to 80 in 3 s, then stays put however far the player moves.
		Assert.InRange(z - 1002, 60, 80);
		player.transform.position = V(0, 0, 2000);
		Run(1);
		Assert.Equal(z, ch.transform.position.z);
	}

	[Fact]
	public void J23_guns_fire_from_level_3_in_4_s_bursts_sensors_steer()
	{
		GameObject shot = Engine.Prefab("Shot");
		Road_Detector fr = null, fl = null;
		System.Action gun = () =>
		{
			Weapon_Challenger w = Add<Weapon_Challenger>("Gun");
			w.bullet = shot;
			w.sound = Make("Sound", w.gameObject, typeof(AudioSource));
			w.flare = Make("Flare", w.gameObject);
		};
		Controller.level = 2;
		Engine.Build(gun);
		Step();
		Controller.level = 3;
		Engine.Build(() =>
		{
			gun();
			fr = Add<Road_Detector>("FR", Make("Truck_R", null));
			fl = Add<Road_Detector>("FL", Make("Truck_L", null));
		});
		// No shot in the first 3.9 s, a burst of 25 to 35 over the next 4.5 s, none in the 3.5 s
		// after, then firing again: bursts and pauses of about 4 s each.
		Run(3.9f);
		Assert.Equal(0, Made("Shot"));
		Run(4.5f);
		int burst = Made("Shot");
		Assert.InRange(burst, 25, 35);
		Run(3.5f);
		Assert.Equal(burst, Made("Shot"));
		Run(1);
		Assert.True(Made("Shot") > burst);

		fr.FR = fl.FL = true;
		foreach (Road_Detector d in new[] { fr, fl }) { Hit(d, "road", "OnTriggerStay"); Hit(d, "vehicle", "OnTriggerStay"); }
		// Each flagged detector, after road and vehicle contacts, turns its truck by 1.2 degrees;
		// the right one's -1.2 is read back as 358.8 because eulerAngles gives 0 to 360.
		Assert.Equal(358.8f, Of("Truck_R").eulerAngles.y, 2);
		Assert.Equal(1.2f, Of("Truck_L").eulerAngles.y, 2);
	}

	[Fact]
	public void J23_counter_shows_count_and_at_0_ends_the_stage_once()
	{
		Controller.level = 5;
		GameObject table = Engine.Prefab("Table");
		Engine.Build(() =>
		{
			Add<Challengers_Controller>("Shade", null, typeof(Text)).shade = true;
			Add<Challengers_Controller>("Challengers", null, typeof(Text)).scoretable_next = table;
		});
		Step();
		Assert.Equal("5", Shown("Challengers"));
		// With the counter at 0, the first step after play begins turns play off again, and one
		// table follows.
		Challengers_Controller.challengers = 0;
		Run(1.1f);
		Controller.can_play = true;
		Step();
		Assert.False(Controller.can_play);
		Table_In_1_s(1);
	}

	static Player_Collision Collision(string name)
	{
		Player_Collision p = Add<Player_Collision>(name, null, typeof(AudioSource));
		p.canvas_buttons = Make(name + "_Buttons", null);
		p.handle = Make(name + "_Handle", null);
		p.cracked_screen = Make(name + "_Cracked", null);
		p.cracked_screen.SetActive(false);
		p.scoretable_restart = Engine.Prefab("Table");
		return p;
	}

	/// <summary>
	/// For each car, crashed means its sound plays, its buttons hide and its cracked screen shows;
	/// each crashed car should then bring one table about a second later.
	/// </summary>
	static void Crashed(bool crashed, params Player_Collision[] all)
	{
		foreach (Player_Collision p in all)
			Assert.Equal(new[] { crashed, !crashed, crashed }, new[] { p.GetComponent<AudioSource>().isPlaying, p.canvas_buttons.activeSelf, p.cracked_screen.activeSelf });
		Table_In_1_s(crashed ? all.Length : 0);
	}

	[Fact]
	public void J24_bullets_wear_life_bar_and_detector_tables_at_0()
	{
		GameObject table = Engine.Prefab("Table"), car = null;
		Bullet_Detector d = null;
		Transform bar = null;
		Engine.Build(() =>
		{
			Add<Player>("Body", car = Make("Car", null));
			d = Add<Bullet_Detector>("Bullet_Detector", car);
			d.scoretable_restart = table;
			d.effect_spark = Engine.Prefab("Spark");
			d.effect_explosion = Engine.Prefab("Explosion");
			LifeBar l = Add<LifeBar>("LifeBar");
			l.scoretable_restart = table;
			bar = l.transform;
		});
		Run(1.1f);
		for (int i = 0; i < 4; i++) Hit(d, "bullet_challenger");
		Step();
		// Each bullet_challenger takes 0.1 off the bar's width of 1: four hits leave 0.6, ten
		// reach 0, and the LifeBar then makes one table.
		Assert.Equal(0.6f, bar.localScale.x, 4);
		for (int i = 0; i < 6; i++) Hit(d, "bullet_challenger");
		Run(1);
		Assert.Equal(0f, bar.localScale.x);
		Assert.Equal(1, Made("Table"));
		Hit(d, "bullet_challenger");
		Hit(d, "bullet_challenger");
		Step();
		Assert.Equal(1, Made("Explosion"));
		// The 11th hit, past the empty bar, makes the detector explode and add a second table; one
		// of the last two bullets is still in the scene.
		Assert.Equal(2, Made("Table"));
		Assert.Equal(1, Count("bullet_challenger"));
	}

	[Fact]
	public void J24_crash_at_life_1_over_100_kmh_or_5th_slow_touch()
	{
		Player.life = 1.3f;
		Player body = null;
		Player_Collision car = null, slow = null, fast = null;
		Engine.Build(() =>
		{
			body = Add<Player>("Body", (car = Collision("Car")).gameObject, typeof(Rigidbody));
			body.effect_spark = Engine.Prefab("Spark");
			body.effect_explosion = Engine.Prefab("Explosion");
			body.GetComponent<Rigidbody>().velocity = V(0, 0, 20);
			slow = Collision("Slow");
			fast = Collision("Fast");
		});
		Step();
		Hit(body, "bullet_challenger");
		Hit(body, "bullet");
		Hit(body, "bullet_challenger");
		// 1.3 less two bullet_challenger hits of 0.2 each is 0.9; the plain bullet neither hurts
		// nor sparks.
		Assert.Equal(0.9f, Player.life, 4);
		Assert.Equal(2, Made("Spark"));
		for (int i = 0; i < 4; i++) Hit(slow, "vehicle", "OnTriggerStay");
		Hit(slow, "Player", "OnTriggerStay");
		Crashed(false, car, slow);

		Hit(body, "bullet_challenger");
		Hit(body, "bullet_challenger");
		for (int i = 0; i < 2; i++) Hit(slow, "vehicle", "OnTriggerStay");
		// 28 is 100.8 km/h at 3.6 per unit, as the meter shows 90 for 25 in Driving_Tests, and 20
		// was 72 km/h; so the fast car's single touch crashes it, and the slow car crashes on its
		// further touches.
		body.GetComponent<Rigidbody>().velocity = V(0, 0, 28);
		Step();
		Hit(fast, "vehicle", "OnTriggerStay");
		Assert.Equal(1, Made("Explosion"));
		Assert.Equal(1, Count("bullet_challenger"));
		Crashed(true, car, slow, fast);
	}

	static CheckPoint_Final Point(float z)
	{
		GameObject at = Make("CheckPoint", null);
		at.transform.position = V(0, 0, z);
		CheckPoint_Final c = Add<CheckPoint_Final>("Final", at);
		c.obj = Make("Arch", at);
		c.scoretable_next = Engine.Prefab("Next");
		c.scoretable_restart = Engine.Prefab("Restart");
		return c;
	}

	[Fact]
	public void J25_checkpoint_at_4000_reached_first_gives_next_table()
	{
		Position_Controller.position = 1;
		CheckPoint_Final c = null;
		Engine.Build(() => c = Point(4000));
		Step();
		Assert.True(c.obj.activeSelf);
		Controller.can_play = true;
		Hit(c, "player_collider");
		Assert.False(Controller.can_play);
		Assert.Equal(1, Made("Next"));
		Assert.Equal(0, Made("Restart"));
	}

	[Fact]
	public void J25_saved_distance_second_restarts_short_off_play_nothing()
	{
		PlayerPrefs.SetInt("level_distance", 2000);
		Position_Controller.position = 2;
		CheckPoint_Final near = null, far = null;
		Engine.Build(() => { near = Point(1500); far = Point(3000); });
		Step();
		// With 2000 saved, the arch at 3000 shows and the one at 1500 does not.
		Assert.True(far.obj.activeSelf && !near.obj.activeSelf);
		Hit(far, "player_collider");
		Controller.can_play = true;
		Hit(near, "player_collider");
		Hit(far, "Player");
		// None of these ends play: the first hit comes before play, near's hit changes nothing,
		// and a Player tag is not player_collider.
		Assert.True(Controller.can_play);
		Assert.Equal(0, Made("Restart"));
		Hit(far, "player_collider");
		Assert.False(Controller.can_play);
		Assert.Equal(0, Made("Next"));
		// Reached in second place, the checkpoint gives Restart instead of Next.
		Assert.Equal(1, Made("Restart"));
	}
}
