// The start: plays Unity's part for the game. It makes the scene's object that carries the game's
// scripts, sets what the scene's prefabs would hold, runs the frames and passes on the player's
// taps, drags and typing, given as text commands (see README.md).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Drives the game's scene for one run: the constructor builds it, Run takes each command and then
/// advances one frame, and the static helpers reach objects through Scene.roots.
/// </summary>
public class Session
{
    /// <summary>
    /// Seconds each frame hands to Time.deltaTime; with 0.1, wait 1 runs ten frames.
    /// </summary>
    public const float FrameStep = 0.1f;
    readonly GameObject scene;

    public Session(string saveFolder)
    {
        Directory.CreateDirectory(saveFolder);
        Application.persistentDataPath = Path.GetFullPath(saveFolder);
        Application.platform = RuntimePlatform.IPhonePlayer;
        scene = new GameObject("Main");
        scene.AddComponent<PlayerInfo>();
        scene.AddComponent<UIUpData>();
        scene.AddComponent<BattleUpData>();
        // What the shop prefab's four tabs hold in the inspector.
        ShopUI shop = PlayerInfo.GameUI.ShopUIPanel;
        Toggle[] tabs = { shop.ShopRechargButton, shop.ShopRechargeMonthListButton, shop.ShopRechargeDayListButton, shop.ShopRechargeRewardButton };
        // Tabs get ButtonID 1 to 4 in the order listed, from ShopRechargButton as 1 to
        // ShopRechargeRewardButton as 4.
        for (int i = 0; i < tabs.Length; i++) tabs[i].GetComponent<ShopButton>().ButtonID = i + 1;
        // A first frame, so each enabled script's Start runs before the first command is read.
        Frame();
    }

    // Runs one command and one frame after it; returns what the command prints.
    public string Run(string line)
    {
        // Empty entries are dropped, so runs of spaces never make empty words; a blank line
        // returns at once and runs no frame.
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "";
        string output;
        try
        {
            output = Command(words, line.Trim());
        }
        catch (TargetInvocationException e)
        {
            // Game methods reached by reflection throw wrapped, so the inner exception is the one
            // reported; the full trace goes to standard error.
            Console.Error.WriteLine(e.InnerException);
            output = "error: " + e.InnerException?.GetType().Name + ": " + e.InnerException?.Message;
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(e);
            output = "error: " + e.GetType().Name + ": " + e.Message;
        }
        // wait runs its own frames; every other command, failed ones included, is followed by
        // exactly one frame.
        if (words[0] != "wait") Frame();
        return output;
    }

    string Command(string[] words, string line)
    {
        switch (words[0])
        {
            case "show":
                return Show(words.Length > 1 ? Lookup(words[1]) : Lookup("Canvas"));
            case "click":
                GameObject button = Lookup(words[1]);
                if (!button.components.OfType<Button>().Any()) return "no button at " + words[1];
                if (!button.GetComponent<Button>().interactable) return "not interactable: " + words[1];
                button.GetComponent<Button>().onClick.Invoke();
                return "";
            case "drag":
                return Drag(Lookup(words[1]), words.Length > 2 ? Lookup(words[2]) : null);
            case "type":
                // The text is everything after the first occurrence of the path in the line,
                // trimmed, so it may hold spaces: type Form/Name  red fox sets red fox.
                Lookup(words[1]).GetComponent<Text>().text = line.Substring(line.IndexOf(words[1]) + words[1].Length).Trim();
                return "";
            case "wait":
                // The 0.0001 slack keeps drift in the running float sum from adding one more frame
                // when the sum lands just under the asked time.
                for (float time = 0; time < float.Parse(words[1]) - 0.0001f; time += FrameStep) Frame();
                return "";
        }
        // Two tap forms: Class.Method args acts on the scene's Main object, and path Class.Method
        // args acts on the object at path.
        if (IsTap(words[0])) return Tap(scene, words[0], words.Skip(1));
        if (words.Length > 1 && IsTap(words[1])) return Tap(Lookup(words[0]), words[1], words.Skip(2));
        return "unknown command: " + line;
    }

    /// <summary>
    /// Looks up by full type name in the game's assembly and gives null for an unknown name, which
    /// IsTap relies on.
    /// </summary>
    static Type GameType(string name) => typeof(PlayerInfo).Assembly.GetType(name);

    static bool IsTap(string word)
    {
        string[] parts = word.Split('.');
        return parts.Length == 2 && GameType(parts[0]) != null;
    }

    // A tap on a button that the scene wires to Class.Method on the object at hand.
    static string Tap(GameObject target, string word, IEnumerable<string> args)
    {
        string[] parts = word.Split('.');
        Type type = GameType(parts[0]);
        string[] values = args.ToArray();
        // Takes the first public method of that name with no parameter when no words follow, else
        // with one parameter; all following words become that single argument.
        MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
            .FirstOrDefault(m => m.Name == parts[1] && m.GetParameters().Length == Math.Min(values.Length, 1));
        if (method == null) return "no method " + word + (values.Length > 0 ? " with an argument" : "");
        if (!typeof(Component).IsAssignableFrom(type)) return parts[0] + " is not a script of the scene";
        Component component = target.components.FirstOrDefault(c => type.IsInstanceOfType(c));
        if (component == null)
        {
            // The type is known only at run time, so the generic AddComponent is called by
            // reflection; the object keeps the added script even if the tap is then refused.
            MethodInfo add = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type);
            component = (Component)add.Invoke(target, null);
        }
        if (target.components.OfType<Selectable>().Any(b => !b.interactable)) return "not interactable: " + PathOf(target);
        // A toggle is switched on before the call, so the method sees its tab selected and the
        // group's other toggles off.
        if (target.components.OfType<Toggle>().FirstOrDefault() is Toggle toggle) toggle.isOn = true;
        object[] call = null;
        if (values.Length > 0)
        {
            Type p = method.GetParameters()[0].ParameterType;
            string value = string.Join(" ", values);
            call = new object[] { p == typeof(int) ? int.Parse(value) : value };
        }
        method.Invoke(method.IsStatic ? null : component, call);
        return "";
    }

    // A finger dragging one object onto another: begin, move, the trigger contact, end.
    static string Drag(GameObject dragged, GameObject target)
    {
        var handlers = dragged.components.OfType<IBeginDragHandler>().ToList();
        if (handlers.Count == 0) return "nothing to drag at " + PathOf(dragged);
        // One PointerEventData is reused through every step, its position moved between them.
        var data = new PointerEventData { position = new Vector2(dragged.transform.position.x, dragged.transform.position.y) };
        foreach (IBeginDragHandler h in handlers) h.OnBeginDrag(data);
        Vector3 to = target != null ? target.transform.position : dragged.transform.position;
        // The drop point is the target's position plus one on x and y: a target at (100, 200)
        // gives (101, 201).
        data.position = new Vector2(to.x + 1, to.y + 1);
        foreach (IDragHandler h in dragged.components.OfType<IDragHandler>()) h.OnDrag(data);
        if (target != null)
        {
            Collider other = target.GetComponent<Collider>();
            // The trigger contact is played by hand, the dragged object's OnTriggerEnter first and
            // then the target's if it has a ColliderEvent, all before OnEndDrag.
            dragged.GetComponent<ColliderEvent>().Call("OnTriggerEnter", other);
            if (target.components.OfType<ColliderEvent>().FirstOrDefault() is ColliderEvent back) back.Call("OnTriggerEnter", dragged.GetComponent<Collider>());
        }
        foreach (IEndDragHandler h in dragged.components.OfType<IEndDragHandler>()) h.OnEndDrag(data);
        return "";
    }

    // The screen as text: every active object with a text, as path: text.
    static string Show(GameObject under)
    {
        var text = new StringBuilder();
        foreach (GameObject go in Walk(under))
        {
            // An inactive object's texts are skipped, and newlines are escaped below so every text
            // stays on one line.
            if (!go.activeInHierarchy) continue;
            foreach (Text t in go.components.OfType<Text>())
                if (!string.IsNullOrEmpty(t.text)) text.AppendLine(PathOf(go) + ": " + t.text.Replace("\n", "\\n"));
        }
        return text.ToString().TrimEnd('\n');
    }

    static IEnumerable<GameObject> Walk(GameObject go)
    {
        yield return go;
        foreach (Transform child in go.transform.children.ToArray())
            foreach (GameObject below in Walk(child.gameObject)) yield return below;
    }

    static List<GameObject> Siblings(GameObject go) =>
        go.transform.parent == null ? Scene.roots : go.transform.parent.children.Select(c => c.gameObject).ToList();

    // The object's path from its scene root, Name[k] for the k-th (from 0) of that name.
    public static string PathOf(GameObject go)
    {
        var names = new List<string>();
        for (GameObject at = go; at != null; at = at.transform.parent?.gameObject)
        {
            // k counts earlier siblings of the same name; the first has no index, so the third
            // Item under List is List/Item[2].
            int k = Siblings(at).Where(s => s.name == at.name).ToList().IndexOf(at);
            names.Insert(0, k > 0 ? at.name + "[" + k + "]" : at.name);
        }
        return string.Join("/", names);
    }

    public static GameObject Lookup(string path)
    {
        List<GameObject> among = Scene.roots;
        GameObject found = null;
        foreach (string part in path.Split('/'))
        {
            string name = part;
            int k = 0;
            int open = part.LastIndexOf('[');
            // A trailing [k] holding a number selects the k-th of that name, undoing PathOf; a
            // part whose brackets hold no number is taken whole as the name.
            if (open > 0 && part.EndsWith("]") && int.TryParse(part.Substring(open + 1, part.Length - open - 2), out k)) name = part.Substring(0, open);
            found = among.Where(g => g.name == name).Skip(k).FirstOrDefault();
            if (found == null) throw new ArgumentException("no object at " + path);
            among = found.transform.children.Select(c => c.gameObject).ToList();
        }
        return found;
    }

    public void Frame() => Scene.Frame(FrameStep);
}
