using UnityEngine;

[System.Serializable]
public class SusSpring : MonoBehaviour
{
	private bool doScript = false;
	public Transform chassisPoint;
	public Transform connectionPoint;
	private float defaultSpringDistance;
	
	public virtual void Start ()
	{
		// check to make sure all gameobject refs are set, exit if not
		if (!chassisPoint) return;
		if (!connectionPoint) return;
		if (!transform.parent) return;
		
		// check the default distance between the parts
		defaultSpringDistance = Vector3.Distance(chassisPoint.position, connectionPoint.position);

		// check for correct position
		doPosition();
		
		// set parent after position set above
		transform.parent = chassisPoint;

		doScript = true;
	}
	
	public virtual void LateUpdate()
	{
		if (!doScript) return;
		
		doPosition();
	}
	
	public virtual void doPosition()
	{
		float ss;
		
		chassisPoint.LookAt(connectionPoint.position, transform.parent.up);
		
		// scale the rod according to the difference between the spring distances
		ss = Vector3.Distance(chassisPoint.position, connectionPoint.position) / defaultSpringDistance;
		Vector3 scale = chassisPoint.localScale;
		scale.z = ss;
		chassisPoint.localScale = scale;
	}
}
