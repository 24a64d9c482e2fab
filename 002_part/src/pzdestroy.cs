using UnityEngine;

public class pzdestroy : MonoBehaviour {
	public float y;
	public float x;
	public float z;
	// Use this for initialization
	void Start () {
		y=gameObject.transform.rotation.y;
		x=gameObject.transform.rotation.x;
		z=gameObject.transform.rotation.z;
	}
	
	// Update is called once per frame
	void Update () {
		// These are quaternion components, not Euler angles. Any drift over 0.2 from the start
		// value destroys the object after 2 seconds.
		if(Mathf.Abs( gameObject.transform.rotation.y-y)>0.2f||Mathf.Abs( gameObject.transform.rotation.x-x)>0.2f||Mathf.Abs( gameObject.transform.rotation.z-z)>0.2f){
			Destroy(this.gameObject,2);
		
	}
}
}
