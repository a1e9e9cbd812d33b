using UnityEngine;

public class TriggerActive : MonoBehaviour {
	private int flag = 1;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other) {
		
		// The flag lets one pass place only one section until the player exits.
		if(other.gameObject.tag=="Player" && flag == 1){
			GameObject.FindGameObjectWithTag("GameController").GetComponent<GameMan>().InstPlace();
			flag = 0;

		}
	}

	void OnTriggerExit(Collider other) {
		
		if(other.gameObject.tag=="Player" && flag == 0){
			flag = 1;
			
		}
	}
}
