/*
 * Public handlers that each pass a fixed scene name to LoadingEkrani.LevelYukle and clear any
 * pause by restoring time scale and audio. A shared flag lets only the first handler called on
 * this component start a load. Later calls do nothing, because this class never sets the flag back
 * to true.
 */
using UnityEngine;

public class LoadedLevelJava : MonoBehaviour {
	
	
	/// <summary>
	/// Cleared by whichever load method runs first, so repeated calls cannot start a second scene
	/// load.
	/// </summary>
	public bool birkez=true;
	
	public void LoadLevelMenu () {
		if(birkez)
		{
			LoadingEkrani.LevelYukle("Menu");
			// The loading screen fades in by Time.deltaTime, which is zero at time scale 0, so the
			// scene would never activate while paused.
			Time.timeScale = 1;
			AudioListener.pause = false;
			birkez=false;
			
			
		}
		
	}
	public void LoadLevelGarage () {
		if(birkez)
		{
			
			LoadingEkrani.LevelYukle("Garage0");
			Time.timeScale = 1;
			AudioListener.pause = false;
			birkez=false;
			
		}

	}
	public void LoadLevelGarage1 () {


		if(birkez)
		{
			
			LoadingEkrani.LevelYukle("Garage1");
			
			Time.timeScale = 1;
			AudioListener.pause = false;
			birkez=false;
		}
	}
	public void LoadLevelGarage2 () {


		
		
		if(birkez)
		{
			
			LoadingEkrani.LevelYukle("Garage2");
			
			Time.timeScale = 1;
			AudioListener.pause = false;
			birkez=false;

		}
	}
	public void LoadLevelSunny () {
		


		if(birkez)
		{
			
			LoadingEkrani.LevelYukle("Sunny");
			
			Time.timeScale = 1;
			AudioListener.pause = false;
			birkez=false;
			
		}
		
	}
	public void LoadLevelRainy () {

		if(birkez)
		{
			
			LoadingEkrani.LevelYukle("Rainy");
			
			Time.timeScale = 1;
			AudioListener.pause = false;
			birkez=false;
			
		}

	}
	public void LoadLevelSunSet () {
		

		
		if(birkez)
		{
			
			LoadingEkrani.LevelYukle("SunSet");
			
			Time.timeScale = 1;
			AudioListener.pause = false;
			birkez=false;
			
		}
	}
	public void LoadLevelSnowy () {

		
		
		
		if(birkez)
		{
			
			LoadingEkrani.LevelYukle("Snowy");
			
			Time.timeScale = 1;
			AudioListener.pause = false;
			birkez=false;
			
		}
		
	}
	
	public void Exit () {
		// Does nothing when running inside the Unity editor.
		Application.Quit();
	}
}
