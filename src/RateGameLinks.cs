/*
 * Each public parameterless method performs one app action: opening a store page URL, quitting, or
 * loading a scene by build index through the legacy Application.LoadLevel API.
 */
using UnityEngine;

public class RateGameLinks : MonoBehaviour {

	public void ActiveRateGame ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.DraviRia.war3d");
	}

	public void ActiveStarfighter2 ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.DraviRia.WarHeroesUniverse");
	}

	public void ActiveSniperShootingStrike ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.DraviRia.SniperShootingStrike");
	}

	public void ActiveSpecialKillerSniper ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.DraviRia.SniperShootingStrike2");
	}

	public void ActiveQuitGames ()
	{
		// Quit is ignored while running in the Unity Editor.
		Application.Quit ();
	}

	public void ActiveLoadGame1()
	{
		Application.LoadLevel (1);
	}

	public void ActiveTryAgain()
	{
		// Passing the current scene's own index reloads it from scratch.
		Application.LoadLevel (Application.loadedLevel);
	}

	public void ActiveFirstLevel ()
	{
		Application.LoadLevel (5);
	}


}
