/*
 * Pushes the left and right wheels in opposite directions each physics step, in proportion to the
 * difference in their suspension compression. On the first FixedUpdate, Init looks for a
 * WheelController component on each wheel object, calls its Start by reflection and reads its
 * "col" WheelCollider. The force code runs only if both lookups succeed.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
	public class AnitRoll : MonoBehaviour{

		private bool doScript;
		public Transform WheelLeft;
		public Transform WheelRight;

		public float AntiRoll;
		private WheelCollider WheelL;
		private WheelCollider WheelR;
		
		/// <summary>
		/// Cleared at the top of Init, so Init runs once even when it returns early and doScript
		/// stays false.
		/// </summary>
		private bool doSetup;
		
		public AnitRoll (){
			AntiRoll = 25000f;
			doSetup = true;
		}
		
		public virtual void Init (){
			doSetup = false;
			if(WheelLeft == null || WheelRight == null)
				return;
			Component C = WheelLeft.gameObject.GetComponent("WheelController");
			if(C == null)
				return;
			UnityRuntimeServices.Invoke(C, "Start", new object[0], typeof(MonoBehaviour));
			WheelL = (WheelCollider)UnityRuntimeServices.GetProperty(C, "col");
			C = WheelRight.gameObject.GetComponent("WheelController");
			if(C == null)
				return;
			UnityRuntimeServices.Invoke(C, "Start", new object[0], typeof(MonoBehaviour));
			WheelR = (WheelCollider)UnityRuntimeServices.GetProperty(C, "col");
			doScript = true;
		}
		
		public virtual void FixedUpdate (){
			if(doSetup)
				Init();
			if(!doScript)
				return;
			WheelHit hit = new WheelHit();
			// A wheel that is off the ground keeps travel 1.0, meaning fully extended.
			float travelL = 1.0f;
			float travelR = 1.0f;
			bool groundedL = WheelL.GetGroundHit(out hit);
			if(groundedL)
				travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;
			bool groundedR = WheelR.GetGroundHit(out hit);
			if(groundedR)
				travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;
			// Example: travelL 0.2, travelR 0.7 and AntiRoll 25000 give -12500, so the left side
			// is pushed along its up by 12500 and the right side is pushed down by the same
			// amount.
			float antiRollForce = (travelL - travelR) * AntiRoll;
			if(groundedL)
				rigidbody.AddForceAtPosition(WheelL.transform.up * -antiRollForce, WheelL.transform.position);
			if(groundedR)
				rigidbody.AddForceAtPosition(WheelR.transform.up * antiRollForce, WheelR.transform.position);
		}
		
		
	}
