/*
 * Swaps scene state while a "Player"-tagged collider is inside this trigger. On entry, Human's
 * CharacterController, Enemy and vp_DamageHandler are disabled, both alert triggers plus Hero and
 * Reference are hidden, and Humanfire is shown. On exit, each of these changes is undone. The two
 * handlers touch the same objects, so an object added to one needs its matching toggle in the
 * other.
 */
using UnityEngine;

public class Alerttrigger2 : MonoBehaviour {
	

	public GameObject Hero;
	public GameObject Reference;
	public GameObject Humanfire;


	public GameObject AlertTrigger1;
    public GameObject AlertTrigger2;

	public GameObject Human;

	
	private bool insideTrigger;


	// Update is called once per frame
	void Update () {

	}


	void OnTriggerEnter (Collider other) {
        if (other.tag == "Player") {
                insideTrigger = true;



		Human.GetComponent<CharacterController>().enabled = false;
		Human.GetComponent<Enemy>().enabled = false;
		Human.GetComponent<vp_DamageHandler>().enabled = false;


		AlertTrigger1.SetActive(false);
        AlertTrigger2.SetActive(false);

		Hero.SetActive (false);
		Reference.SetActive (false);
		Humanfire.SetActive (true);
								

		}
  }

	void OnTriggerExit (Collider other) {
        if (other.tag == "Player") {
 
            insideTrigger = false;
			Human.GetComponent<CharacterController>().enabled = true;
			Human.GetComponent<Enemy>().enabled = true;
			Human.GetComponent<vp_DamageHandler>().enabled = true;

						Hero.SetActive (true);
			Reference.SetActive (true);
			Humanfire.SetActive (false);
								
		AlertTrigger1.SetActive(true);
        AlertTrigger2.SetActive(true);


        }
  }

}
