/*
 * Starts a dog's idle loop at a random phase. The setup runs in OnEnable and again in Start, which
 * Unity calls later, before the first Update.
 */
using UnityEngine;

public class kopekanimasyonduran : MonoBehaviour 
{
	private Transform motor;
	private Animation _animation;

	private void OnEnable()
	{
		_animation = GetComponentInChildren<Animation>();
		_animation["idle_03"].wrapMode = WrapMode.Loop;
		_animation.Play("idle_03");
		_animation["idle_03"].normalizedTime = Random.value;
		
		motor = GameObject.FindGameObjectWithTag("Player").transform;
	}

	void  Start() 
	{
		_animation = GetComponentInChildren<Animation>();
		_animation["idle_03"].wrapMode = WrapMode.Loop;
		_animation.Play("idle_03");
		_animation["idle_03"].normalizedTime = Random.value;
	
		motor = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	void Update () 
	{

	}

}
