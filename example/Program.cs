// Plays the engine's part: builds a small scene from the scripts, sends them the engine's messages
// and prints what they do.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Sends Start to the plane, manager and menu, then to each trigger once it is placed. A 50-frame
// loop then moves the plane left and sends Update to the plane and then the manager. Any trigger
// at the plane's x gets an enter and an exit, and the progress text is printed with that trigger's
// check. Last it saves progress, reopens the menu and opens a level, printing what each step
// stores.
GameObject plane = new GameObject("Plane") { tag = "Player" };
Collider planeCollider = plane.AddComponent<Collider>();
Progress progress = plane.AddComponent<Progress>();
progress.progressText = plane.AddComponent<Text>();
GameObject manager = new GameObject("Manager") { tag = "GameController" };
GameMan gameMan = manager.AddComponent<GameMan>();
gameMan.selection = new() { new GameObject("SectionA"), new GameObject("SectionB"), new GameObject("SectionC") };
gameMan.selection.ForEach(section => section.SetActive(false));
manager.AddComponent<MaxProgress>().planes = new[] { plane };
GameObject menu = new GameObject("Menu");
MissionLocked missions = menu.AddComponent<MissionLocked>();
missions.buttons = new[] { menu.AddComponent<Button>(), menu.AddComponent<Button>() };
GameObject[] triggers = { new GameObject("PlaceTrigger"), new GameObject("CreateTrigger"), new GameObject("Pickup"), new GameObject("Wall") };
triggers[0].AddComponent<TriggerActive>();
triggers[1].AddComponent<TriggerCreate>().prefab = gameMan.selection[0];
triggers[2].AddComponent<TriggerDestory>();
triggers[3].AddComponent<TriggerDeactive>();
Func<string>[] results = {
	() => string.Join(", ", gameMan.selection.FindAll(s => s.activeSelf).ConvertAll(s => s.name + " placed at x " + s.transform.position.x)),
	() => "copy made at x " + GameObject.Find("SectionA(Clone)").transform.position.x,
	() => "pickup gone: " + (GameObject.Find("Pickup") == null),
	() => "wall hidden: " + !triggers[3].activeSelf,
};

foreach (GameObject obj in new[] { plane, manager, menu }) {
	obj.SendMessage("Start");
}
for (int i = 0; i < triggers.Length; i++) {
	// Each trigger gets Start only after it is placed, so Start sees its position of -1000, -2000,
	// -3000 or -4000.
	triggers[i].transform.position = new Vector3(-1000 * (i + 1), 0, 0);
	triggers[i].SendMessage("Start");
}
for (int frame = 1; frame <= 50; frame++) {
	// At 100 per frame the plane reaches the triggers at frames 10, 20, 30 and 40; every position
	// is a whole number, so the float == below matches exactly.
	plane.transform.position = new Vector3(-100 * frame, 0, 0);
	// Space comes after the last trigger and is cleared after the Updates, so it counts as down
	// for this one frame only.
	if (frame == 45) {
		Console.WriteLine("Space pressed; inactive sections:");
		Input.keysDown.Add(KeyCode.Space);
	}
	plane.SendMessage("Update");
	manager.SendMessage("Update");
	Input.keysDown.Clear();
	for (int i = 0; i < triggers.Length; i++) {
		if (triggers[i].transform.position.x == plane.transform.position.x) {
			triggers[i].SendMessage("OnTriggerEnter", planeCollider);
			triggers[i].SendMessage("OnTriggerExit", planeCollider);
			Console.WriteLine($"{progress.progressText.text}: passed {triggers[i].name}; {results[i]()}");
		}
	}
}

manager.GetComponent<MaxProgress>().checkActive();
Console.WriteLine($"Progress: {PlayerPrefs.GetFloat("Progress")}, TotalProgress: {PlayerPrefs.GetFloat("TotalProgress")}");
menu.SendMessage("OnEnable");
Console.WriteLine("Mission buttons can be pressed: " + Array.TrueForAll(missions.buttons, button => button.interactable));
menu.AddComponent<OpenLevel>().OpenGameLevel("Pickups");
Console.WriteLine($"Scene loaded: {SceneManager.GetActiveScene().name}, Level: {PlayerPrefs.GetString("Level")}");
