/*
 * Steers a vehicle along a chain of waypoints by writing the steering and power inputs of its
 * VehicleController. Start sets up that controller, takes its EC and GC, chooses the waypoint
 * after the start of a new path and creates a sphere marker. Each Update moves on when a waypoint
 * is reached, sometimes switches to a fresh path, and resets the vehicle if it is stuck. It then
 * calls doDriving, which turns the waypoint's local position into inputs.
 */
using System;
using UnityEngine;

[Serializable]
	public class BasicAI : MonoBehaviour{
		
		public float timidness01;
		public float concentration01;
		
		private Vector3 lastPosition;
		private float timeAtLastPosition;
		private float timeAtLastWaypoint;
		
		private Waypoint waypoint;
		private Transform target;
		
		private GameController GC;
		private EnvironmentController EC;
		private VehicleController VC;
		
		private bool doScript;
		
		public BasicAI (){
			timidness01 = 0.5f;
			concentration01 = 0.8f;
		}
		
		public virtual void Start (){
			VC = (VehicleController)gameObject.GetComponent("VehicleController");
			if(!VC)
				return;
			VC.Start();
			// If the controller did not finish setup, doScript stays false and Update does
			// nothing.
			if(! VC.hasSetup)
				return;
			EC = VC.EC;
			GC = VC.GC;
			waypoint = EC.getNewWayPath(transform).start.next;
			target = GameObject.CreatePrimitive(PrimitiveType.Sphere).transform;
			target.name = name + "_Target";
			target.position = waypoint.transform.position;
			target.localScale = new Vector3(1, 100, 1);
			// The marker is a tall, thin pillar with its collider removed, so it only serves as a
			// visual marker.
			Destroy(target.collider);
			timidness01 = Mathf.Clamp01(timidness01);
			concentration01 = Mathf.Clamp01(concentration01);
			doScript = true;
		}
		
		public virtual void Update (){
			if(!doScript)
				return;
			// The marker is shown only in debug mode and only while the vehicle is driven by the
			// AI.
			target.renderer.enabled = GC.debug && VC.isAI;
			if(!VC.isAI)
				return;
			bool doReset = false;
			// Going 30 seconds without reaching a waypoint forces a reset.
			if(Time.time > timeAtLastWaypoint + 30)
				doReset = true;
			if(Vector3.Distance(transform.position, waypoint.transform.position) < EC.wayPointRadius )
			{
				waypoint = waypoint.next;
				if(concentration01 < UnityEngine.Random.value)
					waypoint = EC.getNewWayPath(transform);
				timeAtLastWaypoint = Time.time;
			}
			// Moving more than 2 units refreshes the reference point; staying within 2 units for
			// over 3 seconds counts as stuck.
			if(Vector3.Distance(transform.position, lastPosition) > 2)
			{
				lastPosition = transform.position;
				timeAtLastPosition = Time.time;
			}
			else if(Time.time > timeAtLastPosition + 3.0f)
			{
				doReset = true;
			}
			if(doReset)
			{
				// A reset places the car 2 units above the previous waypoint, facing the current
				// one, and clears its motion.
				transform.position = waypoint.last.transform.position + Vector3.up * 2;
				transform.LookAt(waypoint.transform.position);
				timeAtLastWaypoint = Time.time;
				if(rigidbody)
				{
					rigidbody.velocity = Vector3.zero;
					rigidbody.angularVelocity = Vector3.zero;
				}
			}
			target.position = waypoint.transform.position;
			doDriving();
		}
		
		public virtual void  doDriving (){
			Vector3 relativeWaypointPosition = transform.InverseTransformPoint(waypoint.transform.position);
			float angle = Vector3.Angle(Vector3.forward, relativeWaypointPosition);
			// Vector3.Angle only returns 0..180, so the sign comes from the right-axis dot
			// product; a waypoint on the left gives a negative angle.
			angle = Vector3.Dot(Vector3.right, relativeWaypointPosition) <= 0 ? -angle : angle;
			float direction = -1;
			if(angle >= 0)
				direction = 1;
			float addPower = 1;
			// A waypoint more than 120 degrees away (behind the car) reverses power and flips the
			// steering so the car backs around.
			if(Mathf.Abs(angle) > 120)
			{
				addPower = -1;
				direction = -direction;
			}
			// The steer value is scaled against veloSteer: if veloSteer is 30, an angle of 15
			// gives 0.5 and an angle of 90 is clamped to a full 1.
			direction = Mathf.Clamp(Mathf.Abs(angle), 0, VC.veloSteer) * direction / VC.veloSteer;
			VC.inputSteer = direction;
			VC.inputPower = addPower;
		}
	}
