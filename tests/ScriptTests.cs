using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One class, as the stand-in's state is static; each test starts in an empty scene.
public class ScriptTests {
	GameObject plane;
	Collider player;

	/// <summary>
	/// Clears the live objects and the preferences; Input.keysDown and Time.timeScale are not
	/// reset, so the tests that use them set them themselves.
	/// </summary>
	public ScriptTests() {
		SceneManager.LoadScene("Test");
		PlayerPrefs.DeleteAll();
		plane = new GameObject("Plane") { tag = "Player" };
		player = plane.AddComponent<Collider>();
	}

	static GameMan Pool(params bool[] active) {
		GameMan gameMan = new GameObject("Manager") { tag = "GameController" }.AddComponent<GameMan>();
		gameMan.selection = new();
		for (int i = 0; i < active.Length; i++) {
			gameMan.selection.Add(new GameObject("Section" + i));
			gameMan.selection[i].SetActive(active[i]);
		}
		return gameMan;
	}

	[Fact]
	public void ProgressShowsDistanceOverTen() {
		Progress progress = plane.AddComponent<Progress>();
		progress.progressText = plane.AddComponent<Text>();
		plane.SendMessage("Start");
		// The expected text reads x -5300 as 530 m, a tenth of the distance from zero.
		plane.transform.position = new Vector3(-5300, 0, 0);
		plane.SendMessage("Update");
		Assert.Equal("530 m", progress.progressText.text);
	}

	[Fact]
	public void CheckActiveKeepsBestAndSumOfActivePlanes() {
		Progress progress = plane.AddComponent<Progress>();
		MaxProgress max = plane.AddComponent<MaxProgress>();
		max.planes = new[] { plane };
		// The best stays 530 after the lower 300, the total adds both (530 + 300 = 830), and the
		// call with the plane inactive changes neither.
		progress.progress = 530;
		max.checkActive();
		progress.progress = 300;
		max.checkActive();
		plane.SetActive(false);
		max.checkActive();
		Assert.Equal(530, PlayerPrefs.GetFloat("Progress"));
		Assert.Equal(830, PlayerPrefs.GetFloat("TotalProgress"));

		plane.SetActive(true);
		// A negative stored total is expected to come back as 0, even with an active plane at 300.
		PlayerPrefs.SetFloat("TotalProgress", -1);
		max.checkActive();
		Assert.Equal(0, PlayerPrefs.GetFloat("TotalProgress"));
	}

	[Fact]
	public void TriggerActivePlacesOneSectionEachPass() {
		GameMan gameMan = Pool(false, false, false);
		List<GameObject> pool = gameMan.selection;
		pool.ForEach(s => s.name = "Section");
		GameObject trigger = new GameObject("Trigger");
		trigger.AddComponent<TriggerActive>();
		trigger.SendMessage("OnTriggerEnter", player);
		trigger.SendMessage("OnTriggerEnter", player);
		GameObject first = Assert.Single(pool.FindAll(s => s.activeSelf));
		Assert.Equal(new Vector3(-5300, 0, 354), first.transform.position);

		trigger.SendMessage("OnTriggerExit", player);
		trigger.SendMessage("OnTriggerEnter", player);
		GameObject second = Assert.Single(pool.FindAll(s => s.activeSelf && s != first));
		// Each placement is expected 5300 further left than the one before, at a fixed z of 354.
		Assert.Equal(new Vector3(-10600, 0, 354), second.transform.position);

		trigger.SendMessage("OnTriggerExit", player);
		trigger.SendMessage("OnTriggerEnter", new GameObject("Rock").AddComponent<Collider>());
		Assert.Equal(2, pool.FindAll(s => s.activeSelf).Count);

		trigger.SendMessage("OnTriggerEnter", player);
		trigger.SendMessage("OnTriggerExit", player);
		// The enter before this one uses up the third and last section at -15900; this one finds
		// none inactive, and xPos is expected not to move.
		trigger.SendMessage("OnTriggerEnter", player);
		Assert.Equal(-15900, gameMan.xPos);
	}

	[Fact]
	public void SpaceLogsInactiveSections() {
		GameObject manager = Pool(false, true, false).gameObject;
		StringWriter log = new();
		Console.SetOut(log);
		manager.SendMessage("Update");
		Input.keysDown.Add(KeyCode.Space);
		manager.SendMessage("Update");
		Input.keysDown.Clear();
		// Only the update with Space logs, one inactive name per line; Split leaves an empty last
		// entry after the final newline.
		Assert.Equal(new[] { "Section0", "Section2", "" }, log.ToString().Split(Environment.NewLine));
	}

	[Fact]
	public void PlayerContactCopiesRemovesOrHides() {
		TriggerCreate create = new GameObject("Trigger").AddComponent<TriggerCreate>();
		create.prefab = new GameObject("Section");
		create.transform.position = new Vector3(100, 2, 3);
		create.transform.rotation = new Quaternion(0.1f, 0.2f, 0.3f, 0.9f);
		create.gameObject.SendMessage("OnTriggerEnter", player);
		GameObject copy = GameObject.Find("Section(Clone)");
		// The copy keeps the trigger's y, z and rotation, but its x is expected at -5901, not the
		// trigger's 100.
		Assert.Equal(new Vector3(-5901, 2, 3), copy.transform.position);
		Assert.Equal(new Quaternion(0.1f, 0.2f, 0.3f, 0.9f), copy.transform.rotation);
		// Find skips inactive objects as well as removed ones, so this holds whether the trigger
		// was destroyed or only hidden.
		Assert.Null(GameObject.Find("Trigger"));

		GameObject pickup = new GameObject("Pickup");
		pickup.AddComponent<TriggerDestory>();
		pickup.SendMessage("OnTriggerEnter", new GameObject("Rock").AddComponent<Collider>());
		Assert.NotNull(GameObject.Find("Pickup"));
		pickup.SendMessage("OnTriggerEnter", player);
		Assert.Null(GameObject.Find("Pickup"));

		GameObject wall = new GameObject("Wall");
		wall.AddComponent<TriggerDeactive>();
		wall.SendMessage("OnTriggerEnter", player);
		Assert.False(wall.activeSelf);
	}

	[Fact]
	public void OpenLevelLoadsSceneAtFullSpeed() {
		OpenLevel menu = plane.AddComponent<OpenLevel>();
		foreach (var (open, scene) in new (Action<string>, string)[] { (menu.OpenMyLevel, "Mode"), (menu.OpenGameLevel, "Gameplay1"),
				(menu.OpenGameLevelTime, "Gameplay_Timer_One"), (menu.OpenGameLevel2, "Gameplay2") }) {
			// Zeroing timeScale before each call makes the later check for 1 show that the call
			// set it.
			Time.timeScale = 0;
			open("Mode");
			Assert.Equal(scene, SceneManager.GetActiveScene().name);
			Assert.Equal(1, Time.timeScale);
			// OpenMyLevel runs first, on cleared preferences, so an empty Level shows it stores
			// nothing; the other three store their argument.
			Assert.Equal(scene == "Mode" ? "" : "Mode", PlayerPrefs.GetString("Level"));
		}
	}

	[Fact]
	public void MissionsUnlockOnlyForYes() {
		MissionLocked missions = plane.AddComponent<MissionLocked>();
		missions.buttons = new[] { plane.AddComponent<Button>(), plane.AddComponent<Button>() };
		foreach (string inApp in new[] { null, "Yes", "yes" }) {
			if (inApp != null) {
				PlayerPrefs.SetString("InApp", inApp);
			}
			plane.SendMessage("OnEnable");
			Assert.All(missions.buttons, button => Assert.Equal(inApp == "Yes", button.interactable));
		}
	}
}
