/*
 * Each frame, writes a rotation matrix to the shared material's _Rotation property. The rotation
 * is Time.time * mfSpeed degrees about Z, pivoting on mRotationCenter in UV space.
 */
using UnityEngine;

public class RotateUV : MonoBehaviour 
{
	private Renderer myRenderer;

	public float mfSpeed = 10.0f;
	public Vector2 mRotationCenter = new Vector2(0.5f, 0.5f);
	// Use this for initialization
	void Start ()
	{
		myRenderer = GetComponent<Renderer> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		Quaternion cQuaternion = Quaternion.Euler(0, 0, Time.time * mfSpeed);

		Matrix4x4 cRotateMatrix = Matrix4x4.TRS(Vector3.zero, cQuaternion, Vector3.one);

		Matrix4x4 cTranslateMatrix1 = Matrix4x4.TRS(-mRotationCenter, Quaternion.identity, Vector3.one);
		Matrix4x4 cTranslateMatrix2 = Matrix4x4.TRS(mRotationCenter, Quaternion.identity, Vector3.one);
		// The rightmost matrix applies first: shift the pivot to the origin, rotate, then shift
		// back. At mfSpeed 10 and 9 s the angle is 90°.
		myRenderer.sharedMaterial.SetMatrix("_Rotation", cTranslateMatrix2 * cRotateMatrix * cTranslateMatrix1); 
	}
}
