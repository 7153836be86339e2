/*
 * Checks the boot Controller. It loads the saved music and level into its statics and grants
 * starting money of 20000. Between 3.9 and 4.1 s of run time it loads build index 1, where the
 * controller and audio objects remain and the scene's Menu does not.
 */
using UnityEngine;
using Xunit;

public class Boot_Tests : Game_Test
{
	[Fact]
	public void J1_boot_loads_saves_grants_first_money_once_and_opens_the_main_menu_after_4_s()
	{
		Engine.build_settings.AddRange(new[] { "Boot", "MainMenu" });
		PlayerPrefs.SetInt("music", 1);
		PlayerPrefs.SetInt("level", 3);
		GameObject controller = null, audio = null;
		Engine.Build(() =>
		{
			controller = Make("Controller", null, typeof(AudioSource), typeof(Controller));
			audio = Audio();
			Make("Menu", null);
		});

		Engine.Run(3.9f);
		Assert.Equal(20000, Controller.money);
		Assert.Equal(1, Controller.music);
		Assert.Equal(3, Controller.level);
		Assert.Equal(0, Application.loadedLevel);
		Engine.Run(0.2f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(controller && audio);
		Assert.Null(GameObject.Find("Menu"));

		// A second GetInt rereads the saves, so money and items saved after boot replace the boot
		// values.
		PlayerPrefs.SetInt("money", 500);
		PlayerPrefs.SetInt("item_a", 2);
		PlayerPrefs.SetInt("item_b", 3);
		PlayerPrefs.SetInt("item_c", 4);
		controller.GetComponent<Controller>().GetInt();
		Assert.Equal(500, Controller.money);
		Assert.Equal(new[] { 2, 3, 4 }, new[] { Controller.item_a, Controller.item_b, Controller.item_c });
	}

	[Fact]
	public void J1_an_unsaved_level_becomes_1_and_level_set_above_1_overrides_the_saved_one()
	{
		Controller controller = null;
		Engine.Build(() => controller = Make("Controller", null, typeof(Controller)).GetComponent<Controller>());
		controller.GetInt();
		Assert.Equal(1, Controller.level);
		PlayerPrefs.SetInt("level", 2);
		// Above 1, level_set wins over the saved level.
		controller.level_set = 5;
		controller.GetInt();
		Assert.Equal(5, Controller.level);
	}
}
