// Stand-in for Unity's UI (UnityEngine.UI): the values the game sets and reads on its widgets.
// Nothing is drawn; a button's listeners run when the start (play/) taps it.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);

        public bool raycastTarget { get; set; } = true;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        public Sprite overrideSprite { get; set; }

        public float fillAmount { get; set; } = 1;

        public bool fillClockwise { get; set; } = true;

        public void SetNativeSize() { }
    }

    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class ToggleGroup : Behaviour { }

    public class Toggle : Selectable
    {
        bool _isOn;

        public ToggleGroup group { get; set; }

        // Turning one toggle of a group on turns the group's others off.
        public bool isOn
        {
            get => _isOn;
            set
            {
                _isOn = value;
                if (!value || group == null) return;
                foreach (GameObject go in Scene.All())
                    foreach (Component c in go.components)
                        if (c is Toggle other && other != this && other.group == group) other._isOn = false;
            }
        }
    }

    public class ScrollRect : Behaviour
    {
        public RectTransform content { get; set; }
    }
}
