// Stand-in for the Unity 4 engine (UnityEngine): only the members that the game and its example
// host call. It keeps the scene's objects and sends the engine's messages: Awake once, then
// OnEnable, when a behaviour becomes active in the hierarchy, OnDisable when it stops being, Start
// once before its first Update, Update each frame. A Rigidbody's velocity moving its transform is
// all the physics there is, and nothing is drawn. Engine.step() runs a frame, Engine.clear() empties
// the scene. Quaternion keeps Euler angles rather than four numbers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		/// <summary>The key held down in the next frame, as Input.GetKeyDown names it.</summary>
		public static string keyDown;

		internal static List<MonoBehaviour> activeBehaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach(GameObject go in objects.ToArray())
			{
				if(!go.activeInHierarchy)
				{
					continue;
				}
				foreach(Component component in go.components)
				{
					if(component is MonoBehaviour)
					{
						behaviours.Add((MonoBehaviour)component);
					}
				}
			}
			return behaviours;
		}

		public static void step()
		{
			foreach(GameObject go in objects.ToArray())
			{
				if(go.rigidbody != null && go.activeInHierarchy)
				{
					go.transform.position += go.rigidbody.velocity * Time.deltaTime;
				}
			}
			foreach(MonoBehaviour behaviour in activeBehaviours())
			{
				if(!behaviour.isStarted && behaviour.gameObject.activeInHierarchy)
				{
					behaviour.isStarted = true;
					behaviour.send("Start",null);
				}
			}
			foreach(MonoBehaviour behaviour in activeBehaviours())
			{
				if(behaviour.isStarted && behaviour.gameObject.activeInHierarchy)
				{
					behaviour.send("Update",null);
				}
			}
			keyDown = null;
		}

		public static void clear()
		{
			foreach(GameObject go in objects.ToArray())
			{
				Object.Destroy(go);
			}
		}
	}

	public class Object
	{
		public string name;
		internal bool isDestroyed;

		/// <summary>A destroyed object equals null, as in the engine.</summary>
		public static bool operator ==(Object a,Object b)
		{
			bool isANull = (object)a == null || a.isDestroyed;
			bool isBNull = (object)b == null || b.isDestroyed;
			return (isANull && isBNull) || (object)a == (object)b;
		}

		public static bool operator !=(Object a,Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return this == other as Object;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>The first component of that type on an active object.</summary>
		public static Object FindObjectOfType(Type type)
		{
			foreach(MonoBehaviour behaviour in Engine.activeBehaviours())
			{
				if(type.IsInstanceOfType(behaviour))
				{
					return behaviour;
				}
			}
			return null;
		}

		/// <summary>
		/// This does nothing here, unlike Unity, which keeps the object alive through the next
		/// scene load.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}

		/// <summary>
		/// Destruction is immediate here, while Unity destroys the object after the current Update
		/// loop.
		/// </summary>
		public static void Destroy(Object target)
		{
			GameObject go = target as GameObject;
			if(go != null)
			{
				go.SetActive(false);
				foreach(Transform child in go.transform)
				{
					Destroy(child.gameObject);
				}
				foreach(Component component in go.components)
				{
					component.isDestroyed = true;
				}
				Engine.objects.Remove(go);
			}
			target.isDestroyed = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		private bool isActiveSelf = true;
		private bool wasActiveInHierarchy = true;

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public bool activeSelf
		{
			get { return isActiveSelf; }
		}

		public bool activeInHierarchy
		{
			get { return isActiveSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public void SetActive(bool value)
		{
			isActiveSelf = value;
			hierarchyChanged();
		}

		/// <summary>Sends Awake, OnEnable or OnDisable where the hierarchy's change turned this object on or off.</summary>
		internal void hierarchyChanged()
		{
			bool isActive = activeInHierarchy;
			if(isActive != wasActiveInHierarchy)
			{
				wasActiveInHierarchy = isActive;
				foreach(Component component in components.ToArray())
				{
					if(component is MonoBehaviour)
					{
						((MonoBehaviour)component).setActive(isActive);
					}
				}
			}
			foreach(Transform child in transform)
			{
				child.gameObject.hierarchyChanged();
			}
		}

		public T GetComponent<T>() where T : Component
		{
			foreach(Component component in components)
			{
				if(component is T)
				{
					return (T)component;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			if(wasActiveInHierarchy && component is MonoBehaviour)
			{
				(component as MonoBehaviour).setActive(true);
			}
			return component;
		}

		public void SendMessage(string methodName,object value = null)
		{
			foreach(Component component in components.ToArray())
			{
				if(component is MonoBehaviour)
				{
					((MonoBehaviour)component).send(methodName,value);
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool isAwake;
		internal bool isStarted;

		internal void setActive(bool isActive)
		{
			if(isActive && !isAwake)
			{
				isAwake = true;
				send("Awake",null);
			}
			send(isActive ? "OnEnable" : "OnDisable",null);
		}

		/// <summary>Calls the behaviour's own method of that name, if it has one, as the engine's messages do.</summary>
		internal void send(string methodName,object value)
		{
			MethodInfo method = GetType().GetMethod(methodName,BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method == null || isDestroyed)
			{
				return;
			}
			try
			{
				method.Invoke(this,method.GetParameters().Length == 0 ? null : new object[] {value});
			}
			catch(TargetInvocationException e)
			{
				// An exception in a message is rethrown here and ends the program, while Unity
				// logs it and goes on with the frame.
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}

	public class Transform : Component, IEnumerable
	{
		/// <summary>
		/// position here is world-only, so moving a parent leaves its children where they are,
		/// unlike Unity.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3(1,1,1);
		private Transform mParent;
		private List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return mParent; }
			set
			{
				if(mParent != null)
				{
					mParent.children.Remove(this);
				}
				mParent = value;
				// Setting parent to null throws here, while Unity moves the object to the root.
				value.children.Add(this);
				gameObject.hierarchyChanged();
			}
		}

		public Vector3 forward
		{
			get { return rotation * new Vector3(0,0,1); }
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
	}

	public class Camera : Component
	{
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x,float y,float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0,0,0); }
		}

		public static Vector3 up
		{
			get { return new Vector3(0,1,0); }
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}

		public static Vector3 operator +(Vector3 a,Vector3 b)
		{
			return new Vector3(a.x + b.x,a.y + b.y,a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a,Vector3 b)
		{
			return new Vector3(a.x - b.x,a.y - b.y,a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a,float d)
		{
			return new Vector3(a.x * d,a.y * d,a.z * d);
		}

		public static Vector3 Lerp(Vector3 a,Vector3 b,float t)
		{
			return a + (b - a) * Mathf.Clamp(t,0,1);
		}

		public override string ToString()
		{
			return "(" + x.ToString("0.0") + ", " + y.ToString("0.0") + ", " + z.ToString("0.0") + ")";
		}
	}

	public struct Quaternion
	{
		/// <summary>Degrees, each from 0 to 360.</summary>
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x,float y,float z)
		{
			Quaternion rotation;
			rotation.eulerAngles = new Vector3(wrap(x),wrap(y),wrap(z));
			return rotation;
		}

		static float wrap(float degrees)
		{
			degrees %= 360;
			return degrees < 0 ? degrees + 360 : degrees;
		}

		/// <summary>Turns v about z, then x, then y, as the engine applies Euler angles.</summary>
		public static Vector3 operator *(Quaternion rotation,Vector3 v)
		{
			Vector3 a = rotation.eulerAngles * Mathf.Deg2Rad;
			v = new Vector3(v.x * Mathf.Cos(a.z) - v.y * Mathf.Sin(a.z),v.x * Mathf.Sin(a.z) + v.y * Mathf.Cos(a.z),v.z);
			v = new Vector3(v.x,v.y * Mathf.Cos(a.x) - v.z * Mathf.Sin(a.x),v.y * Mathf.Sin(a.x) + v.z * Mathf.Cos(a.x));
			return new Vector3(v.x * Mathf.Cos(a.y) + v.z * Mathf.Sin(a.y),v.y,v.z * Mathf.Cos(a.y) - v.x * Mathf.Sin(a.y));
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);
		public const float Rad2Deg = (float)(180 / Math.PI);

		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Atan2(float y,float x) { return (float)Math.Atan2(y,x); }
		public static float Max(float a,float b) { return Math.Max(a,b); }
		public static int Max(int a,int b) { return Math.Max(a,b); }
		public static int Min(int a,int b) { return Math.Min(a,b); }
		public static float Clamp(float value,float min,float max) { return Math.Min(Math.Max(value,min),max); }

		public static float MoveTowards(float current,float target,float maxDelta)
		{
			return Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static float Range(float min,float max)
		{
			// max is never returned here, while Unity's float Range can return either end.
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	public static class Time
	{
		/// <summary>
		/// The frame time is fixed at a thirtieth of a second here, while Unity measures the real
		/// time of the last frame.
		/// </summary>
		public static float deltaTime = 1f / 30;
	}

	public static class Input
	{
		public static bool GetKeyDown(string name)
		{
			return name == Engine.keyDown;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public enum RuntimePlatform {OSXEditor,OSXPlayer,WindowsPlayer,WindowsEditor,IPhonePlayer,Android,LinuxPlayer}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		/// <summary>Outside the repository, as the engine's is.</summary>
		public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),"unity3d","game");

		/// <summary>A device would open the address; here it is printed.</summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}
	}

	public enum iPhoneGeneration {Unknown,iPhone5,iPad1Gen,iPad2Gen,iPad3Gen,iPad4Gen,iPad5Gen,iPadMini1Gen,iPadMini2Gen,iPadUnknown = 10002}

	public static class iPhoneSettings
	{
		public static iPhoneGeneration generation;
	}
}
