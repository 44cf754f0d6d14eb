using System;
using UnityEngine;
using Xunit;

// The plane: moveairplane with its ground trigger, sensors and the controls text.
public class FlyingTests : Scene
{
    // The plane's scripts keep their state in static fields: each test starts them afresh.
    public FlyingTests()
    {
        moveairplane.speed = 0;
        moveairplane.gameover = 0;
        moveairplane.positiony = 0;
        groundtrigger.triggered = 0;
        sensorfront.contact = 0;
        sensorrear.test = 0;
        sensorfrontup.test = 0;
    }

    static moveairplane Plane(float height)
    {
        GameObject plane = Cube("plane", new Vector3(0, height, 0), typeof(Rigidbody), typeof(Animation), typeof(moveairplane));
        plane.rigidbody.useGravity = false;
        return plane.GetComponent<moveairplane>();
    }

    [Fact]
    public void GroundTriggerTellsWhetherThePlaneIsOnTheGround()
    {
        GameObject ground = Obj("ground", typeof(groundtrigger));
        GameObject plane = Cube("plane", Vector3.zero);
        Frames();
        ground.SendMessage("OnTriggerEnter", plane.collider);
        Assert.Equal(1, groundtrigger.triggered);
        ground.SendMessage("OnTriggerExit", plane.collider);
        Assert.Equal(0, groundtrigger.triggered);
    }

    [Fact]
    public void PlaneTaxisTakesOffCrashesAndRestarts()
    {
        GameObject runway = Cube("runway", new Vector3(0, -0.5f, 0), typeof(groundtrigger));
        GameObject tower = Cube("tower", new Vector3(0, 200, 50));
        moveairplane plane = Plane(1.67f);
        plane.level = 2;
        Obj("hud", typeof(text));
        runway.SendMessage("OnTriggerEnter", plane.collider);

        // On the ground the controls are shown and Land loads the plane's level.
        Assert.Contains(Frames(), l => l.StartsWith("label: ctrl to accellerate") && l.Contains("restart level with F2"));
        Assert.Contains("button: Land", Click("Land"));
        Assert.Equal(new[] { "loaded level 2" }, StandIn.TakeEvents());

        // Fire1 speeds it up by 240 a second, up to 800; Horizontal turns it 30 degrees a second.
        StandIn.Hold("Fire1");
        StandIn.SetAxis("Horizontal", 1);
        Frames(10);
        Assert.Equal(48, moveairplane.speed, 0.01);
        Assert.Equal(6, plane.transform.eulerAngles.y, 0.01);
        Frames(200);
        Assert.InRange(moveairplane.speed, 800, 805);

        // Off the ground, above 595, Vertical pitches it 80 degrees a second.
        StandIn.Release("Fire1");
        StandIn.SetAxis("Horizontal", 0);
        StandIn.SetAxis("Vertical", -1);
        runway.SendMessage("OnTriggerExit", plane.collider);
        Frames();
        Assert.Equal(358.4, plane.transform.eulerAngles.x, 0.01);

        // Key 1 lifts it to 200 at speed 700, where there is no Land button.
        StandIn.SetAxis("Vertical", 0);
        StandIn.Hold("1");
        Assert.DoesNotContain("button: Land", Frames());
        Assert.Equal(200f, plane.transform.position.y);
        Assert.Equal(700f, moveairplane.speed);
        StandIn.Release("1");
        Frames();

        // A collision in the air crashes it: speed 0, gravity on, one push of speed x 10000.
        plane.SendMessage("OnCollisionEnter", new Collision(plane.gameObject, tower.collider));
        Assert.Equal(0f, moveairplane.speed);
        Assert.True(plane.rigidbody.useGravity);
        Frames(2);
        Assert.Equal(7e6, Assert.Single(plane.rigidbody.forces).Key.magnitude, 2.0);

        // Return puts it back at the start; F2 loads level 0.
        StandIn.Hold("return");
        Frames();
        Assert.Equal(new Vector3(0, 1.67f, 0), plane.transform.position);
        Assert.Equal(Vector3.zero, plane.transform.eulerAngles);
        Assert.False(plane.rigidbody.useGravity);
        StandIn.Release("return");
        StandIn.Hold("f2");
        Frames();
        Assert.Equal(new[] { "loaded level 0" }, StandIn.TakeEvents());
    }

    [Fact]
    public void ACollisionOnTheGroundIsNoCrash()
    {
        moveairplane plane = Plane(1.67f);
        groundtrigger.triggered = 1;
        moveairplane.speed = 300;
        plane.SendMessage("OnCollisionEnter", new Collision(plane.gameObject, Cube("hangar", new Vector3(0, 1.67f, 5)).collider));
        Assert.Equal(300f, moveairplane.speed);
        Assert.Equal(0, moveairplane.gameover);
    }

    [Fact]
    public void VerticalDoesNotPitchThePlaneAt595()
    {
        moveairplane plane = Plane(100);
        moveairplane.speed = 595;
        StandIn.SetAxis("Vertical", -1);
        Frames();
        Assert.Equal(0f, plane.transform.eulerAngles.x);
    }

    // One clip for each band of height: wheels off low down, then wings on, wings off, wheels on.
    [Theory]
    [InlineData(5f, "wheelsoff")]
    [InlineData(30f, "wingson")]
    [InlineData(70f, "wingsoff")]
    [InlineData(150f, "wheelson")]
    public void ThePlanePlaysTheClipOfItsHeight(float height, string clip)
    {
        moveairplane plane = Plane(height);
        plane.wheelson = new AnimationClip { name = "wheelson" };
        plane.wheelsoff = new AnimationClip { name = "wheelsoff" };
        plane.wingson = new AnimationClip { name = "wingson" };
        plane.wingsoff = new AnimationClip { name = "wingsoff" };
        Frames();
        Assert.Equal(clip, plane.animation.clip.name);
    }

    // Below take-off speed, on the ground, the sensors tilt the plane 20 degrees a second back to level.
    [Theory]
    [InlineData(typeof(sensorrear), 0.4)]      // only the rear touches: nose down
    [InlineData(typeof(sensorfront), 359.6)]   // only the front touches: nose up
    [InlineData(typeof(sensorfrontup), 359.6)] // the nose digs in: nose up
    public void BelowTakeOffSpeedTheSensorsLevelThePlane(Type sensor, double pitch)
    {
        GameObject runway = Cube("runway", new Vector3(0, -0.5f, 0), typeof(groundtrigger));
        moveairplane plane = Plane(1.67f);
        runway.SendMessage("OnTriggerEnter", plane.collider);
        Obj("sensor", sensor).SendMessage("OnTriggerEnter", runway.collider);
        Frames();
        Assert.Equal(pitch, plane.transform.eulerAngles.x, 0.01);
    }
}
