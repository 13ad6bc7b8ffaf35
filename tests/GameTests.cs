/*
 * Runs the game's scenes under xUnit: each test loads a scene by index, moves objects or taps
 * screen points, advances the engine frame by frame, then checks components, PlayerPrefs and scene
 * contents. xUnit builds a new instance for every test, so the constructor's reset of PlayerPrefs,
 * the scene loader and the quit flag runs before each one. Shared helpers find objects by name,
 * step frames for a given time and compare vectors within a tolerance, so each test reads as
 * scene, action and expectation.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps one scene for the whole run, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test for each thing the game does, in the example's scenes, with the branches each rests on.
public class GameTests {

	/// <summary>
	/// Clearing PlayerPrefs makes every test start from the defaults the scripts write themselves,
	/// so settings toggled by one test cannot leak into the next.
	/// </summary>
	public GameTests () {
		PlayerPrefs.DeleteAll();
		Engine.loader = Scenes.Build;
		Engine.quit = false;
	}

	static void Load (int index) {
		// One frame runs after the load, so the first assertions see the scene as it is after that
		// first frame.
		Application.LoadLevel(index);
		Engine.Frame();
	}

	static void Wait (float seconds) {
		// This keeps stepping until the summed Time.deltaTime reaches the requested time, so the
		// frame count is the time divided by the frame step, rounded up within float rounding. It
		// needs a positive Time.deltaTime to end.
		for (float t = 0; t < seconds; t += Time.deltaTime)
			Engine.Frame();
	}

	/// <summary>
	/// GameObject.Find returns null for a name missing from the scene, so a wrong name fails here
	/// with a null reference rather than a clear assertion.
	/// </summary>
	static T Get<T> (string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	static Transform Place (string name, float x, float z) {
		Transform t = GameObject.Find(name).transform;
		// The height is forced to 0 and only x and z are kept, so distance checks in the tests run
		// on the ground plane.
		t.position = new Vector3(x, 0, z);
		return t;
	}

	static int Zombies () { return Engine.scene.Count(g => g.GetComponent<ZombieCtrl>() != null); }

	/// <summary>
	/// The tolerance is on the full distance between the vectors, and the failure message shows
	/// both of them.
	/// </summary>
	static void Near (Vector3 expected, Vector3 actual) { Assert.True(Vector3.Distance(expected, actual) < 0.01f, expected + " != " + actual); }

	[Fact]
	public void MainMenuTogglesMusicAndSoundAndClicksWhileSoundIsOn () {
		Load(0);
		ilkmenu menu = Get<ilkmenu>("menu");
		AudioSource music = Get<AudioSource>("bgmusic"), click = Get<AudioSource>("tiklamasesi");
		Assert.Equal(1, PlayerPrefs.GetInt("muzikdurum"));
		Assert.True(music.isPlaying);

		// The click sounds only while the sound setting is still on before the tap. Turning sound
		// off plays it, and turning sound back on leaves it silent.
		Scenes.Tap(780, 30);
		Assert.False(music.isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("muzikdurum"));
		Assert.Same(menu.muzik2Texture, menu.muzikTexture);
		Assert.True(click.isPlaying);
		Scenes.Tap(780, 30);
		Assert.True(music.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("muzikdurum"));
		Assert.Same(menu.muzik1Texture, menu.muzikTexture);

		// The click is stopped first so the next check reflects only this tap.
		click.Stop();
		Scenes.Tap(720, 30);
		Assert.Equal(0, PlayerPrefs.GetInt("sesdurum"));
		Assert.Same(menu.ses2Texture, menu.sesTexture);
		Assert.True(click.isPlaying);
		click.Stop();
		Scenes.Tap(720, 30);
		Assert.Equal(1, PlayerPrefs.GetInt("sesdurum"));
		Assert.Same(menu.ses1Texture, menu.sesTexture);
		Assert.False(click.isPlaying);
	}

	[Fact]
	public void MainMenuOtherAndRateOnlyClickQuitQuitsPlayLoadsLevelSelect () {
		Load(0);
		AudioSource click = Get<AudioSource>("tiklamasesi");
		// These two taps only play the click, which the unchanged level and quit flag confirm.
		Scenes.Tap(720, 200);
		Assert.True(click.isPlaying);
		click.Stop();
		Scenes.Tap(720, 270);
		Assert.True(click.isPlaying);
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(Engine.quit);
		Scenes.Tap(720, 350);
		Assert.True(Engine.quit);
		Scenes.Tap(720, 120);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void LevelSelectFollowsMusicQuitsToMenuAndOpensOnlyLevelOne () {
		PlayerPrefs.SetInt("muzikdurum", 0);
		Load(1);
		Assert.False(Get<AudioSource>("bgmusic").isPlaying);
		// With only level one open, this tap stays on the level-select scene.
		Scenes.Tap(180, 60);
		Assert.Equal(1, Application.loadedLevel);
		Scenes.Tap(600, 360);
		Assert.Equal(0, Application.loadedLevel);
		Load(1);
		Scenes.Tap(100, 60);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void DogChasesWithinFiftyHurtsWithinTwoStandsWhileStoppedAndIsRemoved () {
		Load(2);
		kopekzarar health = Get<kopekzarar>("Player");
		menu kodlar = Get<menu>("Kodlar");
		Transform dog = GameObject.Find("kopek").transform;
		// The dog starts less than 30 along z, inside its 50 chase range and close enough that
		// health falls within two seconds.
		Assert.True(dog.position.z < 30);
		Assert.Equal(500, health.zararsayi);
		Wait(2);
		Assert.True(health.zararsayi < 500);

		// At z 100 the player is beyond the chase range of 50, so the dog holds still. At z 40 it
		// is within range, but the cleared movement flag keeps the dog still.
		Place("Player", 0, 100);
		Vector3 at = dog.position;
		Wait(0.1f);
		Assert.Equal(at, dog.position);
		Place("Player", 0, 40);
		kodlar.hareketkontrol = false;
		Wait(0.1f);
		Assert.Equal(at, dog.position);
		kodlar.kopeksil = false;
		Engine.Frame();
		Assert.Null(GameObject.Find("kopek"));
	}

	[Fact]
	public void HealthFallsOnTheBarUntilTheLevelFailsOnce () {
		Load(2);
		kopekzarar health = Get<kopekzarar>("Player");
		menu kodlar = Get<menu>("Kodlar");
		Assert.Equal(500, Get<EnergyBar>("canbar")._valueCurrent);
		// Twenty seconds of damage drains the bar from 500 to 0. After that, health stops changing
		// and the movement flag stays cleared.
		Wait(20);
		Assert.False(kodlar.hareketkontrol);
		Assert.Equal(0, Get<EnergyBar>("canbar")._valueCurrent);
		float last = health.zararsayi;
		Wait(1);
		Assert.Equal(last, health.zararsayi);

		// Calling the damage method again with the flag set takes 0.6 off, but it does not clear
		// the flag a second time. The comparison is rounded to 3 decimals.
		kodlar.hareketkontrol = true;
		health.zararveruzak();
		Assert.True(kodlar.hareketkontrol);
		Assert.Equal(last - 0.6f, health.zararsayi, 3);
	}

	[Fact]
	public void DogAnimatesAndBarksByDistance () {
		PlayerPrefs.SetInt("sesdurum", 1);
		Load(2);
		GameObject dog = GameObject.Find("kopek");
		Animation anim = dog.transform.GetComponentInChildren<Animation>();
		AudioSource bark = dog.GetComponent<AudioSource>();
		// The movement script is switched off so that the placed positions hold during each frame.
		dog.GetComponent<kopekhareketi>().enabled = false;
		Assert.Equal(WrapMode.Loop, anim["idle_03"].wrapMode);
		Assert.InRange(anim["idle_03"].normalizedTime, 0, 1);

		// At z 8 the dog runs and barks, and at z 2.5 it attacks. At z 60 it idles and the bark
		// stops.
		Place("kopek", 0, 8);
		Engine.Frame();
		Assert.True(anim.IsPlaying("run_fast"));
		Assert.True(bark.isPlaying);
		Place("kopek", 0, 2.5f);
		Engine.Frame();
		Assert.True(anim.IsPlaying("attack_03_zero_pos"));
		Place("kopek", 0, 60);
		Engine.Frame();
		Assert.True(anim.IsPlaying("idle_03"));
		Assert.False(bark.isPlaying);

		// With sound off, no bark plays. With movement off, even the attack distance leaves the
		// dog idle.
		PlayerPrefs.SetInt("sesdurum", 0);
		Place("kopek", 0, 8);
		Engine.Frame();
		Assert.False(bark.isPlaying);
		Get<menu>("Kodlar").hareketkontrol = false;
		Place("kopek", 0, 2.5f);
		Engine.Frame();
		Assert.True(anim.IsPlaying("idle_03"));
	}

	[Fact]
	public void StandingDogIdlesAgainAtEachReEnable () {
		Load(2);
		GameObject dog = GameObject.Find("duran kopek");
		Animation anim = dog.transform.GetComponentInChildren<Animation>();
		Assert.True(anim.IsPlaying("idle_03"));
		Assert.Equal(WrapMode.Loop, anim["idle_03"].wrapMode);
		anim.Play("run_fast");
		dog.SetActive(false);
		dog.SetActive(true);
		Assert.True(anim.IsPlaying("idle_03"));
	}

	[Fact]
	public void ZombieDogAttacksSoundsWithinTenAndBitesWithinThree () {
		Load(2);
		GameObject dog = GameObject.Find("zombi kopek");
		Animation anim = dog.transform.GetComponentInChildren<Animation>();
		AudioSource bark = dog.GetComponent<AudioSource>();
		Assert.True(anim.IsPlaying("attack"));
		Assert.Equal(WrapMode.Loop, anim["attack"].wrapMode);
		Assert.True(bark.isPlaying);
		// At z 2 the dog bites, and back at z 20 it attacks again with the bark stopped.
		Place("zombi kopek", 0, 2);
		Engine.Frame();
		Assert.True(anim.IsPlaying("bite"));
		Place("zombi kopek", 0, 20);
		Engine.Frame();
		Assert.True(anim.IsPlaying("attack"));
		Assert.False(bark.isPlaying);
	}

	[Fact]
	public void BirthPointBearsOneZombieThenASecondAfterOnePointFourSecondsAndRearms () {
		Load(2);
		Assert.Equal(1, Zombies());
		// The second zombie arrives between 1.3 s and 1.5 s, and no third follows in the next 2 s.
		Wait(1.3f);
		Assert.Equal(1, Zombies());
		Wait(0.2f);
		Assert.Equal(2, Zombies());
		Wait(2);
		Assert.Equal(2, Zombies());

		// The birth point does not act with the player far away. Bringing the player back to the
		// origin after the flag reset produces a third zombie.
		Place("Player", 0, 100);
		Get<menu>("Kodlar").kopeksil = false;
		Engine.Frame();
		Assert.Equal(2, Zombies());
		Place("Player", 0, 0);
		Engine.Frame();
		Assert.Equal(3, Zombies());
	}

	[Fact]
	public void ZombieWalksTurnsAttacksWithItsHandAndDiesOnce () {
		Load(2);
		Engine.Frame();
		ZombieCtrl zombie = Engine.scene.First(g => g.GetComponent<ZombieCtrl>() != null).GetComponent<ZombieCtrl>();
		Animator anim = zombie.GetComponent<Animator>();
		Collider hand = zombie.transform.Find("Hips/Spine/Spine1/Spine2/LeftArm/LeftForeArm/LeftHand").collider;
		// The assertion accepts any animator speed from 1.7 to 2.5.
		Assert.InRange(anim.speed, 1.7f, 2.5f);
		Assert.True(zombie.audio.isPlaying);
		Near(Vector3.forward, zombie.transform.rotation * Vector3.forward);
		Engine.Frame();
		Assert.True(anim.GetBool("walking"));
		Assert.False(anim.GetBool("attack"));
		Assert.False(hand.enabled);

		// Near the player, the zombie switches to attack, enables its hand collider and turns to
		// face +x.
		Place("Player", 1, -40);
		Wait(0.1f);
		Assert.True(anim.GetBool("attack"));
		Assert.True(hand.enabled);
		Near(Vector3.right, zombie.transform.rotation * Vector3.forward);

		// With life at 0, death starts a sound with no clip, sets "die" and makes the body
		// kinematic. A later frame plays no sound and does not turn the body, so death happens
		// once.
		zombie.life = 0;
		zombie.audio.Stop();
		Wait(0.1f);
		Assert.True(zombie.audio.isPlaying);
		Assert.Null(zombie.audio.clip);
		Assert.True(anim.GetBool("die"));
		Assert.True(zombie.rigidbody.isKinematic);
		zombie.audio.Stop();
		Place("Player", 0, 0);
		Wait(0.1f);
		Assert.False(zombie.audio.isPlaying);
		Near(Vector3.right, zombie.transform.rotation * Vector3.forward);
	}

	[Fact]
	public void MarkerFollowsSolkoseOnTheMapWithItsBoundsLocksAndDisabling () {
		Load(2);
		BlipFinish blip = Get<BlipFinish>("marker");
		Transform marker = blip.transform, solkose = GameObject.Find("solkose").transform;
		MiniMap map = Get<MiniMap>("MiniMap");
		// The marker's local position scales with zoom as (120, 80) times the zoom: 0.5 gives (60,
		// 40) and 2 gives (240, 160). The starting position differs while bounds are kept.
		Near(new Vector3(100, 80, 0), marker.localPosition);
		blip.KeepInBounds = false;
		map.ZoomLevel = 0.5f;
		solkose.eulerAngles = new Vector3(0, 30, 0);
		Engine.Frame();
		Near(new Vector3(60, 40, 0), marker.localPosition);
		Near(new Vector3(0.5f, 0.5f, 1), marker.localScale);
		// A 30 degree heading on solkose shows as 330, the negative angle around z.
		Near(new Vector3(0, 0, 330), marker.localEulerAngles);

		// With both locks on, scale and angle keep their values from zoom 0.5 while the position
		// follows the new zoom.
		blip.LockScale = true;
		blip.LockRotation = true;
		map.ZoomLevel = 2;
		solkose.eulerAngles = new Vector3(0, 90, 0);
		Engine.Frame();
		Near(new Vector3(240, 160, 0), marker.localPosition);
		Near(new Vector3(0.5f, 0.5f, 1), marker.localScale);
		Near(new Vector3(0, 0, 330), marker.localEulerAngles);

		// With the script disabled, moving solkose leaves the marker in place.
		blip.enabled = false;
		solkose.position = Vector3.zero;
		Engine.Frame();
		Near(new Vector3(240, 160, 0), marker.localPosition);
	}

	[Fact]
	public void SpeedAndGearShowGearWhileMovingRedRInReverseAndGreenNWhenStill () {
		Load(2);
		MotorControl motor = Get<MotorControl>("Player");
		Text gear = Get<Text>("hangivites");
		motor.currentGear = 2;
		// A speed of 1 still counts as standing, so the gear shows a green N even in gear 2.
		motor.speed = 1;
		Engine.Frame();
		Assert.Equal("N", gear.text);
		Assert.Equal(new Color(0, 255, 0), gear.color);
		// A speed of 12.9 is shown as "12" because the fraction is dropped, not rounded.
		motor.speed = 12.9f;
		motor.currentGear = 3;
		Engine.Frame();
		Assert.Equal("12", Get<Text>("hiz").text);
		Assert.Equal("3", gear.text);
		motor.currentGear = 0;
		Engine.Frame();
		Assert.Equal("R", gear.text);
		Assert.Equal(Color.red, gear.color);
	}

	[Fact]
	public void ChaseCameraEasesBehindOrInFrontAndLooksAtThePlayer () {
		Load(2);
		SmoothFollow2 follow = Get<SmoothFollow2>("Main Camera");
		Transform camera = follow.transform;
		Engine.Frame();
		Assert.True(camera.position.y > 0 && camera.position.y < 1);
		Wait(3);
		Near(new Vector3(0, 3, -3), camera.position);
		Near(new Vector3(0, -3, 3).normalized, camera.rotation * Vector3.forward);

		// Without the follow-behind setting, the camera eases toward the side in front of the
		// player. Without smooth rotation, it points at the player in the very next frame.
		follow.followBehind = false;
		follow.smoothRotation = false;
		Engine.Frame();
		Near((-camera.position).normalized, camera.rotation * Vector3.forward);
		Wait(3);
		Near(new Vector3(0, 3, 3), camera.position);
	}

	[Fact]
	public void MirrorFacesAwayFromThePlayer () {
		Load(2);
		Transform mirror = Place("ayna", 3, -4);
		Engine.Frame();
		// The expected direction is (3, 0, -4) divided by its length 5, pointing the same way as
		// the mirror's own offset from the origin.
		Near(new Vector3(0.6f, 0, -0.8f), mirror.localRotation * Vector3.forward);
	}

	[Fact]
	public void CameraCullDistancesAreTheLodDistances () {
		Load(2);
		LODcam lod = Get<LODcam>("Main Camera");
		lod.lodDistances = new float[32];
		Engine.Frame();
		// Assert.Same requires the camera to hold this very array, not a copy of it.
		Assert.Same(lod.lodDistances, Camera.main.layerCullDistances);
	}

	[Fact]
	public void MeshIsTurnedRoundOnAwakeWithNormalsRecomputed () {
		Load(2);
		Mesh mesh = Get<MeshFilter>("arac").mesh;
		// Two vertices and three normals checked against (0, 0, -1) show the mesh after the turn
		// on Awake, with its normals computed again.
		Near(new Vector3(-1, 0, -2), mesh.vertices[0]);
		Near(new Vector3(1, 0, -2), mesh.vertices[2]);
		Assert.Equal(3, mesh.normals.Length);
		Assert.All(mesh.normals, n => Near(new Vector3(0, 0, -1), n));
	}
}
