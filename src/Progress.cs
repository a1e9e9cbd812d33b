using UnityEngine;
using UnityEngine.UI;

public class Progress : MonoBehaviour {

	public Text progressText;
	public float progress;
	/// <summary>
	/// Starting x is recorded but not used for the distance.
	/// </summary>
	private float startX;
	// Use this for initialization
	void Start () {
		startX = this.transform.position.x;
		progress = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Distance is absolute x over ten, so x of -5300 shows 530 m.
		progress =  Mathf.Abs(this.transform.position.x / 10);
		
		progressText.text = progress.ToString("N0") +" m";
		
		
	}
}
