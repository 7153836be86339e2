/*
 * Checks vehicle spawning, bullet damage, overtake scoring, lane detectors, self-removing and
 * rotating props, and weapon fire and reload. The Play helpers make the objects, fake the trigger
 * messages and count objects. Vehicles and bullets come from prefabs made with Engine.Prefab, so
 * copies are found by their (Clone) names.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class Traffic_Tests : Game_Test
{
	[Fact]
	public void J21_traffic_comes_every_40_to_60_drives_till_bullet_41()
	{
		// The vehicle prefab carries a Body child whose two lane positions are -2 and 2.
		GameObject vehicle = Engine.Prefab("Vehicle", typeof(Vehicle_Parent)), player = null;
		Vehicle_Child child = Add<Vehicle_Child>("Body", vehicle);
		child.position_03 = -2;
		child.position_04 = 2;
		child.effect_spark = Engine.Prefab("Spark");
		child.effect_explosion = Engine.Prefab("Explosion");
		Vehicle_Creator creator = null;
		Engine.Build(() =>
		{
			creator = Add<Vehicle_Creator>("Creator");
			creator.@object = new[] { vehicle };
			// The player drives at 30 along z, while the creator starts at z 100.
			creator.player = player = Car(30);
			creator.transform.position = V(1, 0, 100);
		});
		List<float> at = new List<float>();
		GameObject spawned = null;
		// Steps until four vehicles exist, with a 20 s cap, and records the player's z at each new
		// spawn; each vehicle must appear at x 1, y 0 and the creator's current z.
		while (at.Count < 4 && Time.time < 20)
		{
			Step();
			if (Made("Vehicle") == at.Count) continue;
			at.Add(player.transform.position.z);
			spawned = Engine.objects.FindLast(g => g.name == "Vehicle(Clone)");
			Assert.Equal(V(1, 0, creator.transform.position.z), spawned.transform.position);
		}
		// The first spawn comes with the player at z 300 to 301, and each later one comes 40 to
		// 60.6 further on.
		Assert.InRange(at[0], 300, 301);
		for (int i = 1; i < 4; i++) Assert.InRange(at[i] - at[i - 1], 40, 60.6f);

		GameObject body = Engine.objects.FindLast(g => g.name == "Body");
		Vector3 was = spawned.transform.position;
		Run(1);
		// One second later the vehicle has moved 20 units.
		Assert.Equal(20f, Vector3.Distance(was, spawned.transform.position), 2);
		Assert.Contains(body.transform.localPosition.x, new[] { -2f, 2f });
		// Forty bullet hits make forty sparks without an explosion; the forty-first hit explodes
		// the vehicle, and after a step no bullet objects remain.
		for (int i = 0; i < 40; i++) Hit(body, "bullet");
		Assert.Equal(40, Made("Spark"));
		Assert.Equal(0, Made("Explosion"));
		Hit(body, "bullet");
		Step();
		Assert.Equal(1, Made("Explosion"));
		Assert.Equal(0, Count("bullet"));
		// Once exploded, the vehicle no longer moves, and a new bullet that hits it is not
		// removed.
		was = spawned.transform.position;
		Hit(body, "bullet");
		Run(1);
		Assert.Equal(was, spawned.transform.position);
		Assert.Equal(1, Count("bullet"));
	}

	[Fact]
	public void J21_overtake_scores_100_once_in_play_detectors_slide()
	{
		Vehicle_Surpass_Detector surpass = null;
		Vehicle_Detector right = null, left = null;
		Engine.Build(() =>
		{
			surpass = Add<Vehicle_Surpass_Detector>("Surpass");
			surpass.effect = Engine.Prefab("Effect");
			right = Add<Vehicle_Detector>("Right", Make("Car_A", null));
			left = Add<Vehicle_Detector>("Left", Make("Car_B", null));
			right.right = left.left = true;
		});
		Step();
		// The detector ignores player_collider outside play and Player in play; player_collider in
		// play scores 100 once, makes one effect and removes the detector.
		Hit(surpass, "player_collider");
		Controller.can_play = true;
		Hit(surpass, "Player");
		Step();
		Assert.Equal(0, OverTake_Controller.overtake);
		Hit(surpass, "player_collider");
		Step();
		Assert.Equal(100, OverTake_Controller.overtake);
		Assert.Equal(1, Made("Effect"));
		Assert.False(surpass);

		// After stay messages from a vehicle and from the Player, the right detector's car sits at
		// x -0.08 and the left one's at 0.08.
		foreach (Vehicle_Detector d in new[] { right, left }) { Hit(d, "vehicle", "OnTriggerStay"); Hit(d, "Player", "OnTriggerStay"); }
		Assert.Equal(-0.08f, Of("Car_A").position.x, 4);
		Assert.Equal(0.08f, Of("Car_B").position.x, 4);
	}

	[Fact]
	public void J21_props_remove_flip_and_turn_themselves_as_named()
	{
		GameObject player = null;
		Component behind = null, far = null, timed = null;
		Transform spin = null, star = null, offer = null;
		Engine.Build(() =>
		{
			player = Car(0);
			behind = Add<Destroy_After_Surpass>("Behind");
			behind.transform.position = V(0, 0, -70);
			far = Add<Destroy_After_Distance>("Far");
			timed = Add<Destroy_AfterTime>("Timed");
			((Destroy_AfterTime)timed).time = 2;
			RotateObjects r = Add<RotateObjects>("Spin");
			r.angle = "Y";
			spin = r.transform;
			star = Add<RectTransform>("Star", null, typeof(Star_Rotate));
			offer = Add<RectTransform>("Offer", null, typeof(Special_Offer_Star_Rotate));
			// 900 of each kind give a wide enough sample to test the odds: about half the Random
			// objects go, about 600 Bridges remain, and about half the Flips are mirrored on x.
			for (int i = 0; i < 900; i++) { Add<Destroy_Random>("Random"); Add<Bridge>("Bridge"); Add<Flip>("Flip"); }
		});
		Step();
		Assert.InRange(Count("Random"), 450, 550);
		Assert.InRange(Count("Bridge"), 550, 650);
		Assert.InRange(Engine.objects.FindAll(g => g.name == "Flip" && g.transform.localScale.x == -1).Count, 450, 550);
		Run(1);
		// After about 1 s, Spin reads 163.2 degrees on y and both stars read 329.4 on z.
		Assert.Equal(163.2f, spin.eulerAngles.y, 1);
		Assert.Equal(329.4f, star.eulerAngles.z, 1);
		Assert.Equal(329.4f, offer.eulerAngles.z, 1);
		Assert.True(behind);

		// Behind, at z -70, goes once the player reaches 790; Far stays at 790 and goes at 810;
		// Timed, with time 2, goes close to 2 s after the build.
		player.transform.position = V(0, 0, 790);
		Step();
		Assert.False(behind);
		Run(0.5f);
		Assert.True(far);
		player.transform.position = V(0, 0, 810);
		Run(0.1f);
		Assert.False(far);
		Assert.True(timed);
		Run(0.4f);
		Assert.False(timed);
	}

	/// <summary>
	/// Puts the Weapon under a Gun_Car that has its own AudioSource, and gives it sound and flare
	/// children; the car's source is checked when shooting with no ammo.
	/// </summary>
	static Weapon Gun(GameObject bullet)
	{
		Weapon w = Add<Weapon>("Weapon", Make("Gun_Car", null, typeof(AudioSource)));
		w.bullet = bullet;
		w.sound = Make("Sound", w.gameObject, typeof(AudioSource));
		w.flare = Make("Flare", w.gameObject);
		return w;
	}

	[Fact]
	public void J22_shooting_costs_ammo_bullets_fly_300_a_s_for_1_s()
	{
		// item_b 1 selects the first weapon pattern.
		Controller.item_b = 1;
		GameObject bullet = Engine.Prefab("Bullet", typeof(Bullet)), buttons = null;
		bullet.GetComponent<Bullet>().trail = Make("Trail", bullet, typeof(Renderer));
		Engine.Build(() =>
		{
			Car(0);
			buttons = Make("Buttons", null, typeof(Buttons));
			Add<Bullets_Controller>("Bullets", null, typeof(Text));
			Gun(bullet);
		});
		Step();
		buttons.SendMessage("Shoot_Start");
		Run(0.14f);
		GameObject first = GameObject.Find("bullet");
		float z = first.transform.position.z;
		Run(0.5f);
		buttons.SendMessage("Shoot_Stop");
		// The first bullet moves 150 in 0.5 s, which is 300 per second; it still exists at about
		// 0.9 s and is gone by 1.1 s.
		Assert.Equal(z + 150, first.transform.position.z, 2);
		Run(0.4f);
		Assert.True(first);
		Assert.Equal(2, Count("bullet"));
		// Two shots were fired, leaving the label at 78.
		Assert.Equal("78", Shown("Bullets"));
		Run(0.2f);
		Assert.False(first);
	}

	[Fact]
	public void J22_each_weapon_has_its_pattern_empty_reloads_60_in_1_s()
	{
		GameObject shot = Engine.Prefab("Shot"), buttons = null;
		Weapon gun = null;
		Engine.Build(() => { Car(0); buttons = Make("Buttons", null, typeof(Buttons)); });
		int[] used = new int[5];
		for (int i = 1; i <= 5; i++)
		{
			Controller.item_b = i;
			Bullets_Controller.bullets = 80;
			Engine.Build(() => gun = Gun(shot));
			Step();
			buttons.SendMessage("Shoot_Start");
			// Each weapon fires for 2.5 s; the ammo used is expected to be 8, 6, 20, 9 and 21 for
			// item_b 1 to 5.
			Engine.Run(2.5f, 0.001f);
			buttons.SendMessage("Shoot_Stop");
			used[i - 1] = 80 - Bullets_Controller.bullets;
			Object.Destroy(gun.transform.parent.gameObject);
			Run(1);
		}
		Assert.Equal(new[] { 8, 6, 20, 9, 21 }, used);

		Bullets_Controller.bullets = 0;
		Engine.Build(() => gun = Gun(shot));
		Step();
		buttons.SendMessage("Shoot_Start");
		Run(0.14f);
		buttons.SendMessage("Shoot_Stop");
		// With no ammo, a shot plays the car's sound, and the ammo refills to 60 close to 1 s
		// later.
		Assert.True(gun.transform.parent.GetComponent<AudioSource>().isPlaying);
		Run(0.8f);
		Assert.Equal(0, Bullets_Controller.bullets);
		Run(0.2f);
		Assert.Equal(60, Bullets_Controller.bullets);
	}
}
