/*
 * Shakes its object after a loss, and on a win slides it out and back in. EnableShake turns the
 * component on. Update then jitters the position around the origin until shake, counted down by
 * elapsed time times decreaseFactor, reaches zero, after which it resets the position and disables
 * itself.
 */
using UnityEngine;


public class ShakeEffect : MonoBehaviour 
{
	public float shakeAmount = 0.7f;
	public float shake;
	public float shakeDefaultValue;
	public float decreaseFactor = 1.0f;
	
	Vector3 originalPos; 
	bool canShake;
	 TweenPosition _tweenPos;
	void Start()
	{
		_tweenPos = GetComponent<TweenPosition>();
	}
	
	void OnEnable() 
	{
        originalPos = Vector3.zero;
	}
    
	public void EnableShake()
	{
		shake = shakeDefaultValue;
		enabled = true;
		canShake = true;
	}
	
	void  Update () 
	{
		if (canShake && shake > 0) 
		{
			transform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
			// With decreaseFactor 1 and shake 0.5, the jitter lasts about half a second.
			shake -= Time.deltaTime * decreaseFactor;
		}
		else
		{
			transform.localPosition = originalPos;
			canShake = false;	
			enabled = false;
		}
	}
	
	public void GameWinTween()
	{
		_tweenPos.from = new Vector3(0,0,0);
		_tweenPos.to = new Vector3(-500,0,0);
        _tweenPos.delay = 0.5f;
        _tweenPos.tweenFactor = 0;
		_tweenPos.duration = 0.3f;
		_tweenPos.enabled = true;
		
		Invoke("Gamereset",1);
			
	}
	/// <summary>
	/// Runs one second after GameWinTween; restarts the game and slides in from the opposite side.
	/// </summary>
	void Gamereset()
	{
		 Game_Manager.StartGame();
		_tweenPos.from = new Vector3(500,0,0);
		_tweenPos.to = new Vector3(0,0,0);
        _tweenPos.delay = 0;
        _tweenPos.tweenFactor = 0;
        _tweenPos.duration = 0.3f;
        _tweenPos.enabled = true;
	}
}
