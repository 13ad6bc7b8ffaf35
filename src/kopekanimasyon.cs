/*
 * Chooses a dog's looping animation and bark sound from its distance to the Player-tagged object.
 * When the shared menu component's hareketkontrol is false, distance is forced to 500, so the dog
 * idles and stops barking.
 */
using UnityEngine;

public class kopekanimasyon : MonoBehaviour 
{
	private Transform motor;
	private Animation _animation;
	private float distance;
	[SerializeField]
	private AudioClip kopekses;

	private menu kontrol;

	void  Start() 
	{
		_animation = GetComponentInChildren<Animation>();
		_animation["idle_03"].wrapMode = WrapMode.Loop;
		_animation.Play("idle_03");
		// A random start phase keeps several dogs from idling in step.
		_animation["idle_03"].normalizedTime = Random.value;
	
		motor = GameObject.FindGameObjectWithTag("Player").transform;

		kontrol = GameObject.Find("Kodlar").GetComponent<menu>();
	}
	
	void Update () 
	{
		if(kontrol.hareketkontrol)
		{
			distance = Vector3.Distance(motor.transform.position, transform.position);
		}

		if(!kontrol.hareketkontrol)
		{
			distance = 500.0f;
		}

		// Within 10 units the bark clip plays if not already playing, gated by the sound flag set
		// in the main menu.
		if(distance < 10.0f) // Sound Control
		{
			audio.clip = kopekses;
			if (!audio.isPlaying) 
			{
				if(PlayerPrefs.GetInt("sesdurum") == 1)
				audio.Play();
			} 
		}
		else
		{
			audio.clip = kopekses;
			if (audio.isPlaying) 
			{
				if(PlayerPrefs.GetInt("sesdurum") == 1)
				audio.Stop();
			} 
		}

		// Bands are checked nearest first: under 3 attack, under 50 run, otherwise idle. For
		// example, at 7 units the dog runs and barks.
		if(distance < 3.0f) // Animation State
		{
			_animation["attack_03_zero_pos"].wrapMode = WrapMode.Loop;
			_animation.Play("attack_03_zero_pos");
		}
		else if(distance < 50.0f)
		{
			_animation["run_fast"].wrapMode = WrapMode.Loop;
			_animation.Play("run_fast");
		}
		else
		{
			_animation["idle_03"].wrapMode = WrapMode.Loop;
			_animation.Play("idle_03");
		}
	}

}
