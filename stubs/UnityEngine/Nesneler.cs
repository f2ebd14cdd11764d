// Stands in for the Unity engine: objects, components, the transform hierarchy and Instantiate.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool yok;
		string ad = string.Empty;
		public virtual string name { get => ad; set => ad = value; }

		/// <summary>A destroyed object equals null and is false, as in the engine.</summary>
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.yok;
		public static bool operator ==(Object a, Object b)
		{
			if (ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
			if (ReferenceEquals(b, null)) return a.yok;
			if (ReferenceEquals(a, null)) return b.yok;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();
		/// <summary>
		/// The bare name is returned here, while Unity's ToString adds the object's type in
		/// parentheses after the name.
		/// </summary>
		public override string ToString() => name;

		/// <summary>Destroyed at the end of the frame.</summary>
		public static void Destroy(Object o) { if (!ReferenceEquals(o, null)) Motor.silinecekler.Add(o); }

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			Transform k = KaynakTransform(original);
			return Kopya(original, parent, k.localPosition, k.localRotation, true);
		}
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => Kopya(original, null, position, rotation, false);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => Kopya(original, parent, position, rotation, false);

		static Transform KaynakTransform(Object o) => o is GameObject g ? g.transform : ((Component)o).transform;

		/// <summary>Deep copy of the hierarchy; fields that point inside it point at the copy.</summary>
		static T Kopya<T>(T original, Transform parent, Vector3 pos, Quaternion rot, bool yerel) where T : Object
		{
			Transform kaynak = KaynakTransform(original);
			var esler = new Dictionary<Object, Object>();
			GameObject yeni = Kopyala(kaynak.gameObject, esler);
			yeni.name = kaynak.gameObject.name + "(Clone)";
			Transform t = yeni.transform;
			t.ls = kaynak.ls;
			if (parent != null) t.SetParent(parent, false);
			if (yerel) { t.lp = pos; t.lr = rot; }
			else { t.position = pos; t.rotation = rot; }
			foreach (var c in esler.Values) if (c is Component bc) Alanlar.Esle(bc, esler);
			Motor.surum++;
			return (T)esler[original];
		}

		static GameObject Kopyala(GameObject k, Dictionary<Object, Object> esler)
		{
			var g = new GameObject(k.name, k.transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes);
			g.tag = k.tag;
			g.aktif = k.aktif;
			esler[k] = g;
			esler[k.transform] = g.transform;
			g.transform.lp = k.transform.lp; g.transform.lr = k.transform.lr; g.transform.ls = k.transform.ls;
			if (k.transform is RectTransform rk) ((RectTransform)g.transform).sizeDelta = rk.sizeDelta;
			foreach (var c in k.bilesenler)
			{
				if (c is Transform) continue;
				Component y = Alanlar.Klonla(c);
				y.go = g;
				g.bilesenler.Add(y);
				esler[c] = y;
			}
			foreach (var cocuk in k.transform.cocuklar)
			{
				GameObject cg = Kopyala(cocuk.gameObject, esler);
				cg.transform.ust = g.transform;
				Motor.kokler.Remove(cg);
				g.transform.cocuklar.Add(cg.transform);
			}
			return g;
		}
	}

	/// <summary>Copies components the way the engine serialises them.</summary>
	static class Alanlar
	{
		const BindingFlags Hepsi = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly Assembly motor = typeof(Object).Assembly;

		/// <summary>Engine components are copied whole; scripts are made anew and get their serialised fields.</summary>
		internal static Component Klonla(Component c)
		{
			Type t = c.GetType();
			if (t.Assembly == motor)
			{
				var y = (Component)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
				y.KopyaSonrasi();
				return y;
			}
			var yeni = (Component)Activator.CreateInstance(t);
			for (Type s = t; s != null && s.Assembly != motor; s = s.BaseType)
				foreach (var f in s.GetFields(Hepsi))
					if (Serilesir(f)) f.SetValue(yeni, Derin(f.GetValue(c)));
			return yeni;
		}
		static bool Serilesir(FieldInfo f) => !f.IsStatic && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField)));

		/// <summary>Arrays and serialisable classes are copied, as serialisation does.</summary>
		static object Derin(object v)
		{
			if (v is Array a)
			{
				var y = (Array)a.Clone();
				for (int i = 0; i < y.Length; i++) y.SetValue(Derin(y.GetValue(i)), i);
				return y;
			}
			if (v != null && !(v is Object) && !(v is string) && v.GetType().IsClass && v.GetType().IsSerializable)
			{
				object y = Activator.CreateInstance(v.GetType());
				foreach (var f in v.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					f.SetValue(y, Derin(f.GetValue(v)));
				return y;
			}
			return v;
		}

		/// <summary>Points the references of a copied component at the copies.</summary>
		internal static void Esle(object o, Dictionary<Object, Object> esler)
		{
			for (Type s = o.GetType(); s != null && s != typeof(Component); s = s.BaseType)
				foreach (var f in s.GetFields(Hepsi))
				{
					if (f.IsStatic || f.FieldType.IsValueType || f.FieldType == typeof(string)) continue;
					object v = f.GetValue(o);
					object y = Cevir(v, esler);
					if (!ReferenceEquals(v, y)) f.SetValue(o, y);
				}
		}
		static object Cevir(object v, Dictionary<Object, Object> esler)
		{
			if (v is Object u) return esler.TryGetValue(u, out var k) ? k : v;
			if (v is Array a)
			{
				for (int i = 0; i < a.Length; i++) a.SetValue(Cevir(a.GetValue(i), esler), i);
				return v;
			}
			if (v != null && !(v is string) && v.GetType().IsSerializable && v.GetType().IsClass && !(v is Delegate)) Esle(v, esler);
			return v;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> bilesenler = new List<Component>();
		internal bool aktif = true;
		internal bool prefab;
		/// <summary>
		/// Any string is accepted as a tag here, while Unity throws when the tag is not defined in
		/// the project's tag list.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
			transform.go = this;
			bilesenler.Add(transform);
			Motor.kokler.Add(this);
			Motor.surum++;
			foreach (var t in components) AddComponent(t);
		}

		public bool activeSelf => aktif;
		public bool activeInHierarchy => aktif && (transform.ust == null || transform.ust.gameObject.activeInHierarchy);
		public void SetActive(bool a) { if (aktif != a) { aktif = a; Motor.surum++; } }

		public T GetComponent<T>()
		{
			foreach (var c in bilesenler) if (c is T t) return t;
			return default;
		}
		public Component GetComponent(Type t)
		{
			foreach (var c in bilesenler) if (t.IsInstanceOfType(c)) return c;
			return null;
		}
		/// <summary>Self first, then children depth first; active objects only.</summary>
		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy) return default;
			T t = GetComponent<T>();
			if (t != null) return t;
			foreach (var c in transform.cocuklar)
			{
				t = c.gameObject.GetComponentInChildren<T>();
				if (t != null) return t;
			}
			return default;
		}
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type t)
		{
			if (t == typeof(Transform)) return transform;
			if (t == typeof(RectTransform))
			{
				if (transform is RectTransform r) return r;
				var y = new RectTransform { go = this, ust = transform.ust, cocuklar = transform.cocuklar, lp = transform.lp, lr = transform.lr, ls = transform.ls };
				foreach (var c in y.cocuklar) c.ust = y;
				if (y.ust != null) y.ust.cocuklar[y.ust.cocuklar.IndexOf(transform)] = y;
				bilesenler[0] = y;
				transform = y;
				return y;
			}
			foreach (RequireComponent g in t.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(g.tip) == null) AddComponent(g.tip);
			var b = (Component)Activator.CreateInstance(t);
			b.go = this;
			bilesenler.Add(b);
			Motor.surum++;
			return b;
		}

		/// <summary>Active objects of the loaded scene only.</summary>
		public static GameObject Find(string name)
		{
			// Each object's name is compared with the whole string. Unity walks a name containing
			// '/' as a hierarchy path, but here such a name matches only an object that literally
			// bears it.
			foreach (var g in Motor.kokler.ToArray())
			{
				var b = Ara(g, name);
				if (b != null) return b;
			}
			return null;
		}
		static GameObject Ara(GameObject g, string ad)
		{
			if (!g.aktif || g.yok) return null;
			if (g.name == ad) return g;
			foreach (var c in g.transform.cocuklar)
			{
				var b = Ara(c.gameObject, ad);
				if (b != null) return b;
			}
			return null;
		}

		/// <summary>
		/// Every shape gets a BoxCollider and a MeshRenderer here. Unity also adds a MeshFilter and
		/// picks the collider by shape, for example a SphereCollider for a sphere or a MeshCollider
		/// for a plane.
		/// </summary>
		public static GameObject CreatePrimitive(PrimitiveType type) => new GameObject(type.ToString(), typeof(BoxCollider), typeof(MeshRenderer));
	}

	public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public string tag { get => go.tag; set => go.tag = value; }
		public override string name { get => go.name; set => go.name = value; }
		public T GetComponent<T>() => go.GetComponent<T>();
		public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
		/// <summary>Lets an engine component drop what a copy must not share.</summary>
		internal virtual void KopyaSonrasi() { }
	}

	public class Behaviour : Component
	{
		bool acik = true;
		public bool enabled { get => acik; set { acik = value; Motor.surum++; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool basladi;
		/// <summary>Calls the named method of this script after the delay.</summary>
		public void Invoke(string methodName, float time) => Motor.Zamanla(this, methodName, time);
	}

	public class Transform : Component
	{
		internal Vector3 lp;
		internal Quaternion lr = Quaternion.identity;
		internal Vector3 ls = Vector3.one;
		internal Transform ust;
		internal List<Transform> cocuklar = new List<Transform>();

		public Transform parent { get => ust; set => SetParent(value); }
		public void SetParent(Transform p) => SetParent(p, true);
		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 pos = position, olc = lossyScale;
			Quaternion rot = rotation;
			if (ust != null) ust.cocuklar.Remove(this); else Motor.kokler.Remove(go);
			ust = p;
			if (p != null) p.cocuklar.Add(this); else if (!go.prefab) Motor.kokler.Add(go);
			Motor.surum++;
			if (!worldPositionStays) return;
			position = pos; rotation = rot;
			Vector3 u = p != null ? p.lossyScale : Vector3.one;
			ls = new Vector3(Bol(olc.x, u.x), Bol(olc.y, u.y), Bol(olc.z, u.z));
		}
		static float Bol(float a, float b) => b == 0 ? 0 : a / b;

		public Vector3 localPosition { get => lp; set => lp = value; }
		public Quaternion localRotation { get => lr; set => lr = value.Birim(); }
		public Vector3 localScale { get => ls; set => ls = value; }
		public Vector3 localEulerAngles { get => lr.eulerAngles; set => lr = Quaternion.Euler(value); }
		public Vector3 lossyScale => ust == null ? ls : Vector3.Scale(ust.lossyScale, ls);
		public Vector3 position
		{
			get => ust == null ? lp : ust.TransformPoint(lp);
			set => lp = ust == null ? value : ust.InverseTransformPoint(value);
		}
		public Quaternion rotation
		{
			get => ust == null ? lr : ust.rotation * lr;
			set => lr = (ust == null ? value : Quaternion.Inverse(ust.rotation) * value).Birim();
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;

		public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
			return new Vector3(Bol(v.x, s.x), Bol(v.y, s.y), Bol(v.z, s.z));
		}

		public int childCount => cocuklar.Count;
		public Transform GetChild(int i) => cocuklar[i];
		/// <summary>A direct child by name, active or not.</summary>
		public Transform Find(string n)
		{
			// Only direct children are matched by their full name. Unity also takes a '/' path to
			// reach deeper descendants, which here finds nothing unless a child has that literal
			// name.
			foreach (var c in cocuklar) if (c.name == n && !c.yok) return c;
			return null;
		}

		public void Rotate(Vector3 eulers) => lr = (lr * Quaternion.Euler(eulers)).Birim();
		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 f = worldPosition - position;
			if (f != Vector3.zero) rotation = Quaternion.LookRotation(f);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}

	[AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	/// <summary>
	/// The header text is dropped, while Unity's attribute keeps it in a public header field.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }
	/// <summary>
	/// min and max are dropped, while Unity's attribute keeps them in public fields of those names.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)] public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute { internal Type tip; public RequireComponent(Type type) { tip = type; } }

	public static class Debug
	{
		/// <summary>
		/// The message goes to standard output, while Unity sends it to its own console and log
		/// file.
		/// </summary>
		public static void Log(object message) => Console.WriteLine(message);
	}
}
