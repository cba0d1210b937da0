using UnityEngine;
using System.Collections;
public class WaitForloadindlevel : MonoBehaviour
{
	public GameObject HeroHDWeapons;
	public GameObject RootUI;
	public float lifeTime = 2.0F;
	public float destroyAfter = 4.0F;

 void Awake(){
        StartCoroutine (GreenYellowRed());
	}
        /// <summary>
        /// Runs until this object is destroyed, because destroying the object also stops the
        /// coroutine started on it.
        /// </summary>
        IEnumerator GreenYellowRed()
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
			
			
		}
	}

	   
}
