using UnityEngine;

public class TriggerDeactive : MonoBehaviour {

	private int flag = 1;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other) {
		
		// Hides this object itself, not the player; the flag is never changed.
		if(other.gameObject.tag=="Player" && flag == 1){
			this.gameObject.SetActive(false);

		}
	}

	
}
