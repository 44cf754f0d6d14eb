/*
 * Drives one wheel of a parent VehicleController through a WheelCollider it creates. Start makes
 * sure the parent is set up, sizes a new collider from this object's mesh bounds, and sets the
 * suspension from the parent's mass, bias and hardness. Each frame, Update turns the parent's
 * power, brake and steer values into torque and steer angle, and scales friction by the ground
 * material. LateUpdate moves the visible wheel to the collider and spins it. It also passes slip
 * values to the EnvironmentController for smoke, skid sounds and skidmarks.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class WheelController : MonoBehaviour
{

    private EnvironmentController EC;
    private VehicleController VC;
    private bool doScript = false;
    public float drive;
    public float steer;
    public Texture2D skidTexture;
    [HideInInspector]
    public WheelCollider col;
    private Bounds bounds;
    private float radius;
    private float rotation;
    /// <summary>
    /// Positive for wheels ahead of the parent's center-of-mass offset, zero or negative behind it;
    /// this chooses the front or rear suspension load and brake share.
    /// </summary>
    private float FB;
    /// <summary>
    /// Passed to AddSkidMark and replaced by its result on each grounded frame; set back to -1 when
    /// the downward linecast misses.
    /// </summary>
    private int lastSkid = -1;
    private Transform skidObject;
    private bool hasSetup = false;

    public void Start()
    {
        //Stop if we have already set up
        if (hasSetup)
            return;

        //Get controllers
        GameObject controllerObject = null;
        controllerObject = GameObject.Find("EnvironmentController");
        if (!controllerObject) return;

        EC = controllerObject.GetComponent("EnvironmentController") as EnvironmentController;
        if (!EC) return;

        controllerObject = transform.parent.gameObject;
        if (!controllerObject) return;

        VC = controllerObject.GetComponent("VehicleController") as VehicleController;
        if (!VC) return;

        //Stop if the parent has not set up
        VC.Start();
        // The parent's Start returns at once after setup, so calling it here makes sure the parent
        // is configured even if this Start runs first; if the parent fails, doScript stays false.
        if (!VC.hasSetup) return;

        //Check if we have a renderer
        if (!(gameObject.GetComponent(typeof(MeshFilter)) as MeshFilter))
            return;

        //Bounds of renderer
        bounds = (gameObject.GetComponent(typeof(MeshFilter)) as MeshFilter).mesh.bounds;
        // Half the mesh's local height becomes the wheel radius; for example, a mesh 0.7 tall
        // gives 0.35.
        radius = bounds.extents.y;

        //Apply wheelcollider
        if (collider) Destroy(collider);

        // The collider lives on a sibling object under the same parent, raised or lowered by
        // suspensionOffset, so LateUpdate can move the visible wheel to it.
        GameObject col_obj = new GameObject(this.name + "_ColliderObj");
        col_obj.transform.parent = this.transform.parent;
        col_obj.transform.localPosition = this.transform.localPosition + new Vector3(0, VC.suspensionOffset, 0);

        //Get whether the wheel is front (positive) or back (negative)
        FB = col_obj.transform.localPosition.z - VC.centerOfMass.z;

        col = col_obj.AddComponent(typeof(WheelCollider)) as WheelCollider;
        col.radius = radius;
        // Height × width × 20; for example, 0.7 × 0.3 × 20 gives a mass of 4.2.
        col.mass = bounds.size.y * bounds.size.x * 20;
        // For example, a radius of 0.35 × 0.25 gives 0.0875 of suspension travel.
        col.suspensionDistance = radius * VC.relativeSuspensionAmount;

        //Suspension
        float load = FB <= 0 ? VC.mass * (1 - VC.suspensionBias) : VC.mass * VC.suspensionBias;
        // Rear wheels carry mass × (1 − suspensionBias) and front wheels carry mass × bias; with
        // mass 2000, bias 0.6 and hardness 1, the springs are 3200 front and 2800 rear.
        float springForce = (VC.mass + load) * VC.suspensionHardness;

        // JointSpring is a struct, so each change is made on a copy that must be assigned back.
        JointSpring spring = col.suspensionSpring;
        spring.spring = springForce;
        col.suspensionSpring = spring;
        spring = col.suspensionSpring;
        spring.damper = 2;
        col.suspensionSpring = spring;
        spring = col.suspensionSpring;
        spring.targetPosition = radius * VC.relativeSuspensionAmount;
        col.suspensionSpring = spring;

        // These are only starting values; Update recomputes both stiffnesses every frame.
        float forwardStiffness = 0.02f; //Forward
        WheelFrictionCurve forwardCurve = col.forwardFriction;
        forwardCurve.stiffness = forwardStiffness;
        col.forwardFriction = forwardCurve;
        float sideStiffness = 0.03f; //Side
        WheelFrictionCurve sideCurve = col.sidewaysFriction;
        sideCurve.stiffness = sideStiffness;
        col.sidewaysFriction = sideCurve;

        //Skids
        skidObject = EC.createSkidObject(transform.parent.name + "_" + this.name, bounds.size.x, skidTexture);

        //Done
        hasSetup = true;
        // doScript gates Update and LateUpdate, so any early return above leaves the wheel
        // inactive.
        doScript = true;
    }

    public void Update()
    {
        //Stop if we do not have our controllers or skids instantiated
        if (!doScript)
            return;

        //Adjust friction by roll or slip objects
        float sideSlip = VC.sideSlipCurve.Evaluate(VC.relativeVelocity.magnitude / 100);
        // Side stiffness reads the parent's sideSlipCurve at speed/100, so 12 m/s samples the
        // curve at 0.12; forward stiffness stays fixed.
        float forwardSlip = 0.02f;

        //Let's do this. Let's grounnnndddd yeaaaahhhh
        WheelHit hit = new WheelHit();
        // Stays 1 when the wheel is not grounded or the ground has no physic material; otherwise
        // that material's static friction scales both stiffnesses.
        float groundFriction = 1.0f;
        if (col.GetGroundHit(out hit) && hit.collider.material)
            groundFriction = hit.collider.material.staticFriction;

        //Side
        WheelFrictionCurve sideCurve = col.sidewaysFriction;
        sideCurve.stiffness = sideSlip * groundFriction;
        col.sidewaysFriction = sideCurve;

        //Forward
        WheelFrictionCurve forwardCurve = col.forwardFriction;
        forwardCurve.stiffness = forwardSlip * groundFriction;
        col.forwardFriction = forwardCurve;

        //Brakes
        if (!(VC.brake <= 0))
        {
            // Braking overrides power. Rear wheels get brake × (1.25 − brakeBias) and front wheels
            // get brake × brakeBias; with a bias of 0.75, each gets half of inputBrake × mass × 3.
            float brakeTorque = FB <= 0 ? VC.brake * (1.25f - VC.brakeBias) : VC.brake * VC.brakeBias;
            col.brakeTorque = brakeTorque;
            col.motorTorque = 0;
        }
        else if (VC.power != 0)
        {
            col.brakeTorque = 0;
            // drive scales the parent's power for each wheel, so a wheel with drive 0 gets no
            // motor torque.
            col.motorTorque = VC.power * drive;
        }
        else
        {
            // With no brake and no power, driven wheels are held by enginePower × drive, while
            // wheels with drive 0 roll freely.
            col.brakeTorque = VC.enginePower * drive;
            col.motorTorque = 0;
        }

        //Steering
        col.steerAngle = VC.steer * steer;
    }

    public void LateUpdate()
    {
        //Stop if we do not have our controllers or skids instantiated
        if (!doScript) return;

        //Wheelcollider information
        WheelHit hit = new WheelHit();

        //Match objects up
        transform.position = col.transform.position;

        //Rotation if we aren't braking
        if (VC.brake == 0)
            rotation = (rotation + col.rpm * col.radius * 6.28f * Time.deltaTime) % 360;
        // The spin angle grows only while not braking and wraps at 360; the steer angle is copied
        // from the collider.
        transform.localRotation = Quaternion.Euler(rotation, col.steerAngle, 0);

        //Grounded?
        if (col.GetGroundHit(out hit))
        {
            //Get wheel directional and relative (local) vectors
            Vector3 pointVelocity = transform.parent.rigidbody.GetRelativePointVelocity(col.transform.localPosition);
            // Expresses this wheel's velocity in the collider's axes, so x is sideways speed and z
            // is forward speed.
            Vector3 localVelocity = col.transform.InverseTransformPoint(col.transform.position + pointVelocity);
            pointVelocity.Normalize();

            //Get wheel speed
            float wheelSpeed = col.rpm / 60 * col.radius * 2 * Mathf.PI;

            //Sideways friction
            float sideSlip = Mathf.Abs(localVelocity.x / 10) * (Mathf.Abs(localVelocity.z) <= 5 ? 0 : 1);

            //Forward friction
            float forwardSlip = Mathf.Abs(localVelocity.z) >= 20 ? 0 : Mathf.Abs(localVelocity.z - wheelSpeed) * drive;

            //Brakes
            float brakeSlip = 0;
            // Brake slip is 1 only while braking faster than 1 forward. Side slip is zero at 5 or
            // less forward, and forward slip is zero at 20 or more; for example, z 10, wheel speed
            // 4 and drive 1 give a forward slip of 6.
            if (!(VC.brake <= 0))
                brakeSlip = Mathf.Abs(localVelocity.z) <= 1 ? 0 : 1;

            //Raycast hit
            RaycastHit hit2 = new RaycastHit();

            //Bad but effective collision raycast downwards
            if (Physics.Linecast(transform.position, col.transform.TransformPoint(-Vector3.up * radius * 2), out hit2))
            {
                //Check that we're driving on a tag worth doing something with
                if (hit2.collider.gameObject.tag != String.Empty)
                {
                    //Smoke
                    if (!(Time.time <= lastSmoke + 0.08f))
                    {
                        // Smoke is pushed backward along the wheel by forwardSlip/5, with no push
                        // while braking; the 0.08 s timer resets only when doSmoke returns true.
                        Vector3 velocityDirectional = col.transform.TransformDirection(-Vector3.forward * forwardSlip / 5);
                        if (!(VC.brake <= 0))
                            velocityDirectional = Vector3.zero;

                        //Give the insanity a spin
                        if (EC.doSmoke(hit2.point, forwardSlip, sideSlip, brakeSlip, velocityDirectional, hit2.collider.gameObject.tag))
                            lastSmoke = Time.time;
                    }

                    //SFX
                    if (!(Time.time <= lastSqueel + 0.2f))
                    {
                        // The squeal is limited to one every 0.2 s, and the timer resets only when
                        // doSkidSound returns true, so a refused call is retried next frame.
                        if (EC.doSkidSound(hit2.point, forwardSlip, sideSlip, brakeSlip, hit2.collider.gameObject.tag))
                            lastSqueel = Time.time;
                    }

                    //Skidmarks
                    lastSkid = EC.AddSkidMark(skidObject, forwardSlip, sideSlip, brakeSlip, hit2.collider.gameObject.tag, hit2.point, hit2.normal, lastSkid);
                }
            }
            else
                lastSkid = -1;

            // Ground tagged mud halves the collider radius, so the visible wheel, placed at the
            // contact point plus radius below, sits lower.
            if (hit.collider.gameObject.tag == "mud")
                col.radius = radius / 2;
            else
                col.radius = radius;

            //Tires are dislodged from their resting position for some reason
            transform.position += col.transform.up * (col.transform.InverseTransformPoint(hit.point).y + col.radius);
        }
        else
            transform.position -= col.transform.up * col.suspensionSpring.targetPosition; //Match objects up
    }

    //Variables
    public float lastSmoke;
    /// <summary>
    /// Time of the last squeal that doSkidSound accepted; lastSmoke does the same for smoke.
    /// </summary>
    public float lastSqueel;
}
