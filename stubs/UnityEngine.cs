// A plain stand-in for the Unity engine: only what the game calls.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2(float x, float y) {
		public float x = x, y = y;
		public static Vector2 zero => new();
		public float magnitude => System.MathF.Sqrt(x * x + y * y);
		/// <summary>
		/// A zero vector gives NaN here, whereas Unity returns zero.
		/// </summary>
		public Vector2 normalized => this * (1 / magnitude);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new(a.x - b.x, a.y - b.y);
		public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
		public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
	}

	public struct Vector3(float x, float y, float z) {
		public float x = x, y = y, z = z;
		public float magnitude => System.MathF.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => this * (1 / magnitude);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
	}

	public struct Quaternion { public static Quaternion identity; }
	public struct LayerMask;
	public class HeaderAttribute(string header) : System.Attribute;
	public class RangeAttribute(float min, float max) : System.Attribute;
	public class HideInInspector : System.Attribute;
	public class SerializeField : System.Attribute;

	public class Object {
		/// <summary>
		/// Unlike Unity, objects exist only while listed here, and FindObjectsOfType also returns
		/// inactive ones.
		/// </summary>
		protected static List<Object> live = new();

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component {
			// A shallow copy on a fresh GameObject, unlike Unity, which clones the whole
			// GameObject.
			var copy = (T)original.MemberwiseClone();
			copy.gameObject = new() { transform = new() { position = position } };
			live.Add(copy);
			return copy;
		}

		/// <summary>
		/// Removal is immediate, while Unity destroys at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj) => live.RemoveAll(o => o == obj || o is Component c && c.gameObject == obj);
		public static T[] FindObjectsOfType<T>() => live.OfType<T>().ToArray();
	}

	public class GameObject : Object {
		public string tag;
		public bool activeSelf = true;
		public Transform transform = new();
		public void SetActive(bool value) => activeSelf = value;
	}
	public class Transform { public Vector3 position, forward = new(0, 0, 1); public Quaternion rotation; }
	public class RectTransform : Transform { public Vector2 sizeDelta, anchoredPosition; }

	public class Component : Object {
		public GameObject gameObject = new();
		public Transform transform => gameObject.transform;
		public Component() { live.Add(this); SendMessage("Awake"); SendMessage("OnEnable"); }

		/// <summary>
		/// Only this component's non-public methods are found, while Unity calls public ones on
		/// every script of the GameObject.
		/// </summary>
		public void SendMessage(string name, object value = null) =>
			GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, value == null ? null : [value]);
	}

	public class MonoBehaviour : Component;
	public class Rigidbody : Component { public void MovePosition(Vector3 position) => transform.position = position; }
	public class Collision { public GameObject gameObject; }
	public class Canvas : Component;
	public class Camera : Component;
	public class ParticleSystem : Component;
	public class AudioSource : Component { public void Play() => System.Console.WriteLine("AudioSource.Play"); }
	public static class Handheld { public static void Vibrate() => System.Console.WriteLine("Handheld.Vibrate"); }
	public static class Time { public static float fixedDeltaTime = 0.02f; }

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
	}
}

namespace UnityEngine.UI {
	public class Toggle : Component { public bool isOn; }
	public class Text : Component { public string text; }
}

namespace UnityEngine.EventSystems {
	public class PointerEventData { public Vector2 position; }
	public interface IDragHandler { void OnDrag(PointerEventData eventData); }
	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}
