// Stand-in of the asset store's energy bar script: it keeps the value to show; nothing is drawn.
using UnityEngine;

public class EnergyBar : MonoBehaviour {
	public int _valueCurrent;
}
