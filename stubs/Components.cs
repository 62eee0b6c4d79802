// Stand-in of the Unity engine's components and values, not the engine: only the members that the scripts in src/
// call, and what a host needs to set them up and look at them.
using System.Collections.Generic;

namespace UnityEngine {

	public class Collider : Behaviour {}

	public class MeshCollider : Collider {}

	public class Renderer : Behaviour {
		public Material material = new Material();
	}

	public class Material {
		public Color color = new Color(1, 1, 1);
		public Texture mainTexture;
	}

	// A blank placeholder: no pixels, only a name.
	public class Texture {
		public string name;
	}

	public class Light : Behaviour {
		public Color color = new Color(1, 1, 1);
	}

	public class Camera : Behaviour {}

	public class AudioSource : Behaviour {}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color green { get { return new Color(0, 1, 0); } }

		public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public float yMin { get { return y; } }

		public override string ToString() { return "(" + x + ", " + y + ", " + width + ", " + height + ")"; }
	}

	public struct Vector2 {
		public float x, y;
	}

	public enum WrapMode { Loop }

	public class AnimationState {
		public string name;
		public float speed = 1, time;
	}

	public class Animation : Behaviour {
		public readonly List<AnimationState> states = new List<AnimationState>();
		public WrapMode wrapMode;
		public bool isPlaying { get; private set; }

		public AnimationState this[string name] { get { return states.Find(s => s.name == name); } }

		// For a host, as the editor gives the component its clips.
		public void AddClip(string name) { states.Add(new AnimationState { name = name }); }

		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }

		public void Rewind() { foreach (AnimationState s in states) s.time = 0; }

		// While it plays, each frame moves its states on by the frame's length times their speed.
		internal void Advance(float length) {
			if (enabled && isPlaying) foreach (AnimationState s in states) s.time += length * s.speed;
		}
	}
}
