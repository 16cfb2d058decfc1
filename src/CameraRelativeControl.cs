/*
 * Plain data holder for the target transform and the ancarOn flag.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class CameraRelativeControl : MonoBehaviour
{
		public Transform targetTrs;//moved by ConMarking//
		public bool ancarOn;
}
