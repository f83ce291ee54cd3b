using UnityEngine;

[RequireComponent(typeof(AudioSource))]

public class AudioManager : MonoBehaviour
{

	/// <summary>
	/// The first instance becomes the shared one and later copies leave it in place. Every static
	/// method needs this to have run first.
	/// </summary>
	void Awake ()
	{
		if(instance == null)
		{
			instance = this;
		}

		instance.GetComponent<AudioSource>().playOnAwake = false;
	}

	private static AudioManager instance;

	// Sounds
	public AudioClip	pointCollectSound;
	public AudioClip	winSound;
	public AudioClip	loseSound;

	public static void PlayBGSound()
	{
		PlayMusic ();
	}	

	// Public way to set an audioclip before it plays.
	public static void SetClip(AudioClip clip)
	{
		instance.GetComponent<AudioSource>().clip = clip;
	}
	
	public static void PlaySingleSound (AudioClip sound)
	{
		// PlayOneShot layers the clip over whatever is playing without replacing the looping music
		// clip.
		instance.GetComponent<AudioSource>().PlayOneShot(sound);
	}

	// Plays the current clip in a loop.
	public static void PlayMusic ()
	{
		// Set looping to true so the clip will continue to loop when it reaches the end.
		instance.GetComponent<AudioSource>().loop = true;

		// Actually play the music.
		instance.GetComponent<AudioSource>().Play();

	}	
	
	public static void StopMusic ()
	{
		instance.GetComponent<AudioSource>().Stop();
	}	
	

	public static void PauseMusic ()
	{
		instance.GetComponent<AudioSource>().Pause();
	}
	
	public static void SetVolume (float volume)
	{
		// Out-of-range input is clamped, e.g. 1.5 becomes 1 and -0.2 becomes 0.
		volume = Mathf.Clamp01(volume);
		
		instance.GetComponent<AudioSource>().volume = volume;
	}


	public static void PlayPointCollectSound ()
	{
		instance.GetComponent<AudioSource>().PlayOneShot(instance.pointCollectSound);	
	}

	public static void PlayGameWinSound ()
	{
		instance.GetComponent<AudioSource>().PlayOneShot(instance.winSound);	
	}

	public static void PlayGameLoseSound ()
	{
		instance.GetComponent<AudioSource>().PlayOneShot(instance.loseSound);
	}
}
