// Stand-in for Unity's Resources and assets. Text assets are read from the game's Resources
// folder (src/Assets/Resources); a prefab is a new empty object named after its path; sprites,
// sounds and animations are blank placeholders named after their path (the art is not here).
using System;
using System.IO;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly string text;

        internal TextAsset(string text) { this.text = text; }

        public override string ToString() => text;
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class RuntimeAnimatorController : Object { }

    public class Collider : Component { }

    public class Camera : Behaviour { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        public float volume { get; set; } = 1;
    }

    public class Animator : Behaviour
    {
        internal readonly System.Collections.Generic.Dictionary<string, int> integers = new System.Collections.Generic.Dictionary<string, int>();

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        public void SetInteger(string name, int value) => integers[name] = value;
    }

    public static class Resources
    {
        static string folder;

        // The game's Resources folder, found upwards from where the program runs.
        internal static string Folder
        {
            get
            {
                if (folder != null) return folder;
                foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                    for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                    {
                        string candidate = Path.Combine(dir.FullName, "src", "Assets", "Resources");
                        if (Directory.Exists(candidate)) return folder = candidate;
                    }
                throw new DirectoryNotFoundException("src/Assets/Resources not found");
            }
        }

        public static Object Load(string path)
        {
            string file = Path.Combine(Folder, path + ".txt");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) } : null;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (systemTypeInstance == typeof(TextAsset)) return Load(path);
            if (systemTypeInstance == typeof(GameObject)) return new GameObject(Path.GetFileName(path), false);
            var placeholder = (Object)Activator.CreateInstance(systemTypeInstance, true);
            placeholder.name = path;
            return placeholder;
        }

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
    }
}
