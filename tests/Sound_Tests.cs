/*
 * Checks music, sound effects, track choice, engine pitch, Giro, Spark and siren sound. Components
 * are driven with messages and steps, and the tests read AudioSource state, clip names and saved
 * keys.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Xunit.Assert;

public class Sound_Tests : Scene_Test
{
	/// <summary>
	/// Gives the button sprites named on and off, so the shown state can be read by name.
	/// </summary>
	static Button_Music Music_Button()
	{
		Button_Music b = Add<Button_Music>("Music", typeof(Image));
		b.button_true = new Sprite("on");
		b.button_false = new Sprite("off");
		return b;
	}

	[Fact]
	public void J11_music_follows_the_saved_choice_button_toggles()
	{
		AudioSource music = null;
		Button_Music button = null;
		Engine.Build(() => { music = Add<AudioSource>("Controller"); button = Music_Button(); });
		Step();
		True(music.isPlaying);
		Equal("on", button.GetComponent<Image>().sprite.name);
		// Each press flips the saved music key through 1, 0, 1; saved 1 means the music is stopped
		// with the off sprite, and saved 0 means it plays with the on sprite.
		foreach (int saved in new[] { 1, 0, 1 })
		{
			button.gameObject.SendMessage("Button");
			Equal(saved, Saved("music"));
			Equal(saved == 0, music.isPlaying);
			Equal(saved == 0 ? "on" : "off", button.GetComponent<Image>().sprite.name);
		}
		// A new button built while music is saved as 1 starts on the off sprite and stops the
		// music.
		Engine.Build(() => button = Music_Button());
		Step();
		False(music.isPlaying);
		Equal("off", button.GetComponent<Image>().sprite.name);
	}

	[Fact]
	public void J12_each_effect_plays_its_clip_once()
	{
		AudioSource source = null;
		Engine.Build(() => source = Audio().GetComponent<AudioSource>());
		Audio_Controller a = source.GetComponent<Audio_Controller>();
		a.swipe = new AudioClip("swipe"); a.tune = new AudioClip("tune"); a.paint = new AudioClip("paint"); a.powerup = new AudioClip("powerup");
		Step();
		string[] effects = { "Click", "Swipe", "Money", "Tune", "Paint", "PowerUp", "Cant" };
		// Each Audio_ message must play one shot of the clip named after the effect in lower case,
		// so Audio_PowerUp plays powerup; after seven one shots, isPlaying stays false.
		foreach (string e in effects)
		{
			source.gameObject.SendMessage("Audio_" + e);
			Equal(e.ToLower(), source.last_played.name);
		}
		Equal(effects.Length, source.one_shots);
		False(source.isPlaying);
	}

	[Fact]
	public void J12_Sound_Controller_plays_the_saved_track_or_1()
	{
		// Saved 0 falls back to track 1 and saves 1; saved 1 to 4 plays that track and keeps it.
		for (int saved = 0; saved <= 4; saved++)
		{
			PlayerPrefs.SetInt("sound", saved);
			AudioSource source = null;
			Engine.Build(() =>
			{
				Sound_Controller s = Add<Sound_Controller>("Sound", typeof(AudioSource));
				s.audio_01 = new AudioClip("track1"); s.audio_02 = new AudioClip("track2"); s.audio_03 = new AudioClip("track3"); s.audio_04 = new AudioClip("track4");
				source = s.GetComponent<AudioSource>();
			});
			Step();
			int track = saved == 0 ? 1 : saved;
			True(source.isPlaying);
			Equal("track" + track, source.clip.name);
			Equal(track, Saved("sound"));
		}
	}

	[Fact]
	public void J12_engine_pitch_Giro_at_1_s_and_Spark_one_of_three()
	{
		Rigidbody car = null;
		AudioSource engine = null, giro = null;
		Spark spark = Engine.Prefab("Spark", typeof(AudioSource), typeof(Spark)).GetComponent<Spark>();
		spark.audio_hit_01 = new AudioClip("hit1"); spark.audio_hit_02 = new AudioClip("hit2"); spark.audio_hit_03 = new AudioClip("hit3");
		Engine.Build(() =>
		{
			car = Add<Rigidbody>("Player");
			engine = Add<AudioSource>("Engine", typeof(Car_Sound_Engine));
			giro = Add<AudioSource>("Giro", typeof(Giro));
		});
		float[] kmh = { 60, 6, 200 }, pitch = { 0.5f, 0.1f, 1.4f };
		for (int i = 0; i < 3; i++)
		{
			// Dividing by 3.6 turns km/h into velocity, so 60 km/h is about 16.7; the expected
			// pitches are 0.5 at 60, 0.1 at 6 and 1.4 at 200.
			car.velocity = new Vector3(0, 0, kmh[i] / 3.6f);
			Step();
			Equal(pitch[i], engine.pitch, 3);
		}
		// Giro starts playing between these two samples, close to 1 s after the build.
		Engine.Run(0.9f);
		False(giro.isPlaying);
		Engine.Run(0.2f);
		True(giro.isPlaying);
		string[] hits = new string[20];
		// Twenty Spark copies must each play at once and, between them, use all three hit clips.
		for (int i = 0; i < 20; i++)
		{
			AudioSource a = Object.Instantiate(spark).GetComponent<AudioSource>();
			Step();
			True(a.isPlaying);
			hits[i] = a.clip.name;
		}
		Equal(3, hits.Distinct().Count());
	}

	[Fact]
	public void J13_siren_plays_the_saved_state_and_toggles_it()
	{
		PlayerPrefs.SetInt("siren", 1);
		AudioSource siren = null;
		GameObject buttons = null;
		Engine.Build(() =>
		{
			siren = Add<AudioSource>("Siren", typeof(Button_Siren));
			buttons = Make("Buttons", null, typeof(Buttons));
			Make("Player", null, typeof(Rigidbody));
		});
		Step();
		True(siren.isPlaying);
		// With siren saved as 1 it plays at start. Each Siren message flips playback and the saved
		// key, to 0 and then 1. Each Button_Siren message flips Buttons.siren, to true and then
		// false.
		foreach (int saved in new[] { 0, 1 })
		{
			siren.gameObject.SendMessage("Siren");
			Equal(saved == 1, siren.isPlaying);
			Equal(saved, Saved("siren"));
			buttons.SendMessage("Button_Siren");
			Equal(saved == 0, Buttons.siren);
		}
	}
}
