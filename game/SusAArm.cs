using UnityEngine;

[System.Serializable]
public class SusAArm : MonoBehaviour
{
	private bool doScript = false;
	public Transform chassisPoint;
	public Transform connectionPoint;
	
	public virtual void Start ()
	{	
		// check to make sure all gameobject refs are set, exit if not
		if (!chassisPoint) return;
		if (!connectionPoint) return;
		if (!transform.parent) return;
		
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
		// This turns chassisPoint, not the arm itself; the arm follows because Start parents it to
		// chassisPoint.
		chassisPoint.LookAt(connectionPoint.position, transform.parent.up);
	}
}
