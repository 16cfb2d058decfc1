// Stand-in for the Unity engine, not the engine: only what src/ calls, so the scripts build and run.
using System;
using System.Collections.Generic;
namespace UnityEngine;

public record struct Vector3(float x, float y, float z);
public struct Ray { public Vector3 origin, direction; }
public struct RaycastHit { public Vector3 point; }
public record WaitForSeconds(float seconds);
public static class Random
{
		static System.Random random = new();
		public static int Range(int min, int max) => random.Next(min, max);//max left out//
}
public static class Input//set by the caller, in place of a touch screen//
{
		public static int touchCount;
		public static Vector3 mousePosition;
}
public class GameObject
{
		public static List<GameObject> all = new();
		public string tag;
		public int layer;
		public Transform transform;
		List<Component> components = new();
		public GameObject(){ transform = AddComponent<Transform>(); all.Add(this); }
		public T AddComponent<T>() where T : Component, new(){
				var c = new T { gameObject = this };
				components.Add(c);
				return c;
		}
		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		/// <summary>
		/// Unity throws for an undefined tag; this stub gives null.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => all.Find(o => o.tag == tag);
}
public class Component
{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Camera camera => (Camera)gameObject.GetComponent(typeof(Camera));
		public Rigidbody rigidbody => (Rigidbody)gameObject.GetComponent(typeof(Rigidbody));
}
public class MonoBehaviour : Component { }
public class Transform : Component { public Vector3 position; }
public class Camera : Component
{
		public Ray ScreenPointToRay(Vector3 p){
				var o = transform.position;
				// Unity projects through the camera's view; this stub just offsets the camera
				// position by the screen x and y and always aims along +z.
				return new Ray { origin = new Vector3(o.x + p.x, o.y + p.y, o.z), direction = new Vector3(0, 0, 1) };
		}
}
public class Rigidbody : Component
{
		public List<Vector3> forces = new();//in order, with no physics//
		public void AddForce(Vector3 force) => forces.Add(force);
}
public class SphereCollider : Component { public float radius; }
public static class Physics
{
		//the nearest sphere in the mask that the ray enters within maxDistance//
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask){
				hit = new RaycastHit();
				bool found = false;
				Vector3 o = ray.origin, d = ray.direction;
				foreach (var g in GameObject.all){
						var s = (SphereCollider)g.GetComponent(typeof(SphereCollider));
						// Only SphereColliders are hit, unlike Unity, which tests every collider.
						if (s == null || (layerMask >> g.layer & 1) == 0) continue;
						Vector3 c = g.transform.position;
						float x = c.x - o.x, y = c.y - o.y, z = c.z - o.z, b = x * d.x + y * d.y + z * d.z;
						float t = b - (float)Math.Sqrt(b * b - x * x - y * y - z * z + s.radius * s.radius);
						if (!(t >= 0 && t <= maxDistance)) continue;//NaN: missed//
						maxDistance = t;
						found = true;
						hit.point = new Vector3(o.x + d.x * t, o.y + d.y * t, o.z + d.z * t);
				}
				return found;
		}
}
