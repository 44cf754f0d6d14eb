/*
 * Holds one mirror's settings and builds, enables or disables its camera. createCamera must run
 * first, because cam stays null until then.
 */
using UnityEngine;

[System.Serializable]
public class rearView
{
	public string name = "Mirror";
	public Transform pointer;
	public Vector3 position;
	public Rect rect;
	public float fieldOfView = 30;
	public float nearClipPlane = 3.5f;
	
	private Camera cam;
	
	public virtual void enableCamera () {
		cam.enabled = true;
	}
	
	public virtual void disableCamera () {
		cam.enabled = false;
	}
	
	public virtual void createCamera (GameObject obj) {
		if (pointer)
			position = obj.transform.InverseTransformPoint(pointer.position);
		
		GameObject cm;
		
		cm = new GameObject("Mirror_" + name);
		cm.transform.parent = obj.transform;
		cm.transform.localPosition = position;
		// The camera aims one unit along the object's local back direction from the mirror
		// position, so it faces rearward.
		cm.transform.LookAt(obj.transform.TransformPoint(position-Vector3.forward));
				
		cam = cm.AddComponent<Camera>();
		cam.depth = 7;
		cam.rect = rect;
		cam.fieldOfView = fieldOfView;
		cam.nearClipPlane = nearClipPlane;
		
		cm.AddComponent(typeof(RearViewController));
	}
}
