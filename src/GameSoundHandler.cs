/*
 * Holds sound clips set on a scene component and offers static methods that each pass one clip to
 * AudioManager.PlaySingleSound, so callers need no reference to the component.
 */
using UnityEngine;

public class GameSoundHandler : MonoBehaviour
{
    public AudioClip birdDeath;
    public AudioClip birdCollide;
    public AudioClip coinSound;
    public AudioClip buttonSound;
    public AudioClip stoneDropSound;
    public AudioClip spikedropSound;
    /// <summary>
    /// Every static method below reads this, and it stays null until Start runs, so they depend on
    /// Start having run first.
    /// </summary>
    static GameSoundHandler instance;
    // Use this for initialization
    void Start()
    {
        //Cache this class as it is need throug out the entire software.

        if (instance == null)
        {
            // Only the first component to start is kept; the static methods never read clips on
            // later ones.
            instance = this;
        }
    }
    public static void BirdCollide_Sound()
    {
        AudioManager.PlaySingleSound(instance.birdCollide);
    }

    public static void BirdDeath_Sound()
    {
        AudioManager.PlaySingleSound(instance.birdDeath);
    }
    public static void coin_Sound()
    {
        AudioManager.PlaySingleSound(instance.coinSound);
    }

    public static void ButtonSound()
    {
        AudioManager.PlaySingleSound(instance.buttonSound);
    }
    public static void StoneDrop_Sound()
    {
        AudioManager.PlaySingleSound(instance.stoneDropSound);
    }
    public static void SpikeDrop_Sound()
    {
        AudioManager.PlaySingleSound(instance.spikedropSound);
    }
}
