// Stand-in for Unity's Transform and RectTransform: a position and rotation relative to the
// parent (no scale), world values following the parent.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        /// <summary>Setting the parent keeps the world position and rotation.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
            set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public void LookAt(Transform target) { LookAt(target.position); }

        public void LookAt(Vector3 worldPosition)
        {
            if ((worldPosition - position).magnitude > 1e-5f) rotation = Quaternion.LookRotation(worldPosition - position);
        }

        /// <summary>Turns by the Euler angles in its own space.</summary>
        public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }

        /// <summary>Moves in its own space.</summary>
        public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }

        /// <summary>This object and every object below it.</summary>
        internal IEnumerable<GameObject> Tree()
        {
            return new[] { gameObject }.Concat(children.ToList().SelectMany(c => c.Tree()));
        }
    }

    /// <summary>
    /// This RectTransform adds nothing to Transform, unlike Unity's, which adds anchors, pivot and
    /// size.
    /// </summary>
    public class RectTransform : Transform { }
}
