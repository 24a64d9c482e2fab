/*
 * Each frame copies the target's world position onto this object, and also its forward direction
 * when faceForward is set.
 */
using UnityEngine;

public class FollowTransform : MonoBehaviour {
	
	
	
	public Transform targetTransform;
	public bool faceForward;
	
	
	private Transform thisTransform;
	
	void Start () {
		thisTransform = transform;
	}
	
	void Update () {
		thisTransform.position = targetTransform.position;
		if (faceForward)
			thisTransform.forward = targetTransform.forward;
	}	
}
