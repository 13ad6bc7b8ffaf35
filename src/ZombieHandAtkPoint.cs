using UnityEngine;

/// <summary>
/// Marker component; its Start and Update do nothing.
/// </summary>
public class ZombieHandAtkPoint : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
