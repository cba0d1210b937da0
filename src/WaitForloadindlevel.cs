using UnityEngine;
using System.Collections;
public class WaitForloadindlevel : MonoBehaviour
{
	public GameObject HeroHDWeapons;
	public GameObject RootUI;
	public float lifeTime = 2.0F;
	public float destroyAfter = 4.0F;

 void Awake(){
        StartCoroutine (ShowPlayerAfterLoading());
	}
        /// <summary>
        /// Runs once: shows the player after 3 s, then ends and leaves this object to be destroyed.
        /// </summary>
        IEnumerator ShowPlayerAfterLoading()
	{
	        while(true)
                {
			Debug.Log("Green");
			yield return new WaitForSeconds(3);
			ScoreFlash.Push("LOADING...");
			ScoreFlash.Push("PLEASE WAIT....");


                        HeroHDWeapons.SetActive(true);
			RootUI.SetActive(true);


			Destroy(gameObject, destroyAfter);
			yield break;
			
			
		}
	}

	   
}
