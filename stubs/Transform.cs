// Stand-in for Unity 4: Transform, a node of the scene's hierarchy. World values compose from the
// parent's on every read.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World = 0, Self = 1 }

    public sealed class Transform : Component
    {
        Transform parentNode;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        // Setting the parent keeps the world position, rotation and scale.
        public Transform parent
        {
            get => parentNode;
            set
            {
                Vector3 p = position, s = lossyScale;
                Quaternion r = rotation;
                parentNode?.children.Remove(this);
                parentNode = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
                Vector3 ps = value == null ? Vector3.one : value.lossyScale;
                localScale = new Vector3(s.x / ps.x, s.y / ps.y, s.z / ps.z);
            }
        }

        public Vector3 position
        {
            get => parentNode == null ? localPosition : parentNode.TransformPoint(localPosition);
            set => localPosition = parentNode == null ? value : parentNode.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentNode == null ? localRotation : parentNode.rotation * localRotation;
            set => localRotation = parentNode == null ? value : Quaternion.Inverse(parentNode.rotation) * value;
        }

        public Vector3 lossyScale => parentNode == null ? localScale : Vector3.Scale(parentNode.lossyScale, localScale);

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }

        public Vector3 up => rotation * Vector3.up;
        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 right => rotation * Vector3.right;

        public void Rotate(float x, float y, float z, Space relativeTo = Space.Self)
        {
            if (relativeTo == Space.Self) localRotation = localRotation * Quaternion.Euler(x, y, z);
            else rotation = Quaternion.Euler(x, y, z) * rotation;
        }

        public void Translate(float x, float y, float z) => position += TransformDirection(new Vector3(x, y, z));

        public void LookAt(Vector3 worldPosition, Vector3 worldUp) => rotation = Quaternion.LookRotation(worldPosition - position, worldUp);
        public void LookAt(Vector3 worldPosition) => LookAt(worldPosition, Vector3.up);

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 local = localPosition + localRotation * Vector3.Scale(localScale, p);
            return parentNode == null ? local : parentNode.TransformPoint(local);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(localRotation) * ((parentNode == null ? p : parentNode.InverseTransformPoint(p)) - localPosition);
            return new Vector3(local.x / localScale.x, local.y / localScale.y, local.z / localScale.z);
        }

        public Vector3 TransformDirection(Vector3 d) => rotation * d;
        public Vector3 InverseTransformDirection(Vector3 d) => Quaternion.Inverse(rotation) * d;
    }
}
