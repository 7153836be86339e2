/*
 * Plays one of three hit clips, chosen at random when the spark starts.
 */
using UnityEngine;

[System.Serializable]
public class Spark : MonoBehaviour
{
	public int hit;
	public AudioClip audio_hit_01;
	public AudioClip audio_hit_02;
	public AudioClip audio_hit_03;
	
	public Spark()
	{
		this.hit = 1;
	}
	
	public virtual void Start()
	{
		// The integer Random.Range excludes its upper bound, so hit is 1, 2 or 3 and one clip is
		// always set.
		hit = Random.Range(1, 4);
		if(hit==1) GetComponent<AudioSource>().clip = audio_hit_01;
		if(hit==2) GetComponent<AudioSource>().clip = audio_hit_02;
		if(hit==3) GetComponent<AudioSource>().clip = audio_hit_03;
        GetComponent<AudioSource>().Play();
	}
	
	public virtual void Main()
	{
	}
}
