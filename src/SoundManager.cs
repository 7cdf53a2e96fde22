/*
 * Plays standard music before the run and Hero music during it; stopSound switches both off for
 * the impact sound unless impact is already playing.
 */
using UnityEngine;

[System.Serializable]
public class SoundManager : MonoBehaviour {


	public AudioSource standart;
	public AudioSource Hero;
	public AudioSource Impact;
	
	// Use this for initialization
	public void Start () {
		changeSound();
	}
	
	public void changesoundhero()
	{
		if(!Hero.isPlaying)
		{
		}
	}
	public void changeSound()
	{
		if(!MyStaticFields.is_start)
		{
			Hero.Stop();
			standart.Play();
		}
		else
		{
			standart.Stop();
			Hero.Play();
		}
	}

	public void stopSound()
	{
		if(!Impact.isPlaying)
		{
			Hero.Stop();
			standart.Stop();
			Impact.Play();
		}
	}
}
