// Stands in for the Unity engine: plain physics (bodies, wheels holding a body on the ground, a towing joint,
// box raycasts and collision messages). Torque, suspension and friction settings are kept as values.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }
	[Flags] public enum RigidbodyConstraints { None = 0, FreezeRotationX = 16 }
	public enum ConfigurableJointMotion { Locked, Limited, Free }

	public class Rigidbody : Component
	{
		internal Vector3 kuvvet, tork;
		public float mass { get; set; } = 1;
		public float drag { get; set; }
		public float angularDrag { get; set; } = 0.05f;
		public RigidbodyInterpolation interpolation { get; set; }
		public RigidbodyConstraints constraints { get; set; }
		public Vector3 centerOfMass { get; set; }
		public Vector3 velocity { get; set; }
		public bool isKinematic { get; set; }
		public void AddForce(Vector3 force) => kuvvet += force;
		/// <summary>
		/// The position is ignored, so no torque results; Unity also turns the body.
		/// </summary>
		public void AddForceAtPosition(Vector3 force, Vector3 position) => kuvvet += force;
		/// <summary>
		/// Summed torque never turns the body here and is cleared each step; Unity applies it.
		/// </summary>
		public void AddTorque(Vector3 torque) => tork += torque;
	}

	public class Collider : Component
	{
		bool acik = true;
		public bool enabled { get => acik; set { acik = value; Motor.surum++; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
	}

	public struct JointSpring { public float spring, damper, targetPosition; }
	public struct SoftJointLimit { public float limit; }
	public struct WheelFrictionCurve { public float extremumSlip, extremumValue, asymptoteSlip, asymptoteValue, stiffness; }

	public class WheelCollider : Collider
	{
		public float brakeTorque { get; set; }
		public float motorTorque { get; set; }
		public float steerAngle { get; set; }
		public JointSpring suspensionSpring { get; set; }
		public float suspensionDistance { get; set; }
		public float mass { get; set; }
		public float radius { get; set; }
		public float wheelDampingRate { get; set; }
		public WheelFrictionCurve forwardFriction { get; set; }
		public WheelFrictionCurve sidewaysFriction { get; set; }
	}

	/// <summary>With a connectedBody it tows that body: its connectedAnchor stays on the anchor.</summary>
	public class ConfigurableJoint : Component
	{
		public bool autoConfigureConnectedAnchor { get; set; } = true;
		public Rigidbody connectedBody { get; set; }
		public Vector3 anchor { get; set; }
		public Vector3 connectedAnchor { get; set; }
		public ConfigurableJointMotion xMotion { get; set; }
		public ConfigurableJointMotion yMotion { get; set; }
		public ConfigurableJointMotion zMotion { get; set; }
		public ConfigurableJointMotion angularXMotion { get; set; }
		public ConfigurableJointMotion angularYMotion { get; set; }
		public ConfigurableJointMotion angularZMotion { get; set; }
		public SoftJointLimit highAngularXLimit { get; set; }
		public SoftJointLimit lowAngularXLimit { get; set; }
		public SoftJointLimit angularYLimit { get; set; }
	}

	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
		public Collider collider { get; internal set; }
	}

	public class Collision
	{
		public Transform transform { get; internal set; }
		public Vector3 relativeVelocity { get; internal set; }
	}

	public static class Physics
	{
		/// <summary>Against the enabled box colliders; a ray that starts inside a box misses it.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 yon = direction.normalized;
			float enYakin = float.MaxValue;
			// Only enabled BoxColliders are tested, with no layer mask; Unity's Raycast tests
			// every collider shape.
			foreach (var b in Fizik.Kutular())
			{
				var k = new Fizik.Kutu(b);
				float tmin = float.MinValue, tmax = float.MaxValue;
				bool isabet = true;
				for (int i = 0; i < 3 && isabet; i++)
				{
					float e = Vector3.Dot(k.eksen[i], origin - k.merkez), f = Vector3.Dot(k.eksen[i], yon), h = k.yari[i];
					if (Math.Abs(f) < 1e-9f) { isabet = Math.Abs(e) <= h; continue; }
					float t1 = (-h - e) / f, t2 = (h - e) / f;
					tmin = Math.Max(tmin, Math.Min(t1, t2));
					tmax = Math.Min(tmax, Math.Max(t1, t2));
				}
				if (!isabet || tmin > tmax || tmin < 0 || tmin > maxDistance || tmin >= enYakin) continue;
				enYakin = tmin;
				hitInfo = new RaycastHit { point = origin + yon * tmin, distance = tmin, collider = b };
			}
			return enYakin < float.MaxValue;
		}
	}

	static class Fizik
	{
		static HashSet<(Rigidbody, Collider)> temaslar = new HashSet<(Rigidbody, Collider)>();

		internal static List<BoxCollider> Kutular() => Motor.Bul<BoxCollider>().Where(b => b.enabled).ToList();

		internal struct Kutu
		{
			public Vector3 merkez, yari;
			public Vector3[] eksen;
			public Kutu(BoxCollider b)
			{
				Transform t = b.transform;
				merkez = t.TransformPoint(b.center);
				Vector3 s = Vector3.Scale(b.size, t.lossyScale) * 0.5f;
				yari = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
				Quaternion r = t.rotation;
				eksen = new[] { r * Vector3.right, r * Vector3.up, r * Vector3.forward };
			}
			/// <summary>Separating axis test of two turned boxes; touching is no overlap.</summary>
			public bool Kesisir(Kutu o)
			{
				var eksenler = new List<Vector3>(eksen.Concat(o.eksen));
				foreach (var a in eksen) foreach (var b in o.eksen) { var c = Vector3.Cross(a, b); if (c.sqrMagnitude > 1e-8f) eksenler.Add(c.normalized); }
				foreach (var l in eksenler)
				{
					float ra = 0, rb = 0;
					for (int i = 0; i < 3; i++) { ra += yari[i] * Math.Abs(Vector3.Dot(eksen[i], l)); rb += o.yari[i] * Math.Abs(Vector3.Dot(o.eksen[i], l)); }
					if (Math.Abs(Vector3.Dot(o.merkez - merkez, l)) >= ra + rb) return false;
				}
				return true;
			}
		}

		static Rigidbody Govde(Component c)
		{
			for (Transform t = c.transform; t != null; t = t.parent)
				if (t.GetComponent<Rigidbody>() is Rigidbody r) return r;
			return null;
		}

		internal static void Adimla()
		{
			float dt = Motor.Adim;
			var govdeler = Motor.Bul<Rigidbody>().Where(r => !r.isKinematic).ToList();
			var tekerler = Motor.Bul<WheelCollider>();
			var eklemler = Motor.Bul<ConfigurableJoint>().Where(j => j.connectedBody && !j.connectedBody.isKinematic).ToList();
			// A towed body goes where its joint puts it.
			foreach (var rb in govdeler.Where(r => !eklemler.Any(j => j.connectedBody == r)))
			{
				// No gravity is added here, unlike a Unity Rigidbody, which uses gravity by
				// default.
				rb.velocity = (rb.velocity + rb.kuvvet / rb.mass * dt) * Mathf.Clamp01(1 - rb.drag * dt);
				var t = tekerler.Where(w => Govde(w) == rb).ToList();
				if (t.Count > 0) TekerlerleTut(rb, t, dt);
				rb.transform.position += rb.velocity * dt;
				rb.kuvvet = Vector3.zero;
				rb.tork = Vector3.zero;
			}
			foreach (var cj in eklemler) Cek(cj, dt);
			Carpismalar(govdeler);
		}

		/// <summary>On its wheels a body moves only along its heading and turns with the front wheels.</summary>
		static void TekerlerleTut(Rigidbody rb, List<WheelCollider> t, float dt)
		{
			Transform tr = rb.transform;
			Vector3 ileri = tr.forward; ileri.y = 0; ileri = ileri.normalized;
			// motorTorque, brakeTorque, suspension and friction are never read; Unity's wheels
			// drive, brake and spring with them.
			float hiz = Vector3.Dot(rb.velocity, ileri);
			rb.velocity = ileri * hiz;
			float on = t.Max(w => w.transform.localPosition.z), arka = t.Min(w => w.transform.localPosition.z);
			float dingil = on - arka;
			float aci = t.Where(w => w.transform.localPosition.z > on - 0.01f).Average(w => w.steerAngle);
			if (dingil > 0.1f) tr.RotateAround(tr.position, Vector3.up, hiz * Mathf.Tan(aci * Mathf.Deg2Rad) / dingil * Mathf.Rad2Deg * dt);
		}

		/// <summary>The towed body is turned to face the anchor and placed so its connectedAnchor is on it.</summary>
		static void Cek(ConfigurableJoint cj, float dt)
		{
			Transform t = cj.connectedBody.transform;
			Vector3 a = cj.transform.TransformPoint(cj.anchor), eski = t.position, yon = a - eski;
			yon.y = 0;
			if (yon.magnitude > 1e-3f) t.rotation = Quaternion.LookRotation(yon);
			t.position = a - t.rotation * Vector3.Scale(t.lossyScale, cj.connectedAnchor);
			cj.connectedBody.velocity = (t.position - eski) / dt;
		}

		/// <summary>OnCollisionEnter when a body's boxes first overlap another box; joined bodies don't collide.</summary>
		static void Carpismalar(List<Rigidbody> govdeler)
		{
			var kutular = Kutular();
			var sahip = kutular.ToDictionary(k => k, k => Govde(k));
			var eklemler = Motor.Bul<ConfigurableJoint>().Where(j => j.connectedBody).ToList();
			var simdi = new HashSet<(Rigidbody, Collider)>();
			foreach (var rb in govdeler)
			{
				var kendi = kutular.Where(k => sahip[k] == rb).Select(k => new Kutu(k)).ToList();
				if (kendi.Count == 0) continue;
				foreach (var diger in kutular)
				{
					Rigidbody o = sahip[diger];
					if (o == rb || (o != null && eklemler.Any(j => (Govde(j) == rb && j.connectedBody == o) || (Govde(j) == o && j.connectedBody == rb)))) continue;
					var dk = new Kutu(diger);
					// Overlaps are only reported and never pushed apart, unlike Unity's
					// collisions.
					if (!kendi.Any(k => k.Kesisir(dk))) continue;
					simdi.Add((rb, diger));
					if (temaslar.Contains((rb, diger))) continue;
					Vector3 bagil = rb.velocity - (o != null ? o.velocity : Vector3.zero);
					Gonder(rb.gameObject, new Collision { transform = o != null ? o.transform : diger.transform, relativeVelocity = bagil });
					var geri = new Collision { transform = rb.transform, relativeVelocity = bagil };
					Gonder(diger.gameObject, geri);
					if (o != null && o.gameObject != diger.gameObject) Gonder(o.gameObject, geri);
				}
			}
			temaslar = simdi;
		}

		static void Gonder(GameObject g, Collision c)
		{
			foreach (var mb in g.bilesenler.OfType<MonoBehaviour>().ToList()) Motor.Cagir(mb, "OnCollisionEnter", c);
		}
	}
}
