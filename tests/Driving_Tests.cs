/*
 * Checks driving with the HUD: buttons speed up, brake and steer the car, while the meter, camera,
 * followers, lane keeping, dust and the distance, checkpoint, place, score and high-speed counters
 * follow it. Several counters change only once Controller.can_play is set, so tests run a little
 * first and then turn play on.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class Driving_Tests : Game_Test
{
	[Fact]
	public void J17_buttons_drive_the_car_and_the_hud_counts_it_in_play()
	{
		GameObject player = null, buttons = null;
		Engine.Build(() =>
		{
			player = Car(0);
			buttons = Add<Buttons>("Buttons").gameObject;
			Add<Distance_Controller>("Distance", null, typeof(Text));
			Add<HighSpeed_Controller>("HighSpeed", Make("Panel", null), typeof(Text));
		});
		Run(0.1f);
		Controller.can_play = true;
		Rigidbody body = player.GetComponent<Rigidbody>();
		buttons.SendMessage("Accelerate_Start");
		Run(5);
		// Five seconds of accelerating end at exactly 70, and by then the HighSpeed counter stands
		// between 190 and 205.
		Assert.Equal(70f, body.velocity.z);
		Assert.InRange(int.Parse(Shown("HighSpeed")), 190, 205);
		buttons.SendMessage("Accelerate_Stop");
		buttons.SendMessage("Brake_Start");
		Run(2);
		Assert.Equal(0f, body.velocity.z);
		float z = player.transform.position.z;
		Assert.InRange(z, 270, 300);
		// The Distance text is the car's z less 5, with no decimals.
		Assert.Equal((z - 5).ToString("f0"), Shown("Distance"));

		buttons.SendMessage("Button_Turn_Right");
		Run(1);
		Assert.Equal(10f, player.transform.position.x, 2);
		buttons.SendMessage("Button_Not_Turn_Right");
		Run(1);
		buttons.SendMessage("Button_Turn_Left");
		Run(0.5f);
		buttons.SendMessage("Button_Not_Turn_Left");
		Run(0.5f);
		// Steering moves the car sideways at 10 per second: right for 1 s gives x 10, and left for
		// 0.5 s takes it back to 5, while z does not change.
		Assert.Equal(5f, player.transform.position.x, 2);
		Assert.Equal(z, player.transform.position.z);
	}

	[Fact]
	public void J17_meter_camera_lane_blocker_side_and_dust_follow_the_car()
	{
		GameObject player = null, dust = null;
		TextMesh meter = null;
		Engine.Build(() =>
		{
			player = Car(25);
			player.AddComponent<Player_Position>().position_03 = 2;
			meter = Add<TextMesh>("Meter", null, typeof(Velocimeter));
			Add<Follow>("Camera");
			Add<Follow_Target>("Copy").target = player;
			Add<Player_Blocker>("Blocker").player = player;
			Dust d = Add<Dust>("Dust", player);
			d.dust_01 = dust = Make("Dust_01", d.gameObject);
			d.dust_02 = Make("Dust_02", d.gameObject);
		});
		Player_Position.position = 3;
		Run(1);
		// 25 is shown as 90, so the meter gives km/h at 3.6 per unit.
		Assert.Equal("90", meter.text);
		Assert.True(dust.activeSelf);

		player.GetComponent<Rigidbody>().velocity = V(0, 0, 0);
		float x = player.transform.position.x;
		Add<Side_Right>("Side").gameObject.SendMessage("OnTriggerStay", player.GetComponent<Collider>());
		// A right-side contact pushes the car 20 to the left at once; within 2 s it is back at x
		// 2, the value given to position_03 for position 3.
		Assert.Equal(x - 20, player.transform.position.x, 3);
		Run(2);
		Vector3 at = player.transform.position;
		Assert.Equal(2f, at.x, 2);
		Assert.Equal("0", meter.text);
		Assert.False(dust.activeSelf);
		Assert.Equal(at.z - 4, Of("Camera").position.z, 1);
		Assert.True(Vector3.Distance(at, Of("Copy").position) < 0.01f);
		// Camera keeps about 4 behind, Copy sits on the car, and Blocker stays 5 behind; putting
		// Blocker on the car pushes the car 3 forward in one step.
		Assert.Equal(at.z - 5, Of("Blocker").position.z);
		Of("Blocker").position = at;
		Step();
		Assert.Equal(at.z + 3, player.transform.position.z);
	}

	[Fact]
	public void J18_hud_shows_counts_checkpoint_progress_place_target()
	{
		Controller.level = 10;
		Sprite second = new Sprite("2"), goal = new Sprite("goal");
		GameObject player = null;
		Transform bar = null;
		Image place = null, target = null;
		Engine.Build(() =>
		{
			player = Car(0);
			Make("CheckPoint", null).transform.position = V(0, 0, 876);
			Add<Distance_To_CheckPoint>("To", null, typeof(Text));
			bar = Add<RectTransform>("Progress", null, typeof(Progress_Bar_Player));
			place = Add<Image>("Place", null, typeof(Position_Controller));
			place.GetComponent<Position_Controller>().position_02 = second;
			target = Add<Image>("Target", null, typeof(Target));
			target.GetComponent<Target>().image_02 = goal;
			Add<OverTake_Controller>("O", null, typeof(Text));
			Add<Score_Controller>("S", null, typeof(Text));
			Add<Turbo_Score_Controller>("T", null, typeof(Text));
			Add<Bullets_Controller>("B", null, typeof(Text));
		});
		OverTake_Controller.overtake = 300;
		Score_Controller.score = 200;
		Turbo_Score_Controller.turbo_score = 12.6f;
		Run(1.2f);
		player.transform.position = V(0, 0, 100);
		Position_Controller.position = 2;
		Run(0.3f);
		// The bar stays at 0 until play begins, though the car has already moved.
		Assert.Equal(0f, bar.localPosition.x);
		Controller.can_play = true;
		Step();
		Assert.Equal("776m", Shown("To"));
		Assert.Equal(50f, bar.localPosition.x, 3);
		Assert.Equal(second, place.sprite);
		Assert.Equal(goal, target.sprite);
		// 776 is the checkpoint's 876 less the car's 100; turbo 12.6 shows rounded as 13, and
		// Bullets shows 80 without the test setting it.
		Assert.Equal(new[] { "300", "200", "13", "80" }, new[] { Shown("O"), Shown("S"), Shown("T"), Shown("B") });
	}

	[Fact]
	public void J18_highspeed_adds_80_a_s_over_180_kmh_only_in_play()
	{
		GameObject player = null;
		Transform panel = null;
		Engine.Build(() =>
		{
			player = Car(60);
			panel = Make("Panel", null).transform;
			panel.localPosition = V(-900, 0, 0);
			Add<HighSpeed_Controller>("HighSpeed", panel.gameObject, typeof(Text));
			Add<Distance_Controller>("Distance", null, typeof(Text));
		});
		Run(1);
		Assert.Equal("0", Shown("HighSpeed"));
		Assert.Equal("0", Shown("Distance"));
		Assert.Equal(-900f, panel.localPosition.x);
		Controller.can_play = true;
		Run(2);
		// 60 is 216 km/h, over 180, so 2 s in play add 2 × 80 = 160 while the panel slides in from
		// -900 to -503.
		Assert.Equal("160", Shown("HighSpeed"));
		Assert.Equal(-503f, panel.localPosition.x);
		player.GetComponent<Rigidbody>().velocity = V(0, 0, 40);
		Run(1);
		// At 40, which is 144 km/h, nothing is added and the panel slides back to about -900.
		Assert.Equal("160", Shown("HighSpeed"));
		Assert.InRange(panel.localPosition.x, -920, -900);
	}
}
