/*
 * Runs the vehicle scripts in a Scene: Controllers creates the GameController and
 * EnvironmentController, Car builds a unit-cube car whose colliderBase holds one mesh, and Wheel
 * hangs sphere wheels under the car. The driving tests set input axes, keys and velocities, run
 * Frames, and read the results from wheel collider torques and angles, the gauges, the audio clip,
 * the forces recorded on the rigidbody and the skid mesh vertices. Sounds come back through
 * StandIn.TakeEvents as strings that carry the clip, the position and the volume. The skid mark
 * tests call Skidmarks.AddSkidMark directly on a bare object, and the suspension and mirror tests
 * read transforms and cameras.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The cars: VehicleController and its wheels, the AI driver, the anti-roll bar,
// skid marks, suspension and mirrors, in a scene with a GameController and an EnvironmentController.
public class DrivingTests : Scene
{
    /// <summary>
    /// Only the EnvironmentController is returned, because it holds the smoke and sound clips the
    /// tests assign; the GameController is looked up later by its name.
    /// </summary>
    static EnvironmentController Controllers()
    {
        Obj("GameController", typeof(GameController));
        return Obj("EnvironmentController", typeof(EnvironmentController)).GetComponent<EnvironmentController>();
    }

    /// <summary>
    /// The slab is 1 thick and centred at y -0.5, so its top lies at y 0, where the bottoms of the
    /// wheels rest.
    /// </summary>
    static void Ground() => Cube("ground", new Vector3(0, -0.5f, 0)).transform.localScale = new Vector3(100, 1, 100);

    // A unit-cube car standing at y 0.5, its colliderBase holding one mesh without a collider.
    static VehicleController Car(string name, params System.Type[] scripts)
    {
        GameObject car = Cube(name, new Vector3(0, 0.5f, 0), typeof(VehicleController));
        foreach (System.Type t in scripts) car.AddComponent(t);
        // The mesh goes on a separate shell under body, so the car builds its mesh collider on a
        // child and hides that child's renderer.
        GameObject body = new GameObject(name + "_body");
        body.transform.parent = car.transform;
        GameObject shell = Obj(name + "_shell", typeof(MeshFilter), typeof(MeshRenderer));
        // The shell shares the car cube's mesh, so it has the car's own shape and size.
        shell.GetComponent<MeshFilter>().sharedMesh = car.GetComponent<MeshFilter>().sharedMesh;
        shell.transform.position = car.transform.position;
        shell.transform.parent = body.transform;
        VehicleController vc = car.GetComponent<VehicleController>();
        vc.colliderBase = body;
        return vc;
    }

    // A sphere wheel (radius 0.5) under the car, its bottom at y 0.
    static WheelController Wheel(VehicleController car, string name, float x, float z, float drive = 0, float steer = 0)
    {
        // The sphere primitive has radius 0.5, the radius the wheel collider then takes; the car's
        // set-up removes the sphere's own collider.
        GameObject w = GameObject.CreatePrimitive(PrimitiveType.Sphere);
        w.name = name;
        w.transform.position = new Vector3(x, 0.5f, z);
        w.transform.parent = car.transform;
        WheelController wc = w.AddComponent<WheelController>();
        // drive and steer at 1 make the wheel take motor torque or steering, and at 0 leave it
        // out, as the first test checks on the front and rear wheels.
        wc.drive = drive;
        wc.steer = steer;
        return wc;
    }

    static Transform Child(Component parent, string name, Vector3 position)
    {
        Transform t = new GameObject(name).transform;
        // The world position is set before parenting, so the child keeps that world position under
        // the parent.
        t.position = position;
        t.parent = parent.transform;
        return t;
    }

    /// <summary>
    /// Waypoints sit at y 0.5, the height of the car's centre.
    /// </summary>
    static Waypoint Point(GameObject path, float x, float z) => Child(path.transform, "point", new Vector3(x, 0.5f, z)).gameObject.AddComponent<Waypoint>();

    // The sum of the forces given to the rigidbody at this point.
    static Vector3 ForceAt(Rigidbody rb, Vector3 point) =>
        rb.forces.Where(f => f.Value == point).Aggregate(Vector3.zero, (sum, f) => sum + f.Key);

    [Fact]
    public void PlayerCarTurnsInputIntoWheelTorqueGaugesSoundAndSkidMarks()
    {
        EnvironmentController ec = Controllers();
        // The smoke and skid sound are read from the EnvironmentController, so skid effects need
        // them set there.
        ec.smoke = ec.gameObject.AddComponent<ParticleEmitter>();
        ec.skidSound = new AudioClip { name = "skid" };
        Ground();
        VehicleController car = Car("car");
        car.isPlayer = true;
        car.idleSound.clip = new AudioClip { name = "idle" };
        car.engineSound.clip = new AudioClip { name = "engine" };
        // Only the front wheel steers and only the rear wheel drives.
        WheelController front = Wheel(car, "wheelFL", -1, 1.5f, steer: 1), rear = Wheel(car, "wheelRL", -1, -1.5f, drive: 1);
        rear.skidTexture = new Texture2D { name = "tread" };
        Frames();

        // Set up: a rigidbody, the body's mesh collider hidden, a wheel collider for each wheel.
        Assert.Equal(2000, car.rigidbody.mass);
        GameObject shell = GameObject.Find("car_shell");
        Assert.NotNull(shell.GetComponent<MeshCollider>());
        Assert.False(shell.renderer.enabled);
        // The wheel colliders hang straight from the car, and the wheel spheres lose their own
        // colliders.
        Assert.All(new[] { front, rear }, w => Assert.Equal(0.5f, w.col.radius));
        Assert.Same(car.transform, rear.col.transform.parent);
        Assert.Null(rear.GetComponent<SphereCollider>());

        // Full throttle and right at 20 m/s: second gear of 0, 15.8, 31.6, 63.2, 80.
        StandIn.SetAxis("Vertical", 1);
        StandIn.SetAxis("Horizontal", 1);
        car.rigidbody.velocity = new Vector3(0, 0, 20);
        Frames();
        Assert.True(car.power > 0);
        Assert.Equal(car.power, rear.col.motorTorque);
        Assert.Equal(0f, front.col.motorTorque);
        Assert.Equal(20, front.col.steerAngle, 0.001); // maxSteer 25 less a fifth at 20 m/s
        Assert.Equal(0f, rear.col.steerAngle);
        // 20 m/s times 2.2356 gives 44.712 MPH, and times 3.6 gives 72 KPH.
        Assert.Equal(44.712f, car.MPH);
        Assert.Equal(72f, car.KPH);
        Assert.Equal(2, car.GEAR);
        Assert.Equal(2458.23, car.RPM, 0.01); // 1900 + (20 - 15.8) / (31.6 - 15.8) * 2100
        Assert.Equal("engine", car.audio.clip.name);
        Assert.Equal(0.8829, car.audio.pitch, 0.0001);

        // Space brakes: front wheels take brakeBias 0.75 of mass x 3, rear ones 0.5; the idle clip plays.
        StandIn.Hold("space");
        StandIn.TakeEvents();
        // Moving the car 0.4 per frame gives the braking wheels a new ground point on each frame
        // to mark.
        for (int i = 0; i < 15; i++)
        {
            car.transform.position += new Vector3(0, 0, 0.4f);
            Frames();
        }
        Assert.Equal(6000f, car.brake);
        // The car's brake of 6000 gives 6000 x 0.75 = 4500 on the front wheel and 6000 x 0.5 =
        // 3000 on the rear, with motor torque dropped to 0 on both.
        Assert.Equal(new[] { 4500f, 3000f, 0f, 0f }, new[] { front.col.brakeTorque, rear.col.brakeTorque, front.col.motorTorque, rear.col.motorTorque });
        Assert.Equal("idle", car.audio.clip.name);

        // The braking wheels on the ground lay skid marks, smoke and a skid sound.
        GameObject skids = GameObject.Find("car_wheelRL");
        Assert.Same(rear.skidTexture, skids.renderer.material.mainTexture);
        Vector3[] marks = skids.GetComponent<MeshFilter>().mesh.vertices;
        Assert.NotEmpty(marks);
        // Every vertex lies at height 0.02 and within 0.5 of the wheel's x of -1, so the marks
        // follow the wheel's track on the ground.
        Assert.All(marks, v => Assert.True(v.y == 0.02f && v.x >= -1.5f && v.x <= -0.5f, v.ToString()));
        Assert.True(ec.smoke.particleCount > 0);
        // The skid sound plays at the wheel's ground point, x -1 and y 0, at volume 1.
        Assert.Contains(StandIn.TakeEvents(), e => e.StartsWith("sound skid at -1,0,") && e.EndsWith(" volume 1"));
    }

    [Fact]
    public void ASidewaysSlideAtSpeedLaysSkidMarksAndSounds()
    {
        EnvironmentController ec = Controllers();
        ec.skidSound = new AudioClip { name = "skid" };
        Ground();
        VehicleController car = Car("car");
        car.isPlayer = true;
        Wheel(car, "wheelFL", -1, 1.5f);
        Frames();
        StandIn.TakeEvents();
        // 15 m/s sideways against 10 m/s forward makes the wheel slide with neither brake nor
        // throttle applied.
        car.rigidbody.velocity = new Vector3(15, 0, 10);
        Frames(15); // past the first 0.2 s, when no skid sound plays yet
        // Only the front-left wheel exists, so the sound comes from its contact point at -1, 0,
        // 1.5.
        Assert.Contains(StandIn.TakeEvents(), e => e.StartsWith("sound skid at -1,0,1.5"));
    }

    // Front and rear downforce act one unit above the car's ends, wherever it stands.
    [Fact]
    public void DownforceActsAboveTheFrontAndRearEndsOfACarAwayFromTheOrigin()
    {
        Controllers();
        VehicleController car = Car("car");
        car.transform.position = new Vector3(0, 0.5f, 100);
        Frames();
        // Distinct reduces the recorded forces to their application points: a car at z 100 gets
        // them at z 100.5 and 99.5, one unit above y 0.5.
        Assert.Equal(new[] { new Vector3(0, 1.5f, 100.5f), new Vector3(0, 1.5f, 99.5f) }, car.rigidbody.forces.Select(f => f.Value).Distinct());
    }

    [Fact]
    public void ACarNobodyDrivesIsHeldBrakedAndSilent()
    {
        // Neither isPlayer nor isAI is set, so the throttle axis that is set next has no effect on
        // this car.
        Controllers();
        Ground();
        VehicleController car = Car("car");
        car.idleSound.clip = new AudioClip { name = "idle" };
        WheelController rear = Wheel(car, "wheelRL", -1, -1.5f, drive: 1);
        StandIn.SetAxis("Vertical", 1);
        Frames(2);
        Assert.Equal(0f, car.power);
        Assert.Equal(6000f, car.brake);
        Assert.Equal(3000f, rear.col.brakeTorque);
        Assert.Equal(0f, rear.col.motorTorque);
        // The idle clip is assigned, yet it does not play.
        Assert.False(car.audio.isPlaying);
    }

    [Fact]
    public void ACrashOrScrapeSoundsOnTheBodyButNotOnAWheel()
    {
        EnvironmentController ec = Controllers();
        ec.crashSound = new AudioClip { name = "crash" };
        ec.scrapeSound = new AudioClip { name = "scrape" };
        VehicleController car = Car("car");
        WheelController wheel = Wheel(car, "wheelFL", -1, 1.5f);
        Collider wall = Cube("wall", new Vector3(0, 0.5f, 3)).collider;

        // A touch after set-up but before the first Update, when the wheels are not known yet.
        car.Start();
        car.SendMessage("OnCollisionEnter", new Collision(car.gameObject, wall));
        car.SendMessage("OnCollisionStay", new Collision(car.gameObject, wall));
        Assert.Empty(StandIn.TakeEvents());
        Frames(10);
        // The velocity is set after the frames, so the sounds below are made with the car moving
        // at 10 m/s.
        car.rigidbody.velocity = new Vector3(0, 0, 10);
        StandIn.TakeEvents();

        // A contact whose own object is a wheel collider's object makes no sound.
        car.SendMessage("OnCollisionEnter", new Collision(wheel.col.gameObject, wall));
        car.SendMessage("OnCollisionStay", new Collision(wheel.col.gameObject, wall));
        Assert.Empty(StandIn.TakeEvents());

        car.SendMessage("OnCollisionEnter", new Collision(car.gameObject, wall));
        car.SendMessage("OnCollisionStay", new Collision(car.gameObject, wall));
        // Both sounds play at the wall's near face, z 2.5, because the wall cube is centred at z
        // 3.
        Assert.Equal(new[] { "sound crash at 0,0.5,2.5 volume 0.5", "sound scrape at 0,0.5,2.5 volume 0.5" }, StandIn.TakeEvents());
    }

    [Fact]
    public void AIDriverSteersTakesTheNextWaypointAndIsPutBackWhenStuck()
    {
        Controllers();
        GameObject path = Obj("path", typeof(Waypath));
        // w0 is the path's first point, yet the car at the origin heads first for w1 at (20, 20).
        Waypoint w0 = Point(path, 0, -40), w1 = Point(path, 20, 20), w2 = Point(path, 5, -30);
        VehicleController car = Car("ai", typeof(BasicAI));
        car.isAI = true;
        car.GetComponent<BasicAI>().concentration01 = 1;
        Frames();

        // It heads for the path's second waypoint, 45 degrees right: full right, full power.
        Renderer marker = GameObject.Find("ai_Target").renderer;
        Assert.Equal(w1.transform.position, marker.transform.position);
        Assert.Equal(new[] { 1f, 1f }, new[] { car.inputSteer, car.inputPower });
        // The target marker stays hidden unless GameController.debug is on, and that flag is read
        // again on each frame.
        Assert.False(marker.enabled);
        GameObject.Find("GameController").GetComponent<GameController>().debug = true;
        Frames();
        Assert.True(marker.enabled);

        // Within wayPointRadius it takes the next one, 167 degrees off to the left: it backs up.
        car.transform.position = new Vector3(15, 0.5f, 15);
        Frames();
        Assert.Equal(w2.transform.position, marker.transform.position);
        // Reversing toward a target on the left shows as steering +1 with power -1.
        Assert.Equal(new[] { 1f, -1f }, new[] { car.inputSteer, car.inputPower });

        // Stuck for 3 s: back 2 above the previous waypoint, facing the current one, at rest.
        car.rigidbody.velocity = new Vector3(2, 0, 0);
        Frames(152);
        Assert.Equal(w1.transform.position + Vector3.up * 2, car.transform.position);
        Assert.Equal((w2.transform.position - car.transform.position).normalized, car.transform.forward);
        Assert.Equal(Vector3.zero, car.rigidbody.velocity);
    }

    [Fact]
    public void AWayPathLinksItsChildWaypointsIntoALoopAndGivesTheNearest()
    {
        EnvironmentController ec = Controllers();
        GameObject path = Obj("path", typeof(Waypath));
        Waypoint a = Point(path, 0, 0), b = Point(path, 10, 0), c = Point(path, 20, 0);
        // The nearest waypoint to (18, 0, 3) is c at (20, 0, 0).
        Assert.Same(c, ec.getNewWayPath(Child(ec, "here", new Vector3(18, 0, 3))));
        // The children are linked in order, with the last one wrapping back to the first and last
        // running the other way.
        Assert.Equal(new[] { b, c, a }, new[] { a.next, b.next, c.next });
        Assert.Equal(new[] { c, a, b }, new[] { a.last, b.last, c.last });
        Assert.All(new[] { a, b, c }, w => Assert.Same(a, w.start));
    }

    // Left wheel on ground at y 0 (travel 0); right on ground 0.05 lower (travel 0.4) or in the air (1).
    [Theory]
    [InlineData(-0.55f, 10000f, -10000f)]
    [InlineData(-5f, 25000f, 0f)]
    public void AntiRollBarPushesTheWheelsApartByTheirTravelDifference(float rightGround, float leftForce, float rightForce)
    {
        Controllers();
        // The left wheel rests on groundL, whose top is at y 0. In the first row groundR's top is
        // at -0.05, and in the second it is at -4.5, out of the wheel's reach.
        Cube("groundL", new Vector3(-1, -0.5f, 0));
        Cube("groundR", new Vector3(1, rightGround, 0));
        VehicleController car = Car("car", typeof(AnitRoll));
        WheelController left = Wheel(car, "wheelL", -1, 0), right = Wheel(car, "wheelR", 1, 0);
        AnitRoll bar = car.GetComponent<AnitRoll>();
        bar.WheelLeft = left.transform;
        bar.WheelRight = right.transform;
        Frames();
        // The travel difference times 25000 gives the force: 0.4 gives 10000 and 1 gives 25000.
        // The left wheel is pushed up, and the right wheel is pushed down only while it is on the
        // ground.
        Assert.Equal(leftForce, ForceAt(car.rigidbody, left.col.transform.position).y, 1.0);
        Assert.Equal(rightForce, ForceAt(car.rigidbody, right.col.transform.position).y, 1.0);
    }

    [Fact]
    public void SkidMarksJoinNearPointsIntoQuadsAndReuseTheOldestSlots()
    {
        Skidmarks marks = Obj("skids", typeof(MeshFilter), typeof(MeshRenderer), typeof(Skidmarks)).GetComponent<Skidmarks>();
        // Four slots make the reuse of old slots visible after five marks.
        marks.maxMarks = 4;
        Frames();
        Mesh mesh = marks.GetComponent<MeshFilter>().mesh;
        // -1 as the previous index starts a new strip, with no quad joining it to anything.
        int first = marks.AddSkidMark(new Vector3(0, 0, 0), Vector3.up, 1, -1);
        int second = marks.AddSkidMark(new Vector3(0, 0, 1), Vector3.up, 1, first);
        Assert.Equal(second, marks.AddSkidMark(new Vector3(0, 0, 1.05f), Vector3.up, 1, second)); // within minDistance
        // A gap gives -1, so the next call from that wheel starts a new strip.
        Assert.Equal(-1, marks.AddSkidMark(new Vector3(0, 0, 7), Vector3.up, 1, second)); // a gap over 5
        Frames();
        float h = 0.1375f; // half the mark width
        // Only the first two marks form a quad, 0.275 wide across x and lifted to 0.02.
        Assert.Equal(new[] { new Vector3(-h, 0.02f, 0), new Vector3(h, 0.02f, 0), new Vector3(-h, 0.02f, 1), new Vector3(h, 0.02f, 1) }, mesh.vertices);
        Assert.Equal(new[] { 0, 2, 1, 2, 3, 1 }, mesh.triangles);

        int last = second;
        // Marks at z 2, 3 and 4 fill slots 2 and 3 and then wrap around to slot 0.
        for (int z = 2; z <= 4; z++) last = marks.AddSkidMark(new Vector3(0, 0, z), Vector3.up, 1, last);
        Frames();
        Assert.Equal(4, last); // mark 4 took slot 0, mark 0's
        Assert.Equal(4f, mesh.vertices.Max(v => v.z));
        // Overwriting slot 0 removes the quad that began at z 0.
        Assert.DoesNotContain(mesh.vertices, v => v.z < 1);
    }

    // One wheel too slow for a new mark while another adds one: no quad joins the two strips.
    [Fact]
    public void SkidMarksOfTwoWheelsStayApartWhenOneIsTooSlowForANewMark()
    {
        // Each wheel's strip is built in turn, b at x 5 and then a at x 0, so the four slots fill
        // up.
        Skidmarks marks = Obj("skids", typeof(MeshFilter), typeof(MeshRenderer), typeof(Skidmarks)).GetComponent<Skidmarks>();
        marks.maxMarks = 4;
        Frames();
        int b = marks.AddSkidMark(new Vector3(5, 0, 0), Vector3.up, 1, -1);
        b = marks.AddSkidMark(new Vector3(5, 0, 1), Vector3.up, 1, b);
        int a = marks.AddSkidMark(new Vector3(0, 0, 0), Vector3.up, 1, -1);
        a = marks.AddSkidMark(new Vector3(0, 0, 1), Vector3.up, 1, a);
        Frames();
        marks.AddSkidMark(new Vector3(5, 0, 2), Vector3.up, 1, b);
        // A point within minDistance returns a's index without adding a mark.
        Assert.Equal(a, marks.AddSkidMark(new Vector3(0, 0, 1.05f), Vector3.up, 1, a)); // within minDistance
        Frames();
        float h = 0.1375f;
        // The only vertices left form a's quad at x 0, with no quad reaching from a's strip to
        // b's.
        Assert.Equal(new[] { new Vector3(-h, 0.02f, 0), new Vector3(h, 0.02f, 0), new Vector3(-h, 0.02f, 1), new Vector3(h, 0.02f, 1) }, marks.GetComponent<MeshFilter>().mesh.vertices);
    }

    [Fact]
    public void SuspensionPartsFollowTheirWheelsAndASolidAxleWheelBuildsFiveColliders()
    {
        Controllers();
        VehicleController car = Car("car");
        Transform wheelL = Child(car, "wheelL", new Vector3(-1, 0.5f, 0)), wheelR = Child(car, "wheelR", new Vector3(1, 0.5f, 0));
        Transform armMount = Child(car, "armMount", new Vector3(-0.4f, 0.5f, 0)), springMount = Child(car, "springMount", new Vector3(0.4f, 1, 0));
        Transform arm = Child(car, "arm", new Vector3(-0.7f, 0.5f, 0)), axle = Child(car, "axle", new Vector3(0, 0.5f, 0)), spring = Child(car, "spring", new Vector3(0.7f, 0.75f, 0));
        SusAArm a = arm.gameObject.AddComponent<SusAArm>();
        a.chassisPoint = armMount;
        a.connectionPoint = wheelL;
        SusAxle x = axle.gameObject.AddComponent<SusAxle>();
        x.wheelLeft = wheelL;
        x.wheelRight = wheelR;
        SusSpring s = spring.gameObject.AddComponent<SusSpring>();
        s.chassisPoint = springMount;
        s.connectionPoint = wheelR;
        GameObject solid = GameObject.CreatePrimitive(PrimitiveType.Sphere);
        solid.name = "solidWheel";
        solid.transform.position = new Vector3(0, 0.5f, -1.5f);
        solid.transform.parent = car.transform;
        solid.AddComponent<SolidAxleWheel>();
        Frames();
        // rest is the spring's length at set-up, and the z scale is measured against it.
        float rest = Vector3.Distance(springMount.position, wheelR.position);

        // The wheels move after the first frame, and the parts must follow them on the next frame.
        wheelL.position = new Vector3(-1, 0.2f, 0);
        wheelR.position = new Vector3(1.2f, 0.9f, 0);
        Frames();
        // The arm keeps the 0.3 it had from its mount at set-up, from -0.4 to -0.7, along the line
        // to the left wheel.
        Assert.Equal(armMount.position + (wheelL.position - armMount.position).normalized * 0.3f, arm.position);
        // The axle stays one unit from the left wheel toward the right wheel, its distance from -1
        // to 0 at set-up.
        Assert.Equal(wheelL.position + (wheelR.position - wheelL.position).normalized, axle.position);
        Assert.Equal((wheelR.position - springMount.position).normalized, springMount.forward);
        // The spring's z scale is its current length divided by its rest length.
        Assert.Equal(Vector3.Distance(springMount.position, wheelR.position) / rest, springMount.localScale.z, 0.0001);

        // Five wheel colliders fanned from -90 to 90 degrees about x, the wheel's mesh hidden.
        WheelCollider[] cols = GameObject.Find("solidWheel_ColliderObj").GetComponentsInChildren(typeof(WheelCollider)).Cast<WheelCollider>().ToArray();
        Assert.Equal(5, cols.Length);
        for (int i = 0; i < 5; i++)
        {
            // The angles step by 45 degrees, -90, -45, 0, 45 and 90, and each collider's up vector
            // is (0, cos, sin) of its angle.
            float r = (-90 + 45 * i) * Mathf.Deg2Rad;
            Assert.Equal(new Vector3(0, (float)System.Math.Cos(r), (float)System.Math.Sin(r)), cols[i].transform.up);
            Assert.Equal(0.5f, cols[i].radius);
            Assert.Equal(solid.transform.position, cols[i].transform.position);
        }
        Assert.False(solid.renderer.enabled);
    }

    // Records GL.revertBackfacing as the camera it sits on draws.
    sealed class BackfaceProbe : MonoBehaviour
    {
        public List<bool> seen = new List<bool>();
        /// <summary>
        /// A reading before and after each draw shows whether the flag is on while the camera
        /// renders.
        /// </summary>
        void OnPreRender() => seen.Add(GL.revertBackfacing);
        void OnPostRender() => seen.Add(GL.revertBackfacing);
    }

    [Fact]
    public void MirrorsAreBackwardCamerasThatDrawFlippedOnlyWhileOn()
    {
        Controllers();
        VehicleController car = Car("car");
        // The car is turned 90 degrees so that backward differs from world -z and the mirror
        // positions must follow the car's rotation.
        car.transform.rotation = Quaternion.Euler(0, 90, 0);
        Transform post = Child(car, "post", new Vector3(1, 1.5f, 1));
        // The left mirror is placed by a local position and the right one by a pointer transform.
        car.mirrors = new[]
        {
            new rearView { name = "left", position = new Vector3(-1, 1, 1), rect = new Rect(0, 0, 0.25f, 0.25f) },
            new rearView { name = "right", pointer = post, rect = new Rect(0.75f, 0, 0.25f, 0.25f) },
        };
        Frames();
        // The cameras are named Mirror_ followed by the mirror's name.
        Camera left = GameObject.Find("Mirror_left").camera, right = GameObject.Find("Mirror_right").camera;
        Assert.Equal(car.transform.TransformPoint(new Vector3(-1, 1, 1)), left.transform.position);
        Assert.Equal(post.position, right.transform.position);
        Assert.All(new[] { left, right }, c => Assert.Equal(-car.transform.forward, c.transform.forward));
        Assert.All(new[] { left, right }, c => Assert.False(c.enabled));

        BackfaceProbe probe = left.gameObject.AddComponent<BackfaceProbe>();
        Frames();
        // Cameras that are switched off do not render, so the probe records nothing.
        Assert.Empty(probe.seen);
        car.mirrorsOn();
        Frames();
        Assert.True(left.enabled && right.enabled);
        // The flag is on before the mirror draws and off after it, so the flip does not carry over
        // to other cameras.
        Assert.Equal(new[] { true, false }, probe.seen);
        // A negative m00 with a positive m11 flips the picture from left to right, not upside
        // down.
        Assert.True(left.projectionMatrix.m00 < 0 && left.projectionMatrix.m11 > 0);
        car.mirrorsOff();
        Assert.False(left.enabled || right.enabled);
    }
}
