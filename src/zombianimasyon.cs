/*
 * Drives a creature's sound and animation by its distance to the Player-tagged object. Within 10
 * units the kopekses clip plays, and farther away it stops. Within 3 units the bite animation
 * loops, and otherwise attack loops.
 */
using UnityEngine;
 
 
public class zombianimasyon : MonoBehaviour
{
    Transform motor;

	[SerializeField]
	AudioClip kopekses;

   



    Animation _animation;
 
    void Start()
    {
        _animation = GetComponentInChildren<Animation>();
 
        // Set the attack animation to be looping.
        // You can also do this in the inspector.
        _animation["attack"].wrapMode = WrapMode.Loop;
        _animation.Play("attack");
 
        // put some random variation into the animations.
        _animation["attack"].normalizedTime = Random.value;   
        // The player is looked up only once, here, so Update depends on Start having found a
        // Player-tagged object.
        motor = GameObject.FindGameObjectWithTag("Player").transform;

      
    }
 
    void Update()
    {
        float distance= Vector3.Distance(motor.transform.position, transform.position);
       
        if(distance<10){


			this.audio.clip=kopekses;

			// Play only when the clip is not already playing, so it does not restart every frame
			// while the player stays near.
			if(!this.audio.isPlaying){

				this.audio.Play();
			} 



		}else {
            this.audio.clip=kopekses;
			if(this.audio.isPlaying){
			this.audio.Stop();
			}
		}
        if (distance <3)
        {

            _animation["bite"].wrapMode = WrapMode.Loop;
            _animation.Play("bite");

        }else if (distance< 50){
           
		  	
			_animation["attack"].wrapMode = WrapMode.Loop;
            _animation.Play("attack");

        }else{


              _animation["attack"].wrapMode = WrapMode.Loop;
            _animation.Play("attack");
        }
    }
}
