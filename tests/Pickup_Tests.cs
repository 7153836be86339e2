/*
 * Checks the fuel bar and the coin and turbo pickups. Play is switched on through
 * Controller.can_play, and collisions are faked with Hit from the Play helpers.
 */
using UnityEngine;
using Xunit;
using static Play;

public class Pickup_Tests : Game_Test
{
	[Fact]
	public void J19_fuel_drains_in_play_and_empty_ends_play_once()
	{
		Transform bar = null;
		Engine.Build(() =>
		{
			bar = Add<RectTransform>("Fuel_Bar", null, typeof(Fuel_Controller));
			bar.GetComponent<Fuel_Controller>().scoretable_restart = Engine.Prefab("Table");
		});
		// Outside play the bar stays full; in play, 10 s drain it from 1 to 0.7, which is 0.03 per
		// second.
		Run(1);
		Assert.Equal(1f, bar.localScale.y);
		Controller.can_play = true;
		Run(10);
		Assert.Equal(0.7f, bar.localScale.y, 3);

		// From a height of 0.01, one second empties the bar, and that ends play; setting can_play
		// again and running on must not make a second Table.
		bar.localScale = V(1, 0.01f, 1);
		Run(1);
		Assert.Equal(0f, bar.localScale.y);
		Assert.False(Controller.can_play);
		Controller.can_play = true;
		Run(1);
		Assert.Equal(1, Made("Table"));
	}

	[Fact]
	public void J20_a_placed_coin_scores_100_in_play_turbo_adds_in_06_s()
	{
		GameObject set = Engine.Prefab("Coins"), effect = Engine.Prefab("Effect_Turbo", typeof(Effect_Turbo));
		Add<Coins_Trigger>("Coin", set).effect_score = Engine.Prefab("Effect_Score");
		effect.GetComponent<Effect_Turbo>().turbo_add = Engine.Prefab("Turbo_Add");
		Turbo_Trigger turbo = null;
		Engine.Build(() =>
		{
			Coins_Creator creator = Add<Coins_Creator>("Coins_Creator");
			creator.coins_set = set;
			creator.transform.position = V(3, 0, 300);
			turbo = Add<Turbo_Trigger>("Turbo");
			turbo.effect_turbo = effect;
		});
		Step();
		Assert.Equal(V(3, 0, 300), Of("Coins(Clone)").position);
		GameObject coin = GameObject.Find("Coin");
		// The coin ignores Player outside play and player_collider in play, and the turbo ignores
		// Player, so nothing scores in this first round.
		Hit(coin, "Player");
		Controller.can_play = true;
		Hit(coin, "player_collider");
		Hit(turbo, "Player");
		Step();
		Assert.True(coin && turbo);
		Assert.Equal(0, Score_Controller.score + Made("Effect_Score") + Made("Effect_Turbo"));

		// Now the coin takes Player and the turbo takes player_collider: the score is 100, both
		// pickups are removed, one score effect appears, and Turbo_Add appears between 0.5 and 0.7
		// s later.
		Hit(coin, "Player");
		Hit(turbo, "player_collider");
		Step();
		Assert.Equal(100, Score_Controller.score);
		Assert.False(coin || turbo);
		Assert.Equal(1, Made("Effect_Score"));
		Run(0.5f);
		Assert.Equal(0, Made("Turbo_Add"));
		Run(0.2f);
		Assert.Equal(1, Made("Turbo_Add"));
		Assert.Equal(0, Made("Effect_Turbo"));
	}
}
