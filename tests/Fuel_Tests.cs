/*
 * Checks that a fuel pickup touched by the Player-tagged collider is gone within 0.46 s. It raises
 * the fuel bar's height scale from 0.5 to 0.9 between 0.46 and 0.52 s after the touch.
 */
using UnityEngine;
using Xunit;

public class Fuel_Tests : Game_Test
{
	[Fact]
	public void J19_a_fuel_pickup_adds_04_after_half_a_second_capped_at_1()
	{
		GameObject bar = null, pickup = null, player = null;
		Engine.Build(() =>
		{
			player = Make("Player", null, typeof(Collider));
			player.tag = "Player";
			bar = Make("Fuel_Bar", null, typeof(Fuel_Controller));
			bar.AddComponent<RectTransform>();
			bar.transform.localScale = new Vector3(1, 0.5f, 1);
			pickup = Make("Fuel", null, typeof(Fuel_Trigger));
			pickup.transform.position = new Vector3(0, 0, 100);
			pickup.GetComponent<Fuel_Trigger>().effect_fuel = Engine.Prefab("effect_fuel");
		});
		Engine.Step(0.02f);

		pickup.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		Engine.Run(0.46f);
		Assert.False(pickup);
		Assert.Equal(0.5f, bar.transform.localScale.y, 3);
		Engine.Run(0.06f);
		Assert.Equal(0.9f, bar.transform.localScale.y, 3);

		// A further Fuel_Add from 0.9 stops at 1 rather than 1.3.
		bar.SendMessage("Fuel_Add");
		Engine.Run(0.6f);
		Assert.Equal(1f, bar.transform.localScale.y, 3);
	}
}
