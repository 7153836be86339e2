/*
 * Restarts this object's AudioSource with one of four clips, chosen by the static sound index, and
 * saves that index in PlayerPrefs under "sound". Start loads the saved index and treats 0, the
 * value returned when nothing is saved, as 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Sound_Controller : MonoBehaviour
{
	public AudioClip audio_01;
	public AudioClip audio_02;
	public AudioClip audio_03;
	public AudioClip audio_04;
	[NonSerialized]
	public static int sound = 1;
	public virtual void Start()
	{
		sound = PlayerPrefs.GetInt("sound");
		if(sound == 0)
		{
			sound = 1;
		}
		Sound_Update();
	}
	public virtual void Sound_Update()
	{
		GetComponent<AudioSource>().Stop();
		// An index outside 1 to 4 keeps the previous clip, which is replayed from the start.
		if(sound == 1)
		{
			GetComponent<AudioSource>().clip = audio_01;
		}
		if(sound == 2)
		{
			GetComponent<AudioSource>().clip = audio_02;
		}
		if(sound == 3)
		{
			GetComponent<AudioSource>().clip = audio_03;
		}
		if(sound == 4)
		{
			GetComponent<AudioSource>().clip = audio_04;
		}
		GetComponent<AudioSource>().Play();
		PlayerPrefs.SetInt("sound", sound);
	}
}
