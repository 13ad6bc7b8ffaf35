/*
 * Moves a dog with a CharacterController toward the Player-tagged object while it is within 50
 * units, turning it to face the player. Within 2 units it also calls kopekzarar.zararveruzak every
 * frame. It destroys itself when menu.kopeksil is false.
 */
using UnityEngine;

public class kopekhareketi : MonoBehaviour 
{
	private CharacterController _controller;
	private Transform motor;
	[SerializeField]
	private float _moveSpeed = 25.0f;
	[SerializeField]
	private float _gravity = 12.0f;
	private float _yVelocity;

	private float tarX, tarZ;
	private float dampX, dampZ;

	private kopekzarar zarar;

	private float minTarX = 1.0f, maxTarX = 10.0f;
	private float minTarZ = 1.0f, maxTarZ = 10.0f;
	private float distance;

	private menu kontrol;

	void Start () 
	{
		motor = GameObject.FindGameObjectWithTag("Player").transform;
		_controller = GetComponent<CharacterController>();
		
		zarar = GameObject.Find("Player").GetComponent<kopekzarar>();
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
			// A distance of 500 falls outside both bands, so the dog stays still while
			// hareketkontrol is off.
			distance = 500.0f;
		}


		if(!kontrol.kopeksil)
		{
			// Destroy takes effect at the end of the frame, so the rest of this Update still runs
			// once.
			Destroy(gameObject);
		}
		
        if(distance < 2.0f)
		{
			Vector3 trans = motor.position - transform.position;
			Vector3 move = trans * _moveSpeed;

			if(!_controller.isGrounded)
			{
				_yVelocity -= _gravity;
			}
			move.y = _yVelocity;

			// Zeroing y keeps the facing level and the step horizontal.
			trans.y = 0.0f;
			transform.rotation = Quaternion.LookRotation(trans);
			// The step scales with the offset itself: at 1.5 units and 60 fps the dog moves about
			// 0.05 units, slowing as it closes in.
			_controller.Move( trans * Time.deltaTime * 2);

			zarar.zararveruzak();
		}
		else if(distance < 50.0f)
		{
			Vector3 trans = motor.position - transform.position;
			Vector3 move = trans * _moveSpeed;
			
			if(!_controller.isGrounded)
			{
				_yVelocity -= _gravity;
			}
			move.y = _yVelocity;
			
			// Lowering the vector by 0.8 tilts the dog's facing downward and also pushes each step
			// downward.
			trans.y = trans.y-0.8f;
			transform.rotation = Quaternion.LookRotation(trans);
			_controller.Move( trans * Time.deltaTime * 2);
		}
		else
		{
		}
	}
}
