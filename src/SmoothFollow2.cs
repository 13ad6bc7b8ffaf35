/*
 * Each frame, moves this object toward a point `height` above the target and `distance` behind it
 * (or in front when followBehind is false) along the target's own z axis. It then turns the object
 * to face the target, either eased or at once.
 */
using UnityEngine;
 
public class SmoothFollow2 : MonoBehaviour {
 
    public Transform target;
    public float distance = 3.0f;
    public float height = 3.0f;
    public float damping = 5.0f;
    public bool smoothRotation = true;
    public bool followBehind = true;
    public float rotationDamping = 10.0f;
 
void  Update (){    
        Vector3 wantedPosition;
        if(followBehind){
            wantedPosition = target.TransformPoint(0, height, -distance);
        }
        else {
            wantedPosition = target.TransformPoint(0, height, distance);
        }
        // The interpolation factor is a fraction of the remaining gap covered this frame: at 60
        // fps with damping 5 it is about 0.083, so the object eases in. Vector3.Lerp clamps the
        // factor at 1, so a long frame snaps the object to the wanted position.
        transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.deltaTime * damping);
 
        if (smoothRotation) {
            Quaternion wantedRotation = Quaternion.LookRotation(target.position - transform.position, target.up);
            transform.rotation = Quaternion.Slerp (transform.rotation, wantedRotation, Time.deltaTime * rotationDamping);
        } else transform.LookAt (target, target.up);
}
}
