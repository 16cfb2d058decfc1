/*
 * Tests the two coroutines by stepping their enumerators by hand and reading each yielded
 * WaitForSeconds instead of waiting. Each test then checks the recorded forces, or the control's
 * target and ancarOn. Scene builds the same layout as the example program, with the bone's
 * position and layer as parameters.
 */
using UnityEngine;
using Xunit;

public class ScriptTests
{
		/// <summary>
		/// xUnit makes a new instance per test, so this resets the static object list and the touch
		/// count before each test.
		/// </summary>
		public ScriptTests(){ GameObject.all.Clear(); Input.touchCount = 0; }

		[Fact]
		public void NunoPushesUpEverySecond(){
				var body = new GameObject().AddComponent<Rigidbody>();
				var e = body.gameObject.AddComponent<ConNuno>().Start();
				e.MoveNext();
				Assert.Equal(1f, ((WaitForSeconds)e.Current).seconds);
				Assert.Empty(body.forces);
				for (int i = 0; i < 20; i++) e.MoveNext();
				Assert.Equal(20, body.forces.Count);
				Assert.All(body.forces, f => Assert.True(f.x >= 100 && f.x < 300 && f.y >= 1000 && f.y < 1300 && f.z >= 100 && f.z < 300));
		}

		//camera at the origin, target at (0,0,5), a bone, a touch at (3,2)//
		static (System.Collections.IEnumerator, CameraRelativeControl) Scene(float x, float y, float z, int layer){
				var cam = new GameObject();
				cam.AddComponent<Camera>();
				var crc = new GameObject { tag = "Player" }.AddComponent<CameraRelativeControl>();
				crc.targetTrs = new GameObject().transform;
				crc.targetTrs.position = new Vector3(0, 0, 5);
				var bone = new GameObject { layer = layer };
				bone.transform.position = new Vector3(x, y, z);
				bone.AddComponent<SphereCollider>().radius = 0.5f;
				Input.touchCount = 1;
				Input.mousePosition = new Vector3(3, 2, 0);
				return (cam.AddComponent<ConMarking>().Start(), crc);
		}

		[Fact]
		public void TouchOnBoneMovesTargetOnce(){
				// The ray starts at (3,2,0) and runs along +z, and the bone lies 0.2 off its line,
				// so the ray enters the bone at about z 9.54.
				var (e, crc) = Scene(3.2f, 2, 10, 8);
				e.MoveNext();
				Assert.Equal(new Vector3(3, 2, 5), crc.targetTrs.position);
				Assert.True(crc.ancarOn);
				Input.mousePosition.x = 3.4f;
				e.MoveNext();
				Assert.Equal(3f, crc.targetTrs.position.x);
				Input.touchCount = 0;
				e.MoveNext();
				Assert.False(crc.ancarOn);
		}

		/// <summary>
		/// At (9,9) the ray passes about 9.2 from the centre, so the square root is NaN and the ray
		/// misses. At z 51 the sphere is entered at 50.5.
		/// </summary>
		[Theory]
		[InlineData(9, 9, 10, 8)]//empty space//
		[InlineData(3, 2, 10, 9)]//another layer//
		[InlineData(3, 2, 51, 8)]//beyond 50//
		public void TouchOffBoneMovesNothing(float x, float y, float z, int layer){
				var (e, crc) = Scene(x, y, z, layer);
				e.MoveNext();
				Assert.Equal(new Vector3(0, 0, 5), crc.targetTrs.position);
				Assert.False(crc.ancarOn);
		}
}
