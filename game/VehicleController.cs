using System;
using UnityScript.Lang;
using UnityEngine;

/// <summary>
/// Sets up the rigidbody, hidden mesh colliders, mirrors and gear table once in Start, then drives
/// wheels through power, brake and steer values read by each WheelController.
/// </summary>
[Serializable]
public class VehicleController : MonoBehaviour
{

    [HideInInspector]
    public GameController GC;
    [HideInInspector]
    public EnvironmentController EC;
    private bool doScript = false;
    public bool isPlayer = false;
    public bool isAI = false;
    public float maxSpeed = 80; //Max vehicle speed
    public float enginePower = 240; //Preprocessed value for torque
    public float maxSteer = 25; //Max steering when vehicle is stopped
    public float mass = 2000; //Vehicle mass
    public Vector3 centerOfMass = new Vector3(0, -0.4f, 0.8f); //This allows you to specify where controlls the balance of your vehicle
    public int numberOfGears = 4;
    public float idleRPM = 1000; //Minimum rotations per minute
    public float stallRPM = 1900; //Minimum usable rotations per minute
    public float peakRPM = 4000; //Maximum rotations per minute
    public float mps; //Meters per second
    public float RPM; //Current rotations per minute
    public float MPH; //Miles per hour
    public float KPH; //Kilometers per hour
    public int GEAR; //Current gear
    private UnityScript.Lang.Array gears; //Gears
    public Sound idleSound; //Audio for idle time
    public Sound engineSound; //Audio for RPM above stall
    public float relativeSuspensionAmount = 0.25f; //Amount of suspension for the Wheelcolliders
    public float suspensionBias = 0.6f; //Forward/Backward suspension
    public float suspensionHardness = 1.0f; //General suspension hardness
    public float suspensionOffset;
    public float brakeBias = 0.75f; //Forward/Backward braking
    public GameObject colliderBase; //Where the Meshcolliders are held
    public AnimationCurve powerCurve = new AnimationCurve(new Keyframe(0, 1, 0, 0), new Keyframe(0.655814f, 0.8965595f, -0.3462898f, -0.3462898f), new Keyframe(1, 0.7029799f, -0.7017385f, -0.7017385f)); //Force = AnimCurve * (Speed/MaxSpeed) * Engine Power
    public AnimationCurve sideSlipCurve = new AnimationCurve(new Keyframe(0, 0.016f, 0, 0), new Keyframe(0.12f, 0.016f, 0, 0), new Keyframe(1f, 0.013f, 0, 0)); //Side slip = AnimCurve * magnitude of velocity
    public AnimationCurve frontDownforceCurve = new AnimationCurve(new Keyframe(0, 0, 0, 0), new Keyframe(1, 0.8298343f, -0.03606727f, -0.03606727f)); //Front Downforce = AnimCurve * Mass * Speed
    public AnimationCurve rearDownforceCurve = new AnimationCurve(new Keyframe(0, 0, 0, 0), new Keyframe(1, 0.8298343f, -0.03606727f, -0.03606727f)); //Rear Downforce = AnimCurve * Mass * Speed
    public AnimationCurve dragCurve = new AnimationCurve(new Keyframe(0, 0, 0, 0), new Keyframe(0.562442f, 0, 0, 0), new Keyframe(0.8814013f, 0.1533709f, 0.585059f, 0.585059f), new Keyframe(1, 0.5f, 4.387755f, 4.387755f)); //Drag = AnimCurve * Rigid Body Drag
    public rearView[] mirrors;
    [HideInInspector]
    public float inputPower; //Input for power
    [HideInInspector]
    public float inputBrake; //Input for braking
    [HideInInspector]
    public float inputSteer; //Input for steering
    [HideInInspector]
    public float power; //Acceleration value for WheelColliders
    [HideInInspector]
    public float brake; //Braking value for WheelColliders
    [HideInInspector]
    public float steer; //Steering value for WheelColliders
    [HideInInspector]
    public float veloSteer; //Steering relative to MaxSpeed
    [HideInInspector]
    public bool hasSetup = false;
    public Vector3 relativeVelocity = Vector3.zero;
    private bool doSetup;
    private Vector3 frontDownforcePoint;
    private Vector3 rearDownforcePoint;
    private WheelController[] wheels;
    private MeshCollider[] cols;

    /// <summary>
    /// WheelController calls this directly so the vehicle is ready before any wheel, and hasSetup
    /// keeps the second call from repeating the work.
    /// </summary>
    public void Start()
    {
        //Stop if we have already set up
        if (hasSetup)
            return;

        //Get controllers
        GameObject controllerObject = null;

        controllerObject = GameObject.Find("GameController");
        // Any missing controller leaves doScript false, so Update, FixedUpdate and LateUpdate do
        // nothing for this vehicle.
        if (!controllerObject) return;

        GC = controllerObject.GetComponent("GameController") as GameController;
        if (!GC) return;

        controllerObject = GameObject.Find("EnvironmentController");
        if (!controllerObject) return;

        EC = controllerObject.GetComponent("EnvironmentController") as EnvironmentController;
        if (!EC) return;

        //Add a Rigidbody if we dont have one
        if (!gameObject.GetComponent(typeof(Rigidbody)))
            gameObject.AddComponent(typeof(Rigidbody));
        rigidbody.drag = 0.5f;

        //Stop if we do not have a col parent
        if (!colliderBase)
            return;

        //Add colliders to any meshcolliders without them
        Component[] meshFilters = colliderBase.GetComponentsInChildren(typeof(MeshFilter));
        // Slots for filters that already have a collider stay null.
        cols = new MeshCollider[meshFilters.Length];

        int i;
        for (i = 0; i < meshFilters.Length; i++)
        {
            if (!meshFilters[i].collider)
            {
                //Add a new collider
                cols[i] = meshFilters[i].gameObject.AddComponent(typeof(MeshCollider)) as MeshCollider;
                cols[i].sharedMesh = (meshFilters[i].gameObject.GetComponent(typeof(MeshFilter)) as MeshFilter).sharedMesh; //Apply the mesh
                cols[i].smoothSphereCollisions = true; //Smooth spherical collisions for the smoothest of collisions
                cols[i].convex = true; //Convex for Rigidbody collisions
            }
        }

        //Disable all Renderers with these
        Component[] colliders = colliderBase.GetComponentsInChildren(typeof(Collider));
        // Every collider under colliderBase loses its renderer, including ones that existed before
        // this method ran.
        for (i = 0; i < colliders.Length; i++)
            colliders[i].renderer.enabled = false;

        //Clamp suspension and braking so you can only use it to move you forward or backward and not too much away from what is comfortable
        suspensionHardness = Mathf.Clamp01(suspensionHardness);
        brakeBias = Mathf.Clamp01(brakeBias);

        //Mirrors and Initialize mirrors
        for (i = 0; i < mirrors.Length; i++)
            mirrors[i].createCamera(gameObject);
        mirrorsOff();

        //Gravity leans back on front and down on back and so allows lift-off
        Bounds vehicleBounds = GetBounds(gameObject);
        // Keeps only the bounds' max z in the vehicle's own space, then lifts it one unit, giving a
        // point above the front end.
        frontDownforcePoint = Vector3.Scale(transform.InverseTransformPoint(vehicleBounds.max), new Vector3(0, 0, 1)) + Vector3.up;
        // Mirrors the front point to the same height with z negated, so rear downforce acts behind
        // the vehicle.
        rearDownforcePoint = Vector3.Scale(frontDownforcePoint, new Vector3(0, 1, -1));

        //Validate gears
        numberOfGears = Mathf.Clamp(numberOfGears, 3, 10);
        this.gears = new UnityScript.Lang.Array();
        this.gears.Add(0);
        // With 4 gears and maxSpeed 80 this is 0.79, and the table becomes 0, 15.8, 31.6, 63.2,
        // 80.
        float topGearRatio = (75f + numberOfGears) / 100f;
        for (i = 1; i < numberOfGears - 1; i++)
        {
            // Each entry is the speed in metres per second where that gear begins.
            gears.Add(i * (topGearRatio / numberOfGears) * maxSpeed);
        }
        gears.Add(topGearRatio * maxSpeed);
        gears.Add(maxSpeed);

        //Audio settings
        if (idleSound.clip && !engineSound.clip)
            engineSound = idleSound;
        if (!idleSound.clip && engineSound.clip)
            idleSound = engineSound;
        if (idleSound.clip && engineSound.clip)
        {
            if (!audio)
                gameObject.AddComponent(typeof(AudioSource));
        }
        else if (audio)
            Destroy(audio);

        //Done
        doScript = true;
        hasSetup = true;
        // Wheel lookup waits for the first Update so every WheelController has had its Start.
        doSetup = true;
    }

    public void Update()
    {
        //Stop if we do not have our controllers or colliders
        if (!doScript)
            return;

        //Setup wheels
        if (doSetup)
        {
            SetupWheels();
            doCenterOfMass();
            doSetup = false;
        }
    }

    public void FixedUpdate()
    {
        //Stop if we do not have our controllers or colliders
        if (!doScript)
            return;

        //If we aren't player or AI, let's not be moving -_-
        if (!isPlayer && !isAI)
        {
            inputPower = 0;
            inputSteer = 0;
            // A vehicle with no driver is held with full brake.
            inputBrake = 1.0f;
        }

        //Relative velocity
        relativeVelocity = transform.InverseTransformDirection(rigidbody.velocity);

        //Player input
        if (isPlayer)
        {
            inputPower = Input.GetAxis("Vertical");
            inputSteer = Input.GetAxis("Horizontal");
            inputBrake = Input.GetKey("space") ? 1.0f : 0;
        }

        //Velocity settings
        float speed = relativeVelocity.z >= 0 ? relativeVelocity.z : -relativeVelocity.z * 4;
        // Steering shrinks by a 100th per unit of forward speed: with maxSteer 25 at 40 m/s it is
        // 15, and past 100 m/s it turns negative.
        veloSteer = maxSteer - Mathf.Abs(relativeVelocity.z) / 100 * maxSteer;
        Vector3 velocity = rigidbody.velocity;
        mps = velocity.magnitude;
        // Results are rounded to three decimals.
        MPH = Mathf.Round(mps * 3600 / 1610.3f * 1000) / 1000; //MPH/MPS
        KPH = Mathf.Round(mps * 3600 / 1000 * 1000) / 1000; //KPH/MPS

        //Drag
        rigidbody.drag = Mathf.Clamp01(dragCurve.Evaluate(speed / maxSpeed));

        //Power
        power = inputPower * enginePower * Time.deltaTime * 2500 * powerCurve.Evaluate(speed / maxSpeed);
        // Past maxSpeed the engine gives no power at all.
        if (!(speed <= maxSpeed))
            power = 0;

        //Steering
        steer = inputSteer * veloSteer;

        //Brake
        brake = inputBrake * rigidbody.mass * 3;

        //Downforces
        rigidbody.AddForceAtPosition(-transform.up * mass * frontDownforceCurve.Evaluate(mps / 100), transform.TransformPoint(frontDownforcePoint));
        rigidbody.AddForceAtPosition(-transform.up * mass * rearDownforceCurve.Evaluate(mps / 100), transform.TransformPoint(rearDownforcePoint));
    }

    public void LateUpdate()
    {
        //Stop if we do not have our controllers or colliders
        if (!doScript)
            return;

        if (!isPlayer && !isAI)
        {
            //Stop engine sound when nobody is driving
            if (audio)
                audio.Stop();
            return;
        }

        if (audio && !audio.isPlaying)
            audio.Play();

        //Gear shifting
        GEAR = 0;
        float lowerGearSpeed = 0;
        float upperGearSpeed = 0;
        // GEAR ends as the number of table entries below mps, wrapping to 0 if mps is above every
        // entry; lower and upper hold the speeds around it.
        for (int i = 0; i < gears.length; i++)
        {
            if (Convert.ToSingle(gears[i]) < mps)
            {
                lowerGearSpeed = Convert.ToSingle(gears[GEAR]);
                GEAR++;
                GEAR %= gears.length;
                upperGearSpeed = Convert.ToSingle(gears[GEAR]);
            }
        }

        //We are moving backward
        if (relativeVelocity.z < 0)
        {
            GEAR = -1;
            upperGearSpeed = maxSpeed / 4;
        }

        //Controls what the RPM is
        RPM = (Mathf.Abs(mps) - lowerGearSpeed) / (upperGearSpeed - lowerGearSpeed) * (peakRPM - stallRPM) + stallRPM;

        //Adjust RPM if not given power (SFX only)
        if (power == 0)
        {
            // Without power RPM climbs by up to a quarter, and below first-gear speed it drops to
            // idle.
            RPM += (RPM - stallRPM) / (peakRPM - stallRPM) * 0.25f;
            if (Mathf.Abs(mps) < Convert.ToSingle(gears[1]))
                RPM = idleRPM;
        }

        //Clamp RPM at idle
        if (!(RPM >= idleRPM))
            RPM = idleRPM;

        //Engine audio
        if (audio)
        {
            // The idle clip also plays while braking.
            if ((RPM == idleRPM || !(brake <= 0)))
                idleSound.Apply(audio);
            else
            {
                engineSound.Apply(audio);
                // Pitch goes from 0.75 at stallRPM to 1.25 at peakRPM.
                float pitch = 0.75f + (RPM - stallRPM) / (peakRPM - stallRPM) * 0.5f;
                engineSound.setPitch(pitch, audio);
            }
        }
    }

    public void OnCollisionEnter(Collision collision)
    {
        //Stop if we do not have our controllers or wheels yet
        if (wheels == null)
            return;

        foreach (ContactPoint contact in collision.contacts)
        {
            // Contacts on wheel colliders make no crash sound.
            if (!isWheel(contact.thisCollider))
                EC.doCrashSound(contact.point, collision.relativeVelocity, collision.collider.gameObject.tag);
        }
    }

    public void OnCollisionStay(Collision collision)
    {
        //Stop if we do not have our controllers or wheels yet
        if (wheels == null)
            return;

        foreach (ContactPoint contact in collision.contacts)
        {
            // At most one scrape every 0.1 seconds, shared by all contacts.
            if (!(lastSound >= Time.time - 0.1f) && !isWheel(contact.thisCollider))
            {
                EC.doScrape(contact.point, collision.relativeVelocity, collision.collider.gameObject.tag);
                lastSound = Time.time;
            }
        }
    }

    public void SetupWheels()
    {
        // Depends on wheels existing as children when the first Update runs; isWheel reads this
        // array.
        Component[] wheelComponents = gameObject.GetComponentsInChildren(typeof(WheelController));
        wheels = new WheelController[wheelComponents.Length];

        for (int i = 0; i < wheelComponents.Length; i++)
            wheels[i] = wheelComponents[i].gameObject.GetComponent(typeof(WheelController)) as WheelController;
    }

    public bool isWheel(Collider col)
    {
        bool result = false;
        foreach (WheelController wheel in wheels)
        {
            if (wheel.col == col)
                result = true;
        }
        return result;
    }

    public void doCenterOfMass()
    {
        rigidbody.mass = mass;
        // The offset is added to the rigidbody's own centre, so each call shifts it again.
        rigidbody.centerOfMass = rigidbody.centerOfMass + centerOfMass;
    }

    public void mirrorsOff()
    {
        for (int i = 0; i < mirrors.Length; i++)
            mirrors[i].disableCamera();
    }

    public void mirrorsOn()
    {
        for (int i = 0; i < mirrors.Length; i++)
            mirrors[i].enableCamera();
    }

    public Bounds GetBounds(GameObject obj)
    {
        // Starts from the first child collider's bounds, so the object needs at least one
        // collider.
        Bounds bounds = (obj.GetComponentInChildren(typeof(Collider)) as Collider).bounds; //Grab regular bounds

        //Encapsulate any child bounds
        foreach (Collider childCollider in obj.GetComponentsInChildren(typeof(Collider)))
        {
            bounds.Encapsulate(childCollider.bounds);
        }

        return bounds;
    }

    //Variables
    public float lastSound;
}
