/*
 * Each time the object is enabled, all buttons are unlocked when the saved "InApp" is "Yes", and
 * locked otherwise, including when it is unset.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionLocked : MonoBehaviour {

	public Button [] buttons;
	
	void OnEnable(){
		
		if(PlayerPrefs.GetString("InApp") == "Yes"){	

			for(int i = 0; i< buttons.Length; i++){

				buttons[i].interactable = true;
			}
		}else{

			for(int i = 0; i< buttons.Length; i++){

				buttons[i].interactable = false;
			}
		}
		
	}

	void Start(){
	}

	void Update () {

		
	}

	
}
