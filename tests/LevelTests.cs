/*
 * Loads Level1 and checks the in-level scripts: truck contact with packets, the pause menu, the
 * trailer's physics set-up and wheel placement, and the touch pedal's input ramp. xUnit builds a
 * new instance per test and the constructor launches the game, so each test starts from a fresh
 * launch. Frames then runs per-frame code.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class LevelTests : GameTest {

	public LevelTests () {
		Launch ();
	}

	[Fact]
	public void OnlyAPacketMakesContact () {
		Load ("Level1");
		PacketCollision truck = Find<PacketCollision> ();
		Engine.Send (truck, "OnCollisionEnter", new Collision (new GameObject ("rock")));
		Assert.False (truck.contact);
		// Only a collision with an object tagged Packet sets contact. An untagged object leaves it
		// false.
		Engine.Send (truck, "OnCollisionEnter", new Collision (new GameObject ("box") { tag = "Packet" }));
		Assert.True (truck.contact);
	}

	[Fact]
	public void PauseCanvasLogsEachTimeItIsShown () {
		Load ("Level1");
		Frames (1);
		Find<PauseManager> ().pause ();
		Find<PauseManager> ().resume ();
		Find<PauseManager> ().pause ();
		// Two pauses with a resume between them log the line twice, so resume adds none.
		Assert.Equal (2, Lines ().Count (line => line == "Pauza!"));
	}

	[Fact]
	public void PauseFreezesAndMutesAndTheMenuGoesOn () {
		PlayerPrefs.SetInt ("OdabranoVozilo", 2);
		Load ("Level1");
		Frames (1);
		PauseManager menu = Find<PauseManager> ();
		menu.pause ();
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal ("GAME PAUSED", menu.pauseText.text);
		Assert.True (menu.finishcanvas.gameObject.activeSelf);
		Assert.False (menu.normal.gameObject.activeSelf);
		Assert.False (menu.nextLvlBtn.gameObject.activeSelf);
		menu.resume ();
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
		Assert.False (menu.finishcanvas.gameObject.activeSelf);
		menu.pause ();
		// restart must put the time scale back to 1 after the pause, while it shows its image and
		// loads the named scene.
		menu.restart ("Level2");
		Assert.True (menu.image.activeSelf);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("Level2", Application.loadedLevelName);
		Frames (1);
		Find<PauseManager> ().nextlevel ();
		// With OdabranoVozilo at 2, the next level is the first cargo select page.
		Assert.Equal ("LevelSelectCargo1", Application.loadedLevelName);
	}

	[Theory]
	[InlineData (0, 1)]
	[InlineData (1, 0)]
	[InlineData (2, 1)]
	public void ResumeRestoresSoundPerSoundCheck (int soundCheck, float volume) {
		PlayerPrefs.SetInt ("SoundCheck", soundCheck);
		Load ("Level1");
		Frames (1);
		Find<PauseManager> ().pause ();
		Find<PauseManager> ().resume ();
		Assert.Equal (volume, AudioListener.volume);
	}

	[Theory]
	[InlineData (0, "Level1")]
	[InlineData (1, "LevelSelectMedium1")]
	[InlineData (3, "LevelSelectGarbage1")]
	public void NextLevelGoesToTheChosenVehiclesLevelSelect (int vehicle, string scene) {
		PlayerPrefs.SetInt ("OdabranoVozilo", vehicle);
		Load ("Level1");
		Frames (1);
		Find<PauseManager> ().pause ();
		Find<PauseManager> ().nextlevel ();
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (scene, Application.loadedLevelName);
	}

	[Fact]
	public void TrailerSetsItsCentreOfMassAndTurnsItsWheels () {
		Load ("Level1");
		RCCTruckTrailer trailer = Find<RCCTruckTrailer> ();
		trailer.transform.localScale = new Vector3 (2, 2, 2);
		trailer.centerOfMass.localPosition = new Vector3 (0, 0.5f, 1);
		trailer.wheelColliders[0].rpm = 100;
		Frames (2);
		// Scale 2 doubles the local centre-of-mass position: (0, 0.5, 1) becomes (0, 1, 2) on the
		// rigidbody.
		Assert.Equal (new Vector3 (0, 1, 2), trailer.GetComponent<Rigidbody> ().centerOfMass);
		Assert.Equal (RigidbodyInterpolation.Interpolate, trailer.GetComponent<Rigidbody> ().interpolation);
		// Only the x part of the wheel rotation is compared, to four places, against a 12 degree
		// turn about x.
		Assert.Equal (Quaternion.Euler (12, 0, 0).x, trailer.wheelTransforms[0].rotation.x, 4);
	}

	[Fact]
	public void TrailerWheelSitsOnTheGroundOrHangsAtFullDrop () {
		Load ("Level1");
		RCCTruckTrailer trailer = Find<RCCTruckTrailer> ();
		trailer.transform.localScale = new Vector3 (2, 2, 2);
		trailer.wheelColliders[0].transform.position = new Vector3 (1, 1, 0);
		trailer.wheelColliders[1].transform.position = new Vector3 (-1, 5, 0);
		Frames (1);
		Assert.Equal (1f, trailer.wheelTransforms[0].position.y, 4);
		Assert.Equal (1f, trailer.wheelTransforms[0].position.x, 4);
		// The wheel whose collider sits at y 1 stays at y 1. The raised one hangs 0.6 below its
		// collider, at 4.4.
		Assert.Equal (4.4f, trailer.wheelTransforms[1].position.y, 4);
	}

	[Fact]
	public void TouchPedalRampsUpWhilePressed () {
		Load ("Level1");
		RCCUIController pedal = Find<RCCUIController> ();
		pedal.OnPointerDown (new PointerEventData ());
		Frames (10);
		// Ten frames held give 0.6, so input rises by 0.06 a frame.
		Assert.Equal (0.6f, pedal.input, 4);
	}

	[Fact]
	public void TouchPedalClampsAtOneAndFallsBackToZero () {
		Load ("Level1");
		RCCUIController pedal = Find<RCCUIController> ();
		pedal.OnPointerDown (new PointerEventData ());
		Frames (20);
		Assert.Equal (1f, pedal.input);
		pedal.OnPointerUp (new PointerEventData ());
		Frames (10);
		// Twenty frames would reach 1.2, so input stops at 1. After release it falls by 0.06 a
		// frame: 0.4 after ten frames, then 0 and not below after ten more.
		Assert.Equal (0.4f, pedal.input, 4);
		Frames (10);
		Assert.Equal (0f, pedal.input);
	}
}
