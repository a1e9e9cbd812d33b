using UnityEngine;

public class TriggerCreate : MonoBehaviour {
	public GameObject prefab;
	private int flag =1;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other) {

		if(other.gameObject.tag=="Player" && flag ==1){

			// Places the copy 6001 units back on x, turned as the trigger is.
			Instantiate(prefab,
			new Vector3(this.transform.position.x -6001, this.transform.position.y, this.transform.position.z),
			this.transform.rotation);
			flag = 0;
			// The trigger removes itself, so each one creates at most one section.
			Destroy(this.gameObject);
		}
	}

	void OnTriggerExit(Collider other) {

	}
}
