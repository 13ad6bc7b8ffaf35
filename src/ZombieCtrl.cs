/*
 * Drives a zombie that faces and walks toward the Player-tagged object and attacks within 1.3
 * units. Each physics step sends the walking, die and attack flags to the Animator. Update handles
 * death once life reaches zero or below, and otherwise keeps the zombie facing the target.
 */
using UnityEngine;

[RequireComponent (typeof (Animator))]
public class ZombieCtrl : MonoBehaviour {
	private Transform target;
	private float initSpeed;
	public int life = 100;
	private bool isDead;
	private bool isAtking;
	private bool isWalking;
	public Transform createPoint;
	
	private static int AttackState = Animator.StringToHash ("Base Layer.Attack");
	
	private Animator anim;
	
	public int headShoot = 100;
	public int upperLegShoot = 10;
	public int LegShoot = 5;
	public int TorsoShoot = 20;
	
	public AudioClip zombieSound;
	public AudioClip zombieDieSound;
	
	private Transform attackHand;
	private AnimatorStateInfo currentBaseState;
	
	void Start () {
		initSpeed = Random.Range(1.7f,2.5f);
		target = GameObject.FindWithTag("Player").transform;
		anim = GetComponent<Animator>();
		anim.speed = initSpeed;
		attackHand = transform.Find("Hips/Spine/Spine1/Spine2/LeftArm/LeftForeArm/LeftHand");
		audio.clip = zombieSound;
		audio.Play();
	}
	void FixedUpdate(){
		// Flags are sent before they are recomputed below, so the Animator gets the previous
		// step's values.
		anim.SetBool("walking",isWalking);
		anim.SetBool("die",isDead);
		anim.SetBool("attack",isAtking);
		
		if(Vector3.Distance(target.position,transform.position)>1.3f){
			isWalking = true;
			isAtking = false;
		}else{
			isWalking = false;
			isAtking = true;
		}
		
		currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
		// The left hand's collider is on only while the base layer is in the Attack state, so hits
		// can land only during that animation.
		if(currentBaseState.nameHash==AttackState){
			attackHand.collider.enabled = true;
		}else{
			attackHand.collider.enabled = false;
		}
		
	}
	
	void Update () {
		
		// isDead makes the die sound and the kinematic switch happen once; after that the zombie
		// stops turning.
		if(life <=0 && !isDead){
			audio.clip = null;
			audio.PlayOneShot(zombieDieSound);
			isDead = true;
			rigidbody.isKinematic = true;
			createPoint = null;
		}else if(!isDead){
			transform.rotation = Quaternion.LookRotation(target.position-transform.position);
		}
	}
}
