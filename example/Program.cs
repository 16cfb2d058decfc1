/*
 * Simulates a scene with 0.01 s frames and reads one touch from each pair of command-line numbers.
 * Touch i is held during frames i*100 to i*100+49. Each coroutine steps only on the frame its last
 * WaitForSeconds named, and state is printed whenever it changes.
 */
using System;
using System.Collections;
using UnityEngine;
//the engine's part: scene, 0.01 s frames, touches from args//
var cam = new GameObject();
cam.AddComponent<Camera>();
var crc = new GameObject { tag = "Player" }.AddComponent<CameraRelativeControl>();
crc.targetTrs = new GameObject().transform;
crc.targetTrs.position = new Vector3(0, 0, 5);
var bone = new GameObject { layer = 8 };
bone.transform.position = new Vector3(3, 2, 10);
bone.AddComponent<SphereCollider>().radius = 0.5f;
var body = bone.AddComponent<Rigidbody>();
IEnumerator[] co = { cam.AddComponent<ConMarking>().Start(), bone.AddComponent<ConNuno>().Start() };
int[] wake = { 0, 0 };
int touches = args.Length / 2;
string State() => $"target {crc.targetTrs.position}, ancarOn {crc.ancarOn}, pushes {body.forces.Count}";
var last = State();
Console.WriteLine("start " + last);
for (int f = 0; f <= touches * 100 + 100; f++){
		int i = f / 100;
		Input.touchCount = i < touches && f % 100 < 50 ? 1 : 0;
		if (Input.touchCount == 1) Input.mousePosition = new Vector3(float.Parse(args[2 * i]), float.Parse(args[2 * i + 1]), 0);
		for (int c = 0; c < 2; c++)
				if (f == wake[c] && co[c].MoveNext()) wake[c] += (int)Math.Round(((WaitForSeconds)co[c].Current).seconds * 100);
		var now = State();
		if (now != last) Console.WriteLine($"{f / 100.0:0.00}s " + (last = now));
}
foreach (var v in body.forces) Console.WriteLine("push " + v);
