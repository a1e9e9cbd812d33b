using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spawns track sections from a pooled list; only inactive entries are reused, and each new section
/// sits 5300 units further along negative x.
/// </summary>
public class GameMan : MonoBehaviour {

	public List<GameObject> selection;
	public int xPos;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Space))
			{
				foreach(GameObject item in deactivePlaces(selection)){

					Debug.Log(item.name);
				}
				
			}
	}

	/// <summary>
	/// Returns a new list of the entries whose own active flag is off; an empty input gives an
	/// empty list.
	/// </summary>
	public List<GameObject> deactivePlaces(List<GameObject> myList){
		List<GameObject> places = new List<GameObject>();
		foreach(GameObject item in myList){

			if (!item.activeSelf)
				{
					places.Add(item);

				}
			
		}

		return places;
	}

	public void InstPlace(){
		
				Debug.Log("XPOSS");
				int index = 0;

				List<GameObject> places = deactivePlaces(selection);
				// With every section active there is none to place, and xPos stays.
				if (places.Count == 0) return;
				xPos = xPos-5300;
				index = UnityEngine.Random.Range(0, places.Count);
				Debug.Log("TEMP ACT: " + places[index].name);

				GameObject place = places[index];
				Debug.Log("PLACE ACT: " + place.name);
				place.SetActive(true);
				place.transform.position = new Vector3(xPos,0,354);

	}
}
