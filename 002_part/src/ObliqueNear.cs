using UnityEngine;

public class ObliqueNear : MonoBehaviour {
	
	public Transform plane;
	
	public Matrix4x4 CalculateObliqueMatrix (Matrix4x4 projection, Vector4 clipPlane)
	{
		// q is the clip-space frustum corner opposite the plane, mapped back into camera space.
		Vector4 q = projection.inverse * new Vector4(
			Mathf.Sign(clipPlane.x), 
			Mathf.Sign(clipPlane.y), 
			1.0f, 
			1.0f
			);
		// This scales the plane so the far plane passes through q. Matrix4x4 is column-major, so
		// 2, 6, 10 and 14 are the third row.
		Vector4 c = clipPlane * (2.0F / (Vector4.Dot (clipPlane, q)));
		// third row = clip plane - fourth row
		projection [2] = c.x - projection [3];
		projection [6] = c.y - projection [7];
		projection [10] = c.z - projection [11];
		projection [14] = c.w - projection [15];
		
		return projection;        
	}
	
	// Appel√© avant que la cam√©ra ne termine le culling
	public void OnPreCull(){
		Matrix4x4 projectionMatrix = camera.projectionMatrix;
		Matrix4x4 lookatMatrix = camera.worldToCameraMatrix;
		// calcule les coordonn√©es du plan dans le frustrum 3D de la cam√©ra
		Vector3 planePointToCamera = lookatMatrix.MultiplyPoint (plane.position);
		// The normal is always world down. The plane transform supplies only its position.
		Vector3 planeNormalToCamera = lookatMatrix.MultiplyVector (-Vector3.up);
		planeNormalToCamera.Normalize();
		Vector4 pPlane = planeNormalToCamera;
		pPlane.w = -Vector3.Dot (planeNormalToCamera, planePointToCamera);
		
		// applique la projection oblique
		camera.projectionMatrix = CalculateObliqueMatrix (projectionMatrix, pPlane);
	}
}
