using UnityEngine;

public class T4MBillBObjSC : MonoBehaviour {
   
	

	//render and  transform
	[HideInInspector]
	public  Renderer Render;  //render 
	/// <summary>
	/// Public, so still serialized though hidden from the Inspector.
	/// </summary>
	[HideInInspector]
	public  Transform Transf;  //transform	


}
