/*
 * Hides a wheel's mesh and puts five wheel colliders in its place, fanned around the wheel and
 * sized from the mesh bounds. Start does the setup once, but only after the parent's
 * VehicleController reports hasSetup. If the parent, controller or MeshFilter is missing, Start
 * exits early and doScript stays false.
 */
using UnityEngine;

[System.Serializable]
public class SolidAxleWheel : MonoBehaviour
{
	private bool doScript = false;
	public Transform wheelToMimic;
	
	private VehicleController VC;
	private bool doSetup = true;
	private WheelCollider[] cols;
	private Bounds bounds;
	private float radius;
	private float rotation;
	private float FB;
	private float RL;
	
	public virtual void Start ()
	{	
		GameObject g;
		
		g = transform.parent.gameObject;
		if (!g) return;
		VC = (VehicleController)g.GetComponent("VehicleController");
		if (!VC) return;
		// Start is called directly on the controller so that hasSetup can be checked here even if
		// the controller has not run its own Start yet.
		VC.Start();
		if (!VC.hasSetup) return;
		
		if (!gameObject.GetComponent<MeshFilter>()) return;
		
		// grab wheel radius
		bounds = gameObject.GetComponent<MeshFilter>().mesh.bounds;
		// Half the mesh's vertical size is used as the wheel radius, e.g. a mesh 0.7 tall gives
		// 0.35.
		radius = bounds.extents.y;
		
		// check for left/right
		RL = transform.localPosition.x;
		
		// check for front/back
		FB = transform.localPosition.z - VC.centerOfMass.z;
		
		transform.GetComponent<Renderer>().enabled = false;
		
		GameObject p;
		p = new GameObject(gameObject.name + "_ColliderObj");
		p.transform.parent = transform.parent;
		p.transform.localPosition = transform.localPosition;
		p.transform.rotation = transform.rotation;
		
		float rot;
		// The collider tilts run -90, -45, 0, 45 and 90 degrees about local x, a half circle in
		// five steps.
		rot = -90;
		
		int i;
		cols = new WheelCollider[5];
		for (i = 0; i < 5; i++)
		{
			g = new GameObject(gameObject.name + "_ColliderObj");
			g.transform.parent = p.transform;
			g.transform.localPosition = Vector3.zero;
			g.transform.rotation = transform.rotation;
			Vector3 angles = g.transform.localEulerAngles;
			angles.x = rot;
			g.transform.localEulerAngles = angles;
			
			rot += 45;
			
			cols[i] = g.AddComponent<WheelCollider>();
			cols[i].radius = radius;
			// Mass grows with the mesh's height times its width, e.g. 0.7 by 0.3 gives 0.21 × 20 =
			// 4.2.
			cols[i].mass = (bounds.size.y * bounds.size.x * 20);
			cols[i].suspensionDistance = 0;
			JointSpring js;
			// JointSpring is a struct, so each changed field must be written back through the
			// property to take effect.
			js = cols[i].suspensionSpring;
			js.spring = 0;
			cols[i].suspensionSpring = js;
			js = cols[i].suspensionSpring;
			js.damper = 0;
			cols[i].suspensionSpring = js;
			js = cols[i].suspensionSpring;
			js.targetPosition = 0;
			cols[i].suspensionSpring = js;
	
			WheelFrictionCurve wfc;
			wfc = cols[i].forwardFriction;
			wfc.stiffness = 0.02f;
			cols[i].forwardFriction = wfc;
			
			wfc = cols[i].sidewaysFriction;
			wfc.stiffness = 0.03f;
			cols[i].sidewaysFriction = wfc;
			
		}
		
		doScript = true;
	}
}
