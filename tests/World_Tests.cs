/*
 * Checks level segments that spawn the next piece when passed, overlap checks between segments,
 * the camera switch with walking passengers, and the switches that clear saves and add money.
 * Segments are city objects with a Level_Trigger child, and the spawned pieces are found by name
 * and listed by position.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class World_Tests : Game_Test
{
	static Level_Trigger Segment(GameObject prefab, Vector3 at)
	{
		// Each segment is a city at the given position, with a trigger child that spawns the
		// prefab 200 ahead.
		GameObject city = Make("city", null);
		city.transform.position = at;
		Level_Trigger t = Add<Level_Trigger>("Trigger", city);
		t.level = new[] { prefab };
		t.distance = 200;
		return t;
	}

	[Fact]
	public void J26_passing_spawns_ahead_once_flagged_sides_each_time()
	{
		GameObject prefab = Engine.Prefab("city");
		prefab.transform.position = V(5, 1, 0);
		Level_Trigger t = null, sides = null;
		Engine.Build(() => { t = Segment(prefab, V(0, 0, 1000)); sides = Segment(prefab, V(10, 0, 3000)); });
		sides.backward = sides.left = sides.right = true;
		Step();
		// Player is ignored, and only the first player_collider hit spawns: one piece at the
		// prefab's x and y and the city's z plus 200, here z 1200.
		Hit(t, "Player");
		Hit(t, "player_collider");
		Hit(t, "player_collider");
		Assert.Equal(new[] { V(5, 1, 1200) }, Spawned());
		Step();
		Hit(sides, "player_collider");
		// The flagged segment at x 10, z 3000 spawns ahead at 3200, behind at 2800, and at x 10
		// minus and plus 200 for the sides. A second hit repeats only the three flagged pieces,
		// giving 8.
		Assert.Equal(new[] { V(5, 1, 1200), V(5, 1, 3200), V(5, 1, 2800), V(-190, 1, 0), V(210, 1, 0) }, Spawned());
		Hit(sides, "player_collider");
		Assert.Equal(8, Spawned().Count());
	}

	static System.Collections.Generic.IEnumerable<Vector3> Spawned()
	{
		return Engine.objects.Where(g => g.name == "cityclone(Clone)").Select(g => g.transform.position);
	}

	[Fact]
	public void J26_the_younger_of_two_overlapping_segments_goes()
	{
		Level_Check a = null, b = null;
		// Old is made 1 s before New, so the two checks differ in age.
		Engine.Build(() => a = Add<Level_Check>("Check", Make("Old", null), typeof(Collider)));
		Run(1);
		Engine.Build(() => b = Add<Level_Check>("Check", Make("New", null), typeof(Collider)));
		Step();
		a.tag = b.tag = "level_check";
		// Each check gets a stay message from the other's collider, and only the newer one is
		// removed.
		a.gameObject.SendMessage("OnTriggerStay", b.GetComponent<Collider>());
		b.gameObject.SendMessage("OnTriggerStay", a.GetComponent<Collider>());
		Step();
		Assert.True(GameObject.Find("Old"));
		Assert.False(GameObject.Find("New"));
	}

	[Fact]
	public void J27_camera_change_drops_passengers_who_walk_and_board()
	{
		GameObject walker = Engine.Prefab("Passenger", typeof(Passenger)), first = null, second = null, controls = null;
		Engine.Build(() =>
		{
			Camera_Controller c = Add<Camera_Controller>("Cameras");
			c.camera_01 = first = Make("Camera_01", null);
			c.camera_02 = second = Make("Camera_02", null);
			c.controls = controls = Make("Controls", null);
			c.passenger = new[] { walker.transform };
			Make("Passenger_Creator", null).transform.position = V(10, 0, 50);
			Make("Door", null).transform.position = V(0, 0, 50);
		});
		Step();
		// The switch turns camera_01 and controls off and camera_02 on, and drops a passenger at
		// the creator's position.
		Camera_Controller.change_camera = true;
		Step();
		Assert.False(first.activeSelf || controls.activeSelf);
		Assert.True(second.activeSelf);
		GameObject p = GameObject.Find("Passenger(Clone)");
		Assert.Equal(V(10, 0, 50), p.transform.position);

		Run(1);
		// In 1 s the passenger walks from x 10 to 5, toward the door at x 0, and up to three
		// passengers may exist; Player contact removes it.
		Assert.Equal(5f, p.transform.position.x, 1);
		Assert.InRange(Made("Passenger"), 1, 3);
		Hit(p, "Player", "OnTriggerStay");
		Step();
		Assert.False(p);
		Run(1.2f);
		// The first camera and the controls return between about 2.2 and 2.4 s after the switch.
		Assert.False(controls.activeSelf);
		Run(0.2f);
		Assert.True(first.activeSelf && controls.activeSelf);
		Assert.False(second.activeSelf);
	}

	[Fact]
	public void J28_switches_clear_saves_and_add_money_1_s_in()
	{
		Controller.money = 100;
		PlayerPrefs.SetInt("level", 5);
		Engine.Build(() =>
		{
			Var_Test a = Add<Var_Test>("Var_Test");
			a.resert_vars = a.add_money_small = a.add_money_big = true;
		});
		// At 0.9 s nothing has changed; by 1.1 s the level key is cleared to 0 and money rises
		// from 100 to 8860100.
		Run(0.9f);
		Assert.Equal(100, Controller.money);
		Assert.Equal(5, PlayerPrefs.GetInt("level"));
		Run(0.2f);
		Assert.Equal(8860100, Controller.money);
		Assert.Equal(0, PlayerPrefs.GetInt("level"));
	}
}
