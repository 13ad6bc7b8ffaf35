using UnityEngine;

// This script reads the RPM, gear and speed values from the engine script
// and shows the gear and the car speed on UI text elements.

// Needs to be attached to the car parent object in order to access the MotorControl variables

public class MotorGUI : MonoBehaviour
{

	public Texture2D arrow; 	//Reference to speedometer needle
	public Texture2D tachoMeter; // Reference to tachometer
	int gearst;					// Current gear
	public GUISkin GUISkin;		// Skinning, couldn't be bothered setting-up a GUIStyle
	float thisAngle = -150.0f;	// Needle angle derived from the RPM
	public UnityEngine.UI.Text hizgosterge;
	public UnityEngine.UI.Text vites;
	public UnityEngine.UI.Text hangivites;
	void OnGUI ()
	{

		// MotorControl must be on this same object, or the next line throws a
		// NullReferenceException.
		MotorControl motorControl = transform.GetComponent<MotorControl>();

		gearst = motorControl.currentGear;

		// Example: 3000 RPM gives 3000 / 20 - 175 = -25 degrees.
		thisAngle = (motorControl.motorRPM / 20) - 175f;
		// thisAngle, the value that determines the rotation, is the motor rpm
		// divided by the RPM range when the display begins and ends, and displaced as well depending on
		// how much you want it to rotate.
		
		thisAngle = Mathf.Clamp (thisAngle, -180f, 90); // needs to be clamped according to how much we have rotate the texture

		// At speed 1 or below this always shows N whatever the gear. A gear of zero or below while
		// moving shows R.
		if (gearst > 0 && motorControl.speed > 1) {
			hangivites.text = gearst.ToString ();
		} else if (motorControl.speed > 1) {
			hangivites.text = "R";
			hangivites.color = Color.red;
		} else {
			hangivites.text = "N";
			hangivites.color = new Color (0,255,0);
		}
		// The cast truncates, so 12.9 shows as 12.
		hizgosterge.text = ((int)motorControl.speed).ToString();
	}
}
