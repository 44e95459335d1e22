// Stands in for Unity's engine: the transform hierarchy, with position, scale and the rotation about z.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        Transform parentTransform;
        List<Transform> listChild = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        // Setting the parent keeps the world position, as the engine does.
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 pos = position;
                if (parentTransform != null)
                {
                    parentTransform.listChild.Remove(this);
                }
                parentTransform = value;
                if (value != null)
                {
                    value.listChild.Add(this);
                }
                position = pos;
            }
        }

        public int childCount
        {
            get { return listChild.Count; }
        }

        public Transform GetChild(int index)
        {
            return listChild[index];
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return Quaternion.Euler(new Vector3(0, 0, localRotation.angleZ + ParentAngle())); }
            set { localRotation = Quaternion.Euler(new Vector3(0, 0, value.angleZ - ParentAngle())); }
        }

        public Vector3 lossyScale
        {
            get
            {
                Vector3 s = localScale;
                if (parentTransform != null)
                {
                    Vector3 p = parentTransform.lossyScale;
                    s = new Vector3(s.x * p.x, s.y * p.y, s.z * p.z);
                }
                return s;
            }
        }

        float ParentAngle()
        {
            return parentTransform == null ? 0 : parentTransform.rotation.angleZ;
        }

        // A point of this transform's space in world space.
        Vector3 TransformPoint(Vector3 p)
        {
            double rad = localRotation.angleZ * Math.PI / 180;
            float cos = (float)Math.Cos(rad);
            float sin = (float)Math.Sin(rad);
            float x = p.x * localScale.x;
            float y = p.y * localScale.y;
            Vector3 q = new Vector3(x * cos - y * sin + localPosition.x, x * sin + y * cos + localPosition.y, p.z * localScale.z + localPosition.z);
            return parentTransform == null ? q : parentTransform.TransformPoint(q);
        }

        // A world point in this transform's space.
        Vector3 InverseTransformPoint(Vector3 p)
        {
            if (parentTransform != null)
            {
                p = parentTransform.InverseTransformPoint(p);
            }
            double rad = -localRotation.angleZ * Math.PI / 180;
            float cos = (float)Math.Cos(rad);
            float sin = (float)Math.Sin(rad);
            float x = p.x - localPosition.x;
            float y = p.y - localPosition.y;
            return new Vector3((x * cos - y * sin) / localScale.x, (x * sin + y * cos) / localScale.y, (p.z - localPosition.z) / localScale.z);
        }
    }
}
