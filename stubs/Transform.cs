// Stand-in for Unity's Transform and RectTransform: the parent/children tree with sibling order
// and positions (position is the parent's position plus the local one; nothing is drawn).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform _parent;

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get => _parent == null ? localPosition : _parent.position + localPosition;
            set => localPosition = _parent == null ? value : value - _parent.position;
        }

        public Transform parent
        {
            get => _parent;
            set
            {
                Detach();
                SetParentInternal(value);
                if (value == null) Scene.AddRoot(gameObject);
            }
        }

        internal void SetParentInternal(Transform value)
        {
            _parent = value;
            value?.children.Add(this);
        }

        internal void Detach()
        {
            if (_parent != null) _parent.children.Remove(this);
            else Scene.roots.Remove(gameObject);
            _parent = null;
        }

        internal void CopyPlace(Transform other)
        {
            localPosition = other.localPosition;
            localScale = other.localScale;
            if (this is RectTransform r && other is RectTransform o) r.sizeDelta = o.sizeDelta;
        }

        // A lookup under this transform; what the prefab would hold is made on the way.
        public Transform Find(string n)
        {
            Transform at = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = at.children.Find(c => c.gameObject.name == part);
                // Unity's Find returns null for a missing name; this stub never does.
                if (next == null)
                {
                    next = new GameObject(part, false).transform;
                    next.SetParentInternal(at);
                }
                at = next;
            }
            return at;
        }

        public void SetAsFirstSibling() => MoveInSiblings(0);

        public void SetAsLastSibling() => MoveInSiblings(-1);

        void MoveInSiblings(int at)
        {
            if (_parent == null)
            {
                Scene.roots.Remove(gameObject);
                Scene.roots.Insert(at < 0 ? Scene.roots.Count : at, gameObject);
                return;
            }
            _parent.children.Remove(this);
            _parent.children.Insert(at < 0 ? _parent.children.Count : at, this);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
    }

    public static class RectTransformUtility
    {
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            // The camera is ignored and the point is kept at the rectangle's depth; Unity projects
            // through the camera and returns false when the point misses the rectangle's plane.
            worldPoint = new Vector3(screenPoint.x, screenPoint.y, rect.position.z);
            return true;
        }
    }
}
