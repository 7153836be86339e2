/*
 * Checks the garage screens. Garage() builds a Shop prefab with its buttons, stat bars, mission,
 * weapon and upgrade screens and five tagged car models, and Open() makes a shop from it. The
 * tests press buttons to browse cars and buy them, or to choose weapons and upgrades from lockers.
 * Results are read from the saves through Saved, and from the store requests in Engine.asked.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Xunit.Assert;

public class Garage_Tests : Scene_Test
{
	/// <summary>
	/// This is the Shop prefab that Garage() builds and Open() instantiates.
	/// </summary>
	GameObject shop_prefab;

	// The shown car (models tagged car_N) and the Shop screen's prefab.
	void Garage()
	{
		Shop s = (shop_prefab = Engine.Prefab("Shop", typeof(Shop), typeof(Statistic))).GetComponent<Shop>();
		s.button_next = Make("next", shop_prefab);
		s.button_buy = Make("buy", shop_prefab);
		s.button_left = Make("left", shop_prefab);
		s.button_right = Make("right", shop_prefab);
		s.price = Make("price", shop_prefab, typeof(Text));
		Statistic bars = s.GetComponent<Statistic>();
		bars.speed = Make("speed", shop_prefab);
		bars.power = Make("power", shop_prefab);
		Canvas_Mission mission = (s.next = Engine.Prefab("Mission", typeof(Canvas_Mission))).GetComponent<Canvas_Mission>();
		mission.back = shop_prefab;
		mission.text_01 = Make("text", s.next, typeof(Text));
		s.back = Engine.Prefab("Main_Menu");
		(s.weapons = Engine.Prefab("Weapons", typeof(Canvas_item_b))).GetComponent<Canvas_item_b>().back = shop_prefab;
		(s.upgrade = Engine.Prefab("Upgrades", typeof(Canvas_item_c))).GetComponent<Canvas_item_c>().back = shop_prefab;
		// Index 0 stays null so that cars[n] carries tag car_n for n from 1 to 5.
		GameObject[] cars = new GameObject[6];
		for (int n = 1; n <= 5; n++) (cars[n] = Engine.Prefab("car")).tag = "car_" + n;
		item_a_Update u = Make("item_a_Update", shop_prefab, typeof(item_a_Update)).GetComponent<item_a_Update>();
		u.player_01 = cars[1]; u.player_02 = cars[2]; u.player_03 = cars[3]; u.player_04 = cars[4]; u.player_05 = cars[5];
		Engine.Build(() => Services());
	}

	Shop Open() { Shop s = Object.Instantiate(shop_prefab).GetComponent<Shop>(); Step(); return s; }

	/// <summary>
	/// Requires exactly one Player and returns its tag, which names the car model on show.
	/// </summary>
	static string Shown() { Equal(1, Count("Player")); return Find("Player").tag; }

	[Fact]
	public void J7_garage_shows_chosen_car_Right_next_and_Buy_saves_it()
	{
		Garage();
		Controller.item_a = 2;
		Shop s = Open();
		Equal("car_2", Shown());
		s.Right();
		Step();
		Equal("car_3", Shown());
		Equal("75000", s.price.GetComponent<Text>().text);
		True(s.button_buy.activeSelf);
		False(s.button_next.activeSelf);
		Equal(0.56f, s.GetComponent<Statistic>().speed.transform.localScale.x);
		Equal(0.55f, s.GetComponent<Statistic>().power.transform.localScale.x);
		Controller.money = 80000;
		s.Buy();
		Step();
		// 80000 less the 75000 of car 3 leaves 5000; the bought car is saved as item_a_03 = 1, and
		// Next replaces Buy.
		Equal(5000, Saved("money"));
		Equal(1, Saved("item_a_03"));
		False(s.button_buy.activeSelf);
		True(s.button_next.activeSelf);
		Equal("money", sound.last_played.name);
	}

	[Fact]
	public void J7_garage_reentered_from_the_mission_shows_one_car()
	{
		Garage();
		Controller.item_a = 2;
		// Going to the Mission screen and back must not leave a second car on show.
		Swap(Open().gameObject, "Next", "Mission");
		Swap(Find("Mission(Clone)"), "Back", "Shop");
		Equal("car_2", Shown());
		Find("Shop(Clone)").SendMessage("Right");
		Step();
		Equal("car_3", Shown());
	}

	[Fact]
	public void J7_Buy_takes_each_price_or_asks_the_store_for_car0N()
	{
		Garage();
		Shop s = Open();
		// Slots 0 and 1 are not read; car n costs prices[n], so for car 5 the test offers 119999
		// and then 120000.
		int[] prices = { 0, 0, 60000, 75000, 90000, 120000 };
		for (int n = 2; n <= 5; n++)
		{
			Controller.item_a = n;
			Controller.money = prices[n] - 1;
			s.Buy();
			// One short, Buy leaves money and flag as saved and instead records a store request
			// named for the car.
			Equal("GoogleIAB Purchase car0" + n + ": unpaid", Engine.asked.Last());
			Equal(prices[n] - 1, Saved("money"));
			Equal(0, Saved("item_a_0" + n));
			Controller.money = prices[n];
			s.Buy();
			Equal(0, Saved("money"));
			Equal(1, Saved("item_a_0" + n));
		}
	}

	[Fact]
	public void J7_Left_Right_stop_at_the_ends_and_hide_the_arrow()
	{
		Garage();
		Shop s = Open();
		// Left then four Rights end on car 4, with the last Right refused; before each press the
		// left arrow shows only above car 1 and the right only below car 4.
		foreach (string button in new[] { "Left", "Right", "Right", "Right", "Right" })
		{
			Equal(Controller.item_a > 1, s.button_left.activeSelf);
			Equal(Controller.item_a < 4, s.button_right.activeSelf);
			s.gameObject.SendMessage(button);
			Step();
		}
		Equal(4, Controller.item_a);
		Equal("car_4", Shown());
		False(s.button_right.activeSelf);
		Swap(s.gameObject, "Back", "Main_Menu");
	}

	[Fact]
	public void J7_car_weapon_and_upgrade_chosen_come_back_at_launch()
	{
		Garage();
		Open();
		Swap(Find("Shop(Clone)"), "Weapons", "Weapons");
		Find("Weapons(Clone)").SendMessage("Button_03");
		Swap(Find("Weapons(Clone)"), "Close", "Shop");
		Swap(Find("Shop(Clone)"), "UpGrade", "Upgrades");
		Find("Upgrades(Clone)").SendMessage("Button_04");
		Swap(Find("Upgrades(Clone)"), "Close", "Shop");
		Find("Shop(Clone)").SendMessage("Right");
		Swap(Find("Shop(Clone)"), "Next", "Mission");
		// The statics are overwritten so that only the saves can give 2, 3 and 4 back through
		// GetInt.
		Controller.item_a = Controller.item_b = Controller.item_c = 1;
		Controller controller = null;
		Engine.Build(() => controller = Add<Controller>("Controller"));
		controller.GetInt();
		Equal(new[] { 2, 3, 4 }, new[] { Controller.item_a, Controller.item_b, Controller.item_c });
	}

	[Fact]
	public void J8_weapon_bought_and_each_button_shows_its_model()
	{
		Application.loadedLevel = 1;
		GameObject[] models = new GameObject[5];
		Engine.Build(() =>
		{
			Services();
			Item_b_Update u = Add<Item_b_Update>("Weapon_Models");
			for (int i = 0; i < 5; i++) models[i] = Make("w", u.gameObject);
			u.weapon_01 = models[0]; u.weapon_02 = models[1]; u.weapon_03 = models[2]; u.weapon_04 = models[3]; u.weapon_05 = models[4];
		});
		GameObject screen = Lockers(typeof(Locker_item_b), typeof(Canvas_item_b));
		Controller.money = 50000;
		Find("locker_03").SendMessage("Unlock");
		// Locker 3 costs 40000, as in Each_Locker_Price's table, leaving 10000.
		Equal(10000, Saved("money"));
		for (int n = 1; n <= 5; n++)
		{
			screen.SendMessage("Button_0" + n);
			Engine.Run(0.12f);
			Equal(n, Saved("item_b"));
			// 0.12 s after button n, item_b n is saved and only model n is active.
			Equal(Enumerable.Range(1, 5).Select(i => i == n), models.Select(m => m.activeSelf));
		}
	}

	/// <summary>
	/// For lockers 1 to 5: one short, the locker stays, money is unchanged and short_ checks the
	/// refusal; at the exact price the locker is destroyed, money is saved as 0 and its flag as 1.
	/// </summary>
	void Each_Locker_Price(System.Type locker_type, string flag, System.Action short_)
	{
		Engine.Build(() => Services());
		Lockers(locker_type);
		int[] prices = { 0, 20000, 30000, 40000, 50000, 80000 };
		for (int n = 1; n <= 5; n++)
		{
			GameObject locker = Find("locker_0" + n);
			Controller.money = prices[n] - 1;
			locker.SendMessage("Unlock");
			Step();
			True(locker);
			Equal(prices[n] - 1, Controller.money);
			short_();
			Controller.money = prices[n];
			locker.SendMessage("Unlock");
			Step();
			False(locker);
			Equal(0, Saved("money"));
			Equal(1, Saved(flag + n));
		}
	}

	[Fact]
	public void J8_each_locker_takes_its_price_or_asks_for_weapons()
	{
		Each_Locker_Price(typeof(Locker_item_b), "locker_item_b_0", () => Equal("GoogleIAB Purchase weapons: unpaid", Engine.asked.Last()));
	}

	[Fact]
	public void J9_each_locker_takes_its_price_or_plays_cant()
	{
		Each_Locker_Price(typeof(Locker_item_c), "locker_item_c_0", () => Equal("cant", sound.last_played.name));
		// Upgrade lockers never ask the store.
		Empty(Engine.asked);
	}

	[Fact]
	public void J9_upgrade_bought_and_chosen_is_saved_locker_stays_open()
	{
		Engine.Build(() => Services());
		Controller.money = 35000;
		GameObject screen = Lockers(typeof(Locker_item_c), typeof(Canvas_item_c));
		Find("locker_02").SendMessage("Unlock");
		// Locker 2 costs 30000, leaving 5000 of 35000.
		Equal(5000, Saved("money"));
		for (int n = 1; n <= 5; n++)
		{
			screen.SendMessage("Button_0" + n);
			Equal(n, Saved("item_c"));
		}
		Object.Destroy(screen);
		Step();
		Lockers(typeof(Locker_item_c));
		// Lockers made again leave out the bought locker_02 and keep locker_03.
		False(Find("locker_02"));
		True(Find("locker_03"));
	}

	[Fact]
	public void J9_Texture_Update_gives_one_of_five_textures()
	{
		Texture_Update t = Engine.Prefab("Car", typeof(Renderer), typeof(Texture_Update)).GetComponent<Texture_Update>();
		t.item_c_01 = new Texture("t1"); t.item_c_02 = new Texture("t2"); t.item_c_03 = new Texture("t3"); t.item_c_04 = new Texture("t4"); t.item_c_05 = new Texture("t5");
		string[] shown = new string[40];
		for (int i = 0; i < 40; i++)
		{
			Renderer car = Object.Instantiate(t).GetComponent<Renderer>();
			Step();
			shown[i] = car.material.mainTexture.name;
		}
		// The random source is reseeded with 1 for each test, so the 40 picks are the same on
		// every run and must cover all five textures.
		Equal(5, shown.Distinct().Count());
	}

	[Fact]
	public void J10_item_car_saves_cars_2_to_5_garage_offers_Next()
	{
		Garage();
		Controller.item_a = 4;
		Engine.Build(() => { for (int n = 2; n <= 5; n++) Add<item_car>("item_car").car = n; });
		Shop s = Open();
		// Each item_car with car n saves item_a_0n = 1; with car 4 owned that way, the shop offers
		// Next, not Buy.
		Equal(new[] { 1, 1, 1, 1 }, Enumerable.Range(2, 4).Select(n => Saved("item_a_0" + n)));
		True(s.button_next.activeSelf);
		False(s.button_buy.activeSelf);
	}

	[Fact]
	public void J10_item_weapons_opens_lockers_2_to_5_at_their_poll()
	{
		Lockers(typeof(Locker_item_b));
		Engine.Build(() => Make("item_weapons", null, typeof(item_weapons)));
		Engine.Run(0.25f);
		// Within 0.25 s lockers 2 to 5 are gone and locker 1 remains.
		Equal(new[] { true, false, false, false, false }, Enumerable.Range(1, 5).Select(n => (bool)Find("locker_0" + n)));
	}
}
