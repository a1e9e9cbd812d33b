using UnityEngine;

public class TriggerDestory : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other) {
		
		// Any contact by the tagged player removes this object permanently.
		if(other.gameObject.tag=="Player"){
			Destroy(this.gameObject);
		}
	}
}
