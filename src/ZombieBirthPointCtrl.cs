/*
 * Spawns zombies here when the Player-tagged object is within 50 units; sayi caps spawns until the
 * menu component on Kodlar resets it.
 */
using UnityEngine;
using System.Collections;

public class ZombieBirthPointCtrl : MonoBehaviour {

	public Transform prefabZombie;
	menu kontrol;
	public int sayi=1;
	IEnumerator zombiecagir()
	{
		yield return new WaitForSeconds(1.4f);
		Instantiate (prefabZombie, transform.position, transform.rotation);
			}
	void Start () {
		kontrol = GameObject.Find ("Kodlar").GetComponent<menu>();
	}
	
	// Update is called once per frame
	void Update () {

		if (Vector3.Distance(GameObject.FindWithTag("Player").transform.position,transform.position)<50 && sayi==1)
		{
			Instantiate (prefabZombie, transform.position, transform.rotation);
			sayi=sayi+1;
					}

		// Passes in the same frame as the first spawn (sayi is now 2), so it queues a delayed
		// second zombie and sets sayi to 3.
		if(Vector3.Distance(GameObject.FindWithTag("Player").transform.position,transform.position)<50 && sayi!=1 && sayi < 3)
		{
			StartCoroutine(zombiecagir());
			sayi=sayi+1;
		}
		if(kontrol.kopeksil==false)
		{sayi=1;}
	}
}
