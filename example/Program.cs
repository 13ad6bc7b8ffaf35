// The host's part of the game, as Unity would play it: it builds the scenes that the scripts look
// things up in, runs the frames and feeds the touches read from standard input. Art and sounds are
// blank placeholders with names.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scenes.Build is the engine's loader, so it always runs on a scene that Engine.Load has just
/// emptied. Everything the scripts and Status later look up by name or tag must be created here.
/// </summary>
public static class Scenes {

	// Scene 0 is the main menu, 1 the level select and 2 the first level.
	public static void Build (int index) {
		// Indexes 0 and 1 share the two sounds and differ only in the menu script: ilkmenu for 0,
		// level for 1. Any index of 2 or more builds the level.
		if (index < 2) {
			Sound("bgmusic");
			Sound("tiklamasesi");
			Art(new GameObject("menu").AddComponent(index == 0 ? typeof(ilkmenu) : typeof(level)));
			return;
		}
		// Status and the move and drive commands find the player by the name "Player". The tag
		// serves the scripts that search by tag.
		GameObject player = new GameObject("Player", typeof(MotorControl));
		player.tag = "Player";
		MotorGUI gui = player.AddComponent<MotorGUI>();
		// Status reads the speed and gear back through these Text objects by their names "hiz" and
		// "hangivites", so the names must stay as they are.
		gui.hizgosterge = new GameObject("hiz").AddComponent<Text>();
		gui.vites = new GameObject("vites").AddComponent<Text>();
		gui.hangivites = new GameObject("hangivites").AddComponent<Text>();
		player.AddComponent<kopekzarar>();
		new GameObject("Kodlar", typeof(menu));
		new GameObject("canbar", typeof(EnergyBar));
		GameObject finish = new GameObject("solkose");
		finish.transform.position = new Vector3(120, 0, 80);
		// The rect spans -100 to 100 on both axes. With MiniMap's ZoomLevel of 1, MoveInside turns
		// the finish's map point (120, 80) into (100, 80).
		GameObject map = new GameObject("MiniMap", typeof(RectTransform), typeof(MiniMap));
		((RectTransform)map.transform).rect = new Rect(-100, -100, 200, 200);
		GameObject marker = new GameObject("marker", typeof(RectTransform));
		marker.transform.parent = map.transform;
		marker.AddComponent<BlipFinish>();
		// Camera.main finds a camera only through the "MainCamera" tag.
		GameObject camera = new GameObject("Main Camera", typeof(Camera), typeof(LODcam));
		camera.tag = "MainCamera";
		camera.AddComponent<SmoothFollow2>().target = player.transform;
		new GameObject("ayna").AddComponent<RearLookAt>().target = player.transform;
		// The player starts at the origin, so the first status line shows the dogs at distances
		// 30.0, 20.0 and 8.0.
		Dog("kopek", new Vector3(0, 0, 30), typeof(CharacterController), typeof(kopekhareketi), typeof(kopekanimasyon));
		Dog("duran kopek", new Vector3(20, 0, 0), typeof(kopekanimasyonduran));
		Dog("zombi kopek", new Vector3(-8, 0, 0), typeof(zombianimasyon));

		GameObject zombie = new GameObject("zombie", typeof(Animator), typeof(AudioSource), typeof(Rigidbody), typeof(ZombieAnimatorController));
		Transform bone = zombie.transform;
		// Builds a chain of bones, each one the child of the last. The loop leaves bone on
		// LeftHand, which gets the collider and the attack point.
		foreach (string name in "Hips/Spine/Spine1/Spine2/LeftArm/LeftForeArm/LeftHand".Split('/')) {
			GameObject child = new GameObject(name);
			child.transform.parent = bone;
			bone = child.transform;
		}
		bone.gameObject.AddComponent<Collider>();
		bone.gameObject.AddComponent<ZombieHandAtkPoint>();
		Art(zombie.AddComponent<ZombieCtrl>());
		GameObject birthPoint = new GameObject("ZombieBirthPoint");
		birthPoint.transform.position = new Vector3(0, 0, -40);
		// Prefab takes the zombie and all its bones out of the scene. The template then runs no
		// frames, Find can't see it, and the zombie count in Status includes only the copies made
		// from it.
		birthPoint.AddComponent<ZombieBirthPointCtrl>().prefabZombie = Engine.Prefab(zombie).transform;

		GameObject car = new GameObject("arac", typeof(MeshFilter));
		Mesh mesh = new Mesh();
		mesh.vertices = new[] { new Vector3(1, 0, 2), new Vector3(0, 1, 2), new Vector3(-1, 0, 2) };
		mesh.triangles = new[] { 0, 1, 2 };
		car.GetComponent<MeshFilter>().mesh = mesh;
		car.AddComponent<RotatePivot180>();
	}

	// One frame with a touch and a GUI click at a screen point, origin top left.
	public static void Tap (float x, float y) {
		// Touch positions have their origin at the bottom left, so y is flipped. With a screen
		// height of 480, a tap at y 100 becomes a touch at 380, while the GUI click keeps 100.
		Input.touches = new[] { new Touch { position = new Vector2(x, Screen.height - y), phase = TouchPhase.Began } };
		Engine.click = new Vector2(x, y);
		Engine.Frame();
	}

	static void Sound (string name) {
		// The object is named after its sound so that Status can find "bgmusic".
		new GameObject(name, typeof(AudioSource)).GetComponent<AudioSource>().clip = new AudioClip { name = name };
	}

	// A dog with its model's Animation on a child.
	static void Dog (string name, Vector3 position, params Type[] scripts) {
		GameObject dog = new GameObject(name, typeof(AudioSource));
		dog.transform.position = position;
		// The Animation sits on a child, so Status reaches it through GetComponentInChildren.
		new GameObject("model", typeof(Animation)).transform.parent = dog.transform;
		foreach (Type script in scripts)
			Art(dog.AddComponent(script));
	}

	// Fills each texture and sound the inspector would set with a placeholder named after the field.
	static Component Art (Component script) {
		// Only public or [SerializeField] fields of a Texture type, or of AudioClip, are filled.
		// Each placeholder is created from the field's own type, so a Texture2D field gets a
		// Texture2D.
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && (typeof(Texture).IsAssignableFrom(f.FieldType) || f.FieldType == typeof(AudioClip))) {
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
				asset.name = f.Name;
				f.SetValue(script, asset);
			}
		return script;
	}
}

// Stands in for the zombie's animator controller asset: its state follows the bools ZombieCtrl sets.
public class ZombieAnimatorController : MonoBehaviour {
	void Update () {
		Animator anim = GetComponent<Animator>();
		// Die takes priority over attack, and attack over walk. The state is set again every frame
		// from the current bools.
		anim.Play(anim.GetBool("die") ? "Base Layer.Die" : anim.GetBool("attack") ? "Base Layer.Attack" : "Base Layer.Walk");
	}
}

public static class Program {

	public static void Main () {
		// The loader must be set before the first frame, because LoadLevel only records the index
		// and that first Frame then builds scene 0.
		Engine.loader = Scenes.Build;
		Application.LoadLevel(0);
		Engine.Frame();
		Console.WriteLine(Status());
		string line;
		// The loop ends at the end of input or after Application.Quit.
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			float[] n = new float[2];
			// "wait" needs one number and every other command needs two. An unknown command with
			// two numbers passes this check and still gets the help line.
			bool ok = words.Length == (words[0] == "wait" ? 2 : 3);
			for (int i = 1; ok && i < words.Length; i++)
				ok = float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i - 1]);
			GameObject player = GameObject.Find("Player");
			// The level before the command is recorded, so a load that the command starts can be
			// detected afterwards.
			int shown = Application.loadedLevel;
			if (ok && words[0] == "tap")
				Scenes.Tap(n[0], n[1]);
			else if (ok && words[0] == "move" && player != null) {
				player.transform.position = new Vector3(n[0], 0, n[1]);
				Engine.Frame();
			}
			else if (ok && words[0] == "drive" && player != null) {
				player.GetComponent<MotorControl>().speed = n[0];
				player.GetComponent<MotorControl>().currentGear = (int)n[1];
				Engine.Frame();
			}
			else if (ok && words[0] == "wait")
				for (float t = 0; t < n[0]; t += Time.deltaTime)
					Engine.Frame();
			else {
				// The help line also covers a wrong word count, an unparsable number, and move or
				// drive outside a level. In these cases no frame runs and no status is printed.
				Console.WriteLine("commands: tap X Y, wait SECONDS, and in a level: move X Z, drive SPEED GEAR");
				continue;
			}
			// A scene just loaded shows itself after its first frame.
			if (Application.loadedLevel != shown)
				Engine.Frame();
			Console.WriteLine(Engine.quit ? "quit" : Status());
		}
	}

	// One line of what the current scene shows.
	static string Status () {
		// Scenes 0 and 1 report the music and the "sesdurum" preference, which reads 0 until it is
		// set.
		if (Application.loadedLevel < 2)
			return string.Format("scene {0}: music {1}, sound {2}", Application.loadedLevel,
				GameObject.Find("bgmusic").GetComponent<AudioSource>().isPlaying ? "playing" : "stopped", PlayerPrefs.GetInt("sesdurum"));
		Transform player = GameObject.Find("Player").transform;
		string status = string.Format("scene 2: health {0}, speed {1}, gear \"{2}\"", GameObject.Find("canbar").GetComponent<EnergyBar>()._valueCurrent,
			Label("hiz"), Label("hangivites"));
		foreach (string name in new[] { "kopek", "duran kopek", "zombi kopek" }) {
			GameObject dog = GameObject.Find(name);
			if (dog == null) {
				status += string.Format(", {0} gone", name);
				continue;
			}
			Animation anim = dog.transform.GetComponentInChildren<Animation>();
			// The dog's state is the first listed clip that its Animation is playing. When none is
			// playing, FirstOrDefault gives null, which prints as nothing.
			status += string.Format(CultureInfo.InvariantCulture, ", {0} {1:F1} {2}", name, Vector3.Distance(player.position, dog.transform.position),
				new[] { "idle_03", "run_fast", "attack_03_zero_pos", "attack", "bite" }.FirstOrDefault(anim.IsPlaying));
		}
		// "Level failed" is "yes" once menu.levelfailed has cleared hareketkontrol.
		return status + string.Format(", zombies {0}, marker {1}, level failed {2}", Engine.scene.Count(g => g.GetComponent<ZombieCtrl>() != null),
			GameObject.Find("marker").transform.localPosition, GameObject.Find("Kodlar").GetComponent<menu>().hareketkontrol ? "no" : "yes");
	}

	static string Label (string name) { return GameObject.Find(name).GetComponent<Text>().text; }
}
