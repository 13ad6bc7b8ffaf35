// Stand-in of Unity's built-in components and assets that the game's scripts use: audio, animation,
// physics flags, camera, mesh, GUI texture and the script attributes. No sound, physics or drawing:
// each keeps the state the scripts set and read.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Texture : Object {}
	public class Texture2D : Texture {}
	public class GUISkin : Object {}
	public class AudioClip : Object {}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
		public void PlayOneShot (AudioClip clip) { isPlaying = true; }
	}

	public enum WrapMode { Default, Once, Loop }

	public class AnimationState {
		public WrapMode wrapMode;
		public float normalizedTime;
	}

	// Holds a state for each clip name asked for; Play keeps the clip's time when it already plays.
	public class Animation : Behaviour {
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		public AnimationState this[string name] {
			get {
				if (!states.ContainsKey(name))
					states[name] = new AnimationState();
				return states[name];
			}
		}

		public bool Play (string animation) {
			playing = animation;
			return true;
		}

		public bool IsPlaying (string name) { return playing == name; }
	}

	public struct AnimatorStateInfo {
		public int nameHash;
	}

	// The controller asset is not here: the host's Play sets the current state, as the asset would.
	public class Animator : Behaviour {
		public float speed = 1;
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		int state;

		public static int StringToHash (string name) { return name.GetHashCode(); }

		public void SetBool (string name, bool value) { bools[name] = value; }
		public bool GetBool (string name) { bool value; bools.TryGetValue(name, out value); return value; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex) { return new AnimatorStateInfo { nameHash = state }; }
		public void Play (string stateName) { state = StringToHash(stateName); }

		internal override Component Copy () {
			Animator copy = (Animator)base.Copy();
			copy.bools = new Dictionary<string, bool>(bools);
			return copy;
		}
	}

	public class Rigidbody : Component {
		public bool isKinematic;
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	// No physics: Move moves the object as asked, and the host says whether it stands on the ground.
	public class CharacterController : Collider {
		public bool isGrounded = true;

		public void Move (Vector3 motion) { transform.position = transform.position + motion; }
	}

	public class Camera : Behaviour {
		public float[] layerCullDistances = new float[32];

		// The first camera tagged "MainCamera".
		public static Camera main {
			get {
				GameObject g = GameObject.FindWithTag("MainCamera");
				return g == null ? null : g.GetComponent<Camera>();
			}
		}
	}

	public class Mesh : Object {
		Vector3[] meshVertices = new Vector3[0], meshNormals = new Vector3[0];
		int[] meshTriangles = new int[0];

		public Vector3[] vertices { get { return (Vector3[])meshVertices.Clone(); } set { meshVertices = (Vector3[])value.Clone(); } }
		public Vector3[] normals { get { return (Vector3[])meshNormals.Clone(); } set { meshNormals = (Vector3[])value.Clone(); } }
		public int[] triangles { get { return (int[])meshTriangles.Clone(); } set { meshTriangles = (int[])value.Clone(); } }

		// Each vertex's normal is the normalized sum of the faces it belongs to, clockwise facing front.
		public void RecalculateNormals () {
			meshNormals = new Vector3[meshVertices.Length];
			for (int i = 0; i + 2 < meshTriangles.Length; i += 3) {
				int a = meshTriangles[i], b = meshTriangles[i + 1], c = meshTriangles[i + 2];
				Vector3 face = Vector3.Cross(meshVertices[b] - meshVertices[a], meshVertices[c] - meshVertices[a]).normalized;
				meshNormals[a] = meshNormals[a] + face;
				meshNormals[b] = meshNormals[b] + face;
				meshNormals[c] = meshNormals[c] + face;
			}
			for (int i = 0; i < meshNormals.Length; i++)
				meshNormals[i] = meshNormals[i].normalized;
		}
	}

	public class MeshFilter : Component {
		public Mesh mesh;
	}

	public class GUITexture : Behaviour {
		public Rect pixelInset;
		public Texture texture;
	}

	public class SerializeField : Attribute {}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu (string menuName) {}
	}

	public class RequireComponent : Attribute {
		public Type requiredComponent;

		public RequireComponent (Type requiredComponent) { this.requiredComponent = requiredComponent; }
	}
}
