using UnityEngine;
using Xunit;

public class FlyingTests : Scene
{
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
}
