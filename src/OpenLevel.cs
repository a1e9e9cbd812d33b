/*
 * Loads scenes after setting the time scale to 1, because a paused time scale would otherwise
 * carry into the loaded scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OpenLevel : MonoBehaviour {

	void Start () {
	}
	
	void Update () {
		
	}

	public void OpenMyLevel(string level){
		Time.timeScale = 1;
		SceneManager.LoadScene(level);
	}

	/// <summary>
	/// Stores the argument under "Level", then loads a fixed scene; the next two methods differ
	/// only in the scene name.
	/// </summary>
	public void OpenGameLevel(string pickups){
		Time.timeScale = 1;
		PlayerPrefs.SetString("Level", pickups);
		SceneManager.LoadScene("Gameplay1");
	}

	public void OpenGameLevelTime(string pickups){
		Time.timeScale = 1;
		PlayerPrefs.SetString("Level", pickups);
		SceneManager.LoadScene("Gameplay_Timer_One");
	}

	public void OpenGameLevel2(string pickups){
		Time.timeScale = 1;
		PlayerPrefs.SetString("Level", pickups);
		SceneManager.LoadScene("Gameplay2");
	}
}
