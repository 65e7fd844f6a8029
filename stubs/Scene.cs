// Stand-in for Unity's scene and player loop: the scene's root objects, lookups from them, and
// the frames that give components Start and Update. Used by the start (play/) and the tests.
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class Scene
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();

        internal static void AddRoot(GameObject go)
        {
            if (!roots.Contains(go)) roots.Add(go);
        }

        internal static GameObject Find(string path)
        {
            string[] parts = path.Trim('/').Split('/', 2);
            GameObject root = roots.Find(r => r.name == parts[0]) ?? new GameObject(parts[0]);
            return parts.Length == 1 ? root : root.transform.Find(parts[1]).gameObject;
        }

        // Every object of the scene, in tree order.
        internal static IEnumerable<GameObject> All()
        {
            foreach (GameObject root in roots.ToArray())
                foreach (GameObject go in Walk(root))
                    yield return go;
        }

        static IEnumerable<GameObject> Walk(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.children.ToArray())
                foreach (GameObject below in Walk(child.gameObject))
                    yield return below;
        }

        // One frame of deltaTime seconds: Start before a component's first Update, then Update.
        internal static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            var running = new List<MonoBehaviour>();
            foreach (GameObject go in All())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (c is MonoBehaviour mb && mb.enabled) running.Add(mb);
            foreach (MonoBehaviour mb in running)
                if (!mb.started && mb) Logged(mb.CallStart);
            foreach (MonoBehaviour mb in running)
                if (mb && mb.enabled && mb.gameObject.activeInHierarchy) Logged(mb.CallUpdate);
        }

        // As in Unity, a script's exception is logged and the other scripts still run.
        static void Logged(System.Action call)
        {
            try { call(); }
            catch (System.Reflection.TargetInvocationException e) { Debug.Log(e.InnerException); }
        }
    }
}
