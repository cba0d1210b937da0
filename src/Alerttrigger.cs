/*
 * When a collider tagged "Player" leaves this trigger, Human gets its CharacterController, Enemy
 * and vp_DamageHandler back on, Hero and Reference are shown, Humanfire is hidden, and both alert
 * trigger objects are reactivated.
 */
using UnityEngine;

public class Alerttrigger : MonoBehaviour {
	
			public GameObject AlertTrigger1;
    public GameObject AlertTrigger2;


	public GameObject Hero;
	public GameObject Reference;
	public GameObject Humanfire;

	public GameObject Human;


	
	private bool insideTrigger;


	// Update is called once per frame
	void Update () {
		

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
