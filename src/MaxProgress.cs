/*
 * For each plane active in the hierarchy, it keeps the highest Progress value seen as "Progress"
 * and adds that value to the running "TotalProgress" in PlayerPrefs.
 */
using UnityEngine;

public class MaxProgress : MonoBehaviour {
	public GameObject[] planes;

	void Start(){
	}
	void Update () {
		
	}

	public void checkActive(){
		foreach (var plane in planes) {
			if (plane.activeInHierarchy) {
				float current = plane.GetComponent<Progress>().progress;
 
        		if (current > PlayerPrefs.GetFloat("Progress")) {
            		PlayerPrefs.SetFloat("Progress", current);
        		}

				float totalProgress = PlayerPrefs.GetFloat("TotalProgress");
				// If the stored total is negative, it is reset to 0 and this plane's value is
				// dropped.
				if(totalProgress >= 0){
					PlayerPrefs.SetFloat("TotalProgress",totalProgress + current);
				}else{
					PlayerPrefs.SetFloat("TotalProgress",0);
				}
				
			}
			
		}
		
	}


}
