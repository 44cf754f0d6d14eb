using UnityEngine;

[System.Serializable]
public class SusAxle : MonoBehaviour
{
	private bool doScript = false;
	public Transform wheelLeft;
	public Transform wheelRight;
	private Transform leftPoint;
	private Transform rightPoint;
	
	public virtual void Start ()
	{
		// check to make sure all gameobject refs are set, exit if not
		if (!wheelLeft) return;
		if (!wheelRight) return;
		if (!transform.parent) return;

		// create objects at chassis
		leftPoint = new GameObject(name + "_LeftPoint").transform;
		rightPoint = new GameObject(name + "_RightPoint").transform;
		
		// set parent of chassis points to chassis
		leftPoint.parent = transform.parent;

		// set parent of chassis points to chassis
		rightPoint.parent = transform.parent;
		
		// set points to start positions
		leftPoint.position = wheelLeft.position;
		rightPoint.position = wheelRight.position;
		
		// check for correct position
		doPosition();
		
		// set parent after position set above
		transform.parent = leftPoint;
		
		doScript = true;
	}
	
	public virtual void LateUpdate()
	{
		if (!doScript) return;
		
		doPosition();
	}
	
	public virtual void doPosition()
	{
		// set transform
		leftPoint.position = wheelLeft.position;
		rightPoint.position = wheelRight.position;
		
		// set axle rotation
		leftPoint.LookAt(rightPoint.position, transform.parent.up);
	}
}
