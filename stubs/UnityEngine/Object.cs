// Stand-in for the Unity engine: scene objects and their components, run by Engine's clock.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		// Copies a GameObject (name and tag) into the scene at that position.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			return copy;
		}
		public static void Destroy(Object obj) {
			// Removes the object from the scene at once, unlike Unity, which delays destruction
			// until after the current Update loop.
			Engine.scene.Remove((GameObject)obj);
		}
		public static void Destroy(Object obj, float t) {
			Engine.At(Engine.now + Engine.Ms(t), null, () => Destroy(obj));
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name) : this(name, true) {}
		internal GameObject(string name, bool inScene) {
			this.name = name;
			transform = AddComponent<Transform>();
			if (inScene) Engine.scene.Add(this);
		}
		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour behaviour) Engine.starting.Add(behaviour);
			return component;
		}
		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}
		public static GameObject[] FindGameObjectsWithTag(string tag) {
			// An undefined tag gives an empty array in this stub, unlike Unity, which throws.
			return Engine.scene.Where(g => g.tag == tag).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class MonoBehaviour : Component {
		// Runs to the first yield now; the rest on the clock.
		public void StartCoroutine(IEnumerator routine) {
			if (!routine.MoveNext()) return;
			float wait = routine.Current is WaitForSeconds w ? w.seconds : 0f;
			Engine.At(Engine.now + Engine.Ms(wait), gameObject, () => StartCoroutine(routine));
		}
		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Repeat(method, Engine.now + Engine.Ms(time), Engine.Ms(repeatRate));
		}
		void Repeat(MethodInfo method, long due, long rate) {
			Engine.At(due, gameObject, () => {
				method.Invoke(this, null);
				Repeat(method, due + rate, rate);
			});
		}
	}

	public class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}
