// Stand-in for the Unity engine's UI, events and event system: the members src/ and the start
// call, with the pointer drag that the host performs.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> dinleyiciler = new List<UnityAction>();
        public void AddListener(UnityAction call) => dinleyiciler.Add(call);
        public void Invoke() { foreach (UnityAction a in dinleyiciler.ToArray()) a(); }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour { public Color color = Color.white; }
    public class Image : Graphic { public Sprite sprite; }

    public class Text : Graphic
    {
        public string text = "";
        public Font font;
        public int fontSize;
        public float lineSpacing = 1;
        public TextAnchor alignment;
    }

    public class Outline : Behaviour
    {
        public Color effectColor;
        public Vector2 effectDistance;
        public bool useGraphicAlpha = true;
    }

    public class Slider : Behaviour
    {
        float deger;
        /// <summary>Kept within the slider's range, 0 to 1.</summary>
        public float value { get => deger; set => deger = System.Math.Clamp(value, 0f, 1f); }
    }

    public class Button : Behaviour
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
        public GameObject pointerDrag;
    }

    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IDropHandler { void OnDrop(PointerEventData eventData); }

    public static class EventSystem
    {
        /// <summary>
        /// A pointer drag of one object onto another, a frame apart: begin and drag on the dragged
        /// object, then drop on the first handler up from the target, then end, as the engine does.
        /// </summary>
        public static void Drag(GameObject dragged, GameObject target)
        {
            PointerEventData e = new PointerEventData { pointerDrag = dragged, position = new Vector2(target.transform.localPosition.x, target.transform.localPosition.y) };
            foreach (Component c in dragged.Components.ToArray())
                if (c is IBeginDragHandler b) b.OnBeginDrag(e);
            Engine.Frame();
            foreach (Component c in dragged.Components.ToArray())
                if (c is IDragHandler d) d.OnDrag(e);
            Engine.Frame();
            for (Transform t = target.transform; t != null; t = t.parent)
            {
                IDropHandler h = t.GetComponent<IDropHandler>();
                if (h != null) { h.OnDrop(e); break; }
            }
            foreach (Component c in dragged.Components.ToArray())
                if (c is IEndDragHandler d) d.OnEndDrag(e);
            Engine.Frame();
        }
    }
}
