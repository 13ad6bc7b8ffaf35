// Stand-in of the asset store's vehicle script: the scene sets its readings; no vehicle physics.
using UnityEngine;

public class MotorControl : MonoBehaviour {
	public int currentGear;
	public float motorRPM;
	public float speed;
}
