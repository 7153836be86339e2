// The start: plays the engine's part for the game in src/ (see README). It builds the scenes out of
// the real components, steps frames at 50 a second and takes typed lines: "wait S", "key Escape",
// "Method" or "Object Method" (sent as a UI button sends it), "touch A B" (a contact between two
// objects, since the stand-in has no physics); after each line it prints the UI texts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	const float dt = 0.02f;
	static HashSet<GameObject> prefabs = new HashSet<GameObject>();
	static GameObject main_menu, offer, loading_start, loading_restart, loading_mainmenu, scoretable_next, scoretable_restart;
	static GameObject bullet, vehicle, effect_spark, effect_explosion, effect_fuel, coins_set, effect_turbo;

	public static void Main()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.build_settings.AddRange(new[] { "Boot", "MainMenu", "Levels_A", "Levels_B", "Levels_C", "Levels_D", "Levels_E", "Levels_F" });
		Make_Prefabs();
		Engine.scenes["MainMenu"] = Main_Menu;
		foreach (string level in Engine.build_settings.Skip(2)) Engine.scenes[level] = Level;
		Engine.Build(Boot);
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			Console.WriteLine("<< " + line);
			float seconds;
			KeyCode key;
			if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], out seconds)) Engine.Run(seconds, dt);
			else if (words.Length == 2 && words[0] == "key" && Enum.TryParse(words[1], out key))
			{
				Input.keys_down.Add(key);
				Engine.Step(dt);
			}
			else if (words.Length == 3 && words[0] == "touch") Touch(words[1], words[2]);
			else Send(words);
			Show();
		}
	}

	static GameObject Named(string name) { return GameObject.Find(name) ?? GameObject.Find(name + "(Clone)"); }

	static void Send(string[] words)
	{
		string method = words[words.Length - 1];
		GameObject target = words.Length > 1 ? Named(words[0]) : Receiver(method);
		if (target == null) Console.WriteLine("nothing here takes " + string.Join(" ", words));
		else target.SendMessage(method, SendMessageOptions.DontRequireReceiver);
		Engine.Step(dt);
	}

	// The host's contact: OnTriggerEnter, then OnTriggerStay, to each of the two with the other's Collider.
	static void Touch(string a_name, string b_name)
	{
		GameObject a = Named(a_name), b = Named(b_name);
		if (a == null || b == null) Console.WriteLine("nothing here is named " + (a == null ? a_name : b_name));
		else
		{
			Collider a_collider = a.GetComponent<Collider>() ?? a.AddComponent<Collider>();
			Collider b_collider = b.GetComponent<Collider>() ?? b.AddComponent<Collider>();
			foreach (string message in new[] { "OnTriggerEnter", "OnTriggerStay" })
			{
				a.SendMessage(message, b_collider, SendMessageOptions.DontRequireReceiver);
				b.SendMessage(message, a_collider, SendMessageOptions.DontRequireReceiver);
			}
		}
		Engine.Step(dt);
	}

	// A bare method goes to the most recently made active object of the scene that has a behaviour
	// with it: the screen on top, as its button would be wired.
	static GameObject Receiver(string method)
	{
		BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		MethodInfo get_component = typeof(GameObject).GetMethod("GetComponent");
		Type[] types = typeof(Controller).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour)) && t.GetMethods(flags).Any(m => m.Name == method)).ToArray();
		for (int i = Engine.objects.Count - 1; i >= 0; i--)
		{
			GameObject g = Engine.objects[i];
			if (In_Scene(g) && types.Any(t => get_component.MakeGenericMethod(t).Invoke(g, null) != null)) return g;
		}
		return null;
	}

	static bool In_Scene(GameObject g) { return g && g.activeInHierarchy && !prefabs.Contains(g.transform.root.gameObject); }

	static void Show()
	{
		List<string> shown = new List<string> { "t " + Time.time.ToString("f2") };
		foreach (GameObject g in Engine.objects.Where(In_Scene))
		{
			Text text = g.GetComponent<Text>();
			TextMesh mesh = g.GetComponent<TextMesh>();
			string s = text != null ? text.text : mesh != null ? mesh.text : null;
			if (!string.IsNullOrEmpty(s)) shown.Add(g.name + " " + s);
		}
		GameObject fuel = GameObject.Find("Fuel_Bar");
		if (fuel != null) shown.Add("Fuel_Bar " + fuel.transform.localScale.y.ToString("f3"));
		Console.WriteLine("   " + string.Join(" | ", shown));
	}

	static GameObject Make(string name, GameObject parent, params Type[] types)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		foreach (Type t in types) g.AddComponent(t);
		return g;
	}

	static GameObject Hidden(string name, GameObject parent)
	{
		GameObject g = Make(name, parent);
		g.SetActive(false);
		return g;
	}

	static GameObject Prefab(string name, params Type[] types)
	{
		GameObject g = Engine.Prefab(name, types);
		prefabs.Add(g);
		return g;
	}

	static GameObject Loading_Prefab(bool start, bool restart, bool mainmenu)
	{
		GameObject g = Prefab("Loading", typeof(Loading));
		Loading l = g.GetComponent<Loading>();
		l.start = start; l.restart = restart; l.mainmenu = mainmenu;
		return g;
	}

	static GameObject Score_Table(string name, GameObject next, bool win)
	{
		GameObject g = Prefab(name, typeof(Canvas_ScoreTable));
		g.GetComponent<Canvas_ScoreTable>().next = next;
		g.GetComponent<Canvas_ScoreTable>().loading_mainmenu = loading_mainmenu;
		Make("Bonus", g, typeof(Text), typeof(Bonus_Controller)).GetComponent<Bonus_Controller>().win = win;
		Make("Total", g, typeof(Text), typeof(Total));
		return g;
	}

	static void Make_Prefabs()
	{
		main_menu = Prefab("Canvas_Main_Menu", typeof(Canvas_Main_Menu));
		GameObject shop = Prefab("Shop", typeof(Shop)), item_b = Prefab("Canvas_item_b", typeof(Canvas_item_b));
		GameObject item_c = Prefab("Canvas_item_c", typeof(Canvas_item_c)), mission = Prefab("Canvas_Mission", typeof(Canvas_Mission));
		GameObject settings = Prefab("Canvas_Settings");
		offer = Prefab("Canvas_SpecialOffer", typeof(Canvas_SpecialOffer));
		loading_start = Loading_Prefab(true, false, false);
		loading_restart = Loading_Prefab(false, true, false);
		loading_mainmenu = Loading_Prefab(false, false, true);

		Canvas_Main_Menu menu = main_menu.GetComponent<Canvas_Main_Menu>();
		menu.next = shop; menu.back = Prefab("Canvas_Rate", typeof(Canvas_Rate)); menu.menu_settings = settings;
		menu.take = Prefab("Canvas_Take"); menu.share = Prefab("Canvas_Share");
		Button_Music music = Make("Button_Music", settings, typeof(Image), typeof(Button_Music)).GetComponent<Button_Music>();
		music.button_true = new Sprite("music_on"); music.button_false = new Sprite("music_off");

		Shop s = shop.GetComponent<Shop>();
		s.next = mission; s.back = main_menu; s.upgrade = item_c; s.weapons = item_b;
		s.button_next = Make("Button_Next", shop); s.button_buy = Make("Button_Buy", shop);
		s.price = Make("Price", s.button_buy, typeof(Text));
		s.button_left = Make("Button_Left", shop); s.button_right = Make("Button_Right", shop);
		item_a_Update cars = Make("item_a_Update", shop, typeof(item_a_Update)).GetComponent<item_a_Update>();
		cars.player_01 = Prefab("Car_01"); cars.player_02 = Prefab("Car_02"); cars.player_03 = Prefab("Car_03");
		cars.player_04 = Prefab("Car_04"); cars.player_05 = Prefab("Car_05");
		Statistic statistic = Make("Statistic", shop, typeof(Statistic)).GetComponent<Statistic>();
		statistic.speed = Make("Speed_Bar", statistic.gameObject); statistic.power = Make("Power_Bar", statistic.gameObject);

		item_b.GetComponent<Canvas_item_b>().back = shop;
		item_c.GetComponent<Canvas_item_c>().back = shop;
		for (int i = 1; i <= 5; i++)
		{
			Make("locker_0" + i, item_b, typeof(Locker_item_b));
			Make("locker_0" + i, item_c, typeof(Locker_item_c));
		}
		Item_b_Update weapons = Make("Item_b_Update", item_b, typeof(Item_b_Update)).GetComponent<Item_b_Update>();
		GameObject w = weapons.gameObject;
		weapons.weapon_01 = Make("Weapon_01", w); weapons.weapon_02 = Make("Weapon_02", w); weapons.weapon_03 = Make("Weapon_03", w);
		weapons.weapon_04 = Make("Weapon_04", w); weapons.weapon_05 = Make("Weapon_05", w);

		Canvas_Mission m = mission.GetComponent<Canvas_Mission>();
		m.next = loading_start; m.back = shop; m.text_01 = Make("Mission", mission, typeof(Text));

		scoretable_next = Score_Table("ScoreTable_Next", loading_start, true);
		scoretable_restart = Score_Table("ScoreTable_Restart", loading_restart, false);
		effect_spark = Prefab("Effect_Spark");
		effect_explosion = Prefab("Effect_Explosion");
		bullet = Prefab("bullet", typeof(Bullet));
		bullet.tag = "bullet";
		bullet.GetComponent<Bullet>().trail = Make("Trail", bullet, typeof(Renderer));
		bullet.GetComponent<Bullet>().trail.GetComponent<Renderer>().enabled = false;
		vehicle = Prefab("Vehicle", typeof(Vehicle_Parent));
		Vehicle_Child v = Make("Vehicle_Child", vehicle, typeof(Collider), typeof(Vehicle_Child)).GetComponent<Vehicle_Child>();
		v.tag = "vehicle"; v.position_03 = -1.5f; v.position_04 = 1.5f; v.effect_spark = effect_spark; v.effect_explosion = effect_explosion;
		Make("Vehicle_Surpass_Detector", vehicle, typeof(Collider), typeof(Vehicle_Surpass_Detector)).GetComponent<Vehicle_Surpass_Detector>().effect = Prefab("Effect_Overtake");
		effect_fuel = Prefab("Effect_Fuel");
		coins_set = Prefab("Coins");
		GameObject effect_score = Prefab("Effect_Score");
		for (int i = 0; i < 3; i++)
		{
			GameObject coin = Make("Coin", coins_set, typeof(Collider), typeof(Coins_Trigger));
			coin.GetComponent<Coins_Trigger>().effect_score = effect_score;
			coin.transform.localPosition = new Vector3(0, 0, 5 * i);
		}
		effect_turbo = Prefab("Effect_Turbo", typeof(Effect_Turbo));
		effect_turbo.GetComponent<Effect_Turbo>().turbo_add = Prefab("Turbo_Add");
	}

	static void Boot()
	{
		Make("Controller", null, typeof(AudioSource), typeof(Controller)).GetComponent<AudioSource>().clip = new AudioClip("music");
		Audio_Controller a = Make("Audio_Controller", null, typeof(AudioSource), typeof(Audio_Controller)).GetComponent<Audio_Controller>();
		a.click = new AudioClip("click"); a.swipe = new AudioClip("swipe"); a.money = new AudioClip("money"); a.tune = new AudioClip("tune");
		a.paint = new AudioClip("paint"); a.powerup = new AudioClip("powerup"); a.cant = new AudioClip("cant");
		Make("HeyZap", null, typeof(HeyZap));
		Make("GPGS", null, typeof(GPGS));
	}

	static void Main_Menu()
	{
		UnityEngine.Object.Instantiate(main_menu).name = "Canvas_Main_Menu";
		Make("Money", null, typeof(Text), typeof(Money));
		Make("GamePlay_Controller", null, typeof(GamePlay_Controller)).GetComponent<GamePlay_Controller>().mainmenu = true;
		Make("Canvas_SpecialOffer_Check", null, typeof(Canvas_SpecialOffer_Check)).GetComponent<Canvas_SpecialOffer_Check>().special_offer_obj = offer;
	}

	static void Level()
	{
		Make("GamePlay_Controller", null, typeof(GamePlay_Controller));
		GameObject car = Make("Player", null, typeof(Rigidbody), typeof(Collider), typeof(AudioSource), typeof(Player), typeof(Player_Collision));
		car.tag = "Player";
		Make("Player_Collider", car, typeof(Collider)).tag = "player_collider";
		car.GetComponent<Player>().effect_spark = effect_spark;
		car.GetComponent<Player>().effect_explosion = effect_explosion;
		Weapon weapon = Make("Weapon", car, typeof(Weapon)).GetComponent<Weapon>();
		weapon.bullet = bullet; weapon.sound = Make("Weapon_Sound", weapon.gameObject, typeof(AudioSource)); weapon.flare = Hidden("Flare", weapon.gameObject);
		car.transform.position = new Vector3(0, 0, 5);
		GameObject buttons = Make("Canvas_Buttons", null, typeof(Buttons));
		Player_Collision collision = car.GetComponent<Player_Collision>();
		collision.scoretable_restart = scoretable_restart; collision.canvas_buttons = buttons;
		collision.handle = Make("Handle", null); collision.cracked_screen = Hidden("Cracked_Screen", null);

		GameObject hud = Make("Canvas_HUD", null);
		Make("Distance", hud, typeof(Text), typeof(Distance_Controller)).GetComponent<Distance_Controller>().player = car;
		Make("HighSpeed", Make("HighSpeed_Panel", hud), typeof(Text), typeof(HighSpeed_Controller)).GetComponent<HighSpeed_Controller>().player = car;
		Make("OverTake", hud, typeof(Text), typeof(OverTake_Controller));
		Make("Score", hud, typeof(Text), typeof(Score_Controller));
		Make("Bullets", hud, typeof(Text), typeof(Bullets_Controller));
		Make("Velocimeter", hud, typeof(TextMesh), typeof(Velocimeter));
		Make("Distance_To_CheckPoint", hud, typeof(Text), typeof(Distance_To_CheckPoint));
		Make("Challengers", hud, typeof(Text), typeof(Challengers_Controller)).GetComponent<Challengers_Controller>().scoretable_next = scoretable_next;
		Make("Fuel_Bar", hud, typeof(RectTransform), typeof(Fuel_Controller)).GetComponent<Fuel_Controller>().scoretable_restart = scoretable_restart;

		Vehicle_Creator creator = Make("Vehicle_Creator", null, typeof(Vehicle_Creator)).GetComponent<Vehicle_Creator>();
		creator.player = car; creator.@object = new[] { vehicle };
		creator.transform.position = new Vector3(0, 0, 160);

		Challenger_Parent challenger = Make("Challenger", null, typeof(Challenger_Parent)).GetComponent<Challenger_Parent>();
		challenger.player = car; challenger.scoretable = scoretable_next;
		Challenger_Child c = Make("Challenger_Child", challenger.gameObject, typeof(Collider), typeof(Challenger_Child)).GetComponent<Challenger_Child>();
		GameObject cg = c.gameObject;
		c.position_03 = -1.5f; c.position_04 = 1.5f; c.effect_spark = effect_spark; c.effect_explosion = effect_explosion; c.scoretable_next = scoretable_next;
		c.challenger_01 = Hidden("Avatar_01", cg); c.challenger_02 = Hidden("Avatar_02", cg); c.challenger_03 = Hidden("Avatar_03", cg); c.challenger_04 = Hidden("Avatar_04", cg);
		c.challenger_05 = Hidden("Avatar_05", cg); c.challenger_06 = Hidden("Avatar_06", cg); c.challenger_07 = Hidden("Avatar_07", cg); c.challenger_08 = Hidden("Avatar_08", cg);
		challenger.transform.position = new Vector3(0, 0, 30);

		GameObject fuel = Make("Fuel", null, typeof(Collider), typeof(Fuel_Trigger));
		fuel.GetComponent<Fuel_Trigger>().effect_fuel = effect_fuel;
		fuel.transform.position = new Vector3(0, 0, 60);
		GameObject coins = Make("Coins_Creator", null, typeof(Coins_Creator));
		coins.GetComponent<Coins_Creator>().coins_set = coins_set;
		coins.transform.position = new Vector3(0, 0, 120);
		GameObject turbo = Make("Turbo", null, typeof(Collider), typeof(Turbo_Trigger));
		turbo.GetComponent<Turbo_Trigger>().effect_turbo = effect_turbo;
		turbo.transform.position = new Vector3(0, 0, 180);

		GameObject checkpoint = Make("CheckPoint", null);
		CheckPoint_Final final = Make("CheckPoint_Final", checkpoint, typeof(Collider), typeof(CheckPoint_Final)).GetComponent<CheckPoint_Final>();
		final.scoretable_next = scoretable_next; final.scoretable_restart = scoretable_restart; final.obj = Make("Finish_Line", checkpoint);
		checkpoint.transform.position = new Vector3(0, 0, 4000);
	}
}
