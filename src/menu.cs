using UnityEngine;

/// <summary>
/// The level's switches, on the "Kodlar" object: the dogs' chase (hareketkontrol), their removal
/// (kopeksil is false to remove them) and whether damage still counts (zarargorsunmu).
/// </summary>
public class menu : MonoBehaviour {

	public bool kopeksil = true;
	public bool hareketkontrol = true;
	public bool zarargorsunmu = true;

	// Ends the chase: the dogs stop, idle and do no more harm.
	public void levelfailed () {
		hareketkontrol = false;
	}
}
