using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene and joins the scripts as the host (play/) does: objects
// with components, fields set as the Inspector sets them, frames, clicks and messages.
public abstract class Scene
{
    protected Scene() => StandIn.Reset();

    protected static GameObject Obj(string name, params Type[] components)
    {
        GameObject g = new GameObject(name);
        foreach (Type t in components) g.AddComponent(t);
        return g;
    }

    protected static GameObject Cube(string name, Vector3 position, params Type[] components)
    {
        GameObject g = GameObject.CreatePrimitive(PrimitiveType.Cube);
        g.name = name;
        g.transform.position = position;
        foreach (Type t in components) g.AddComponent(t);
        return g;
    }

    protected static List<string> Frames(int n = 1)
    {
        for (int i = 0; i < n; i++) StandIn.Frame();
        return StandIn.drawn;
    }

    // Clicks the Nth button with this text in the next frame's GUI pass.
    protected static List<string> Click(string text, int n = 1)
    {
        StandIn.Click(text, n);
        return Frames();
    }
}
