// Stand-in for Unity's UI and event system (UnityEngine.UI Text and Button,
// UnityEngine.EventSystems IPointerClickHandler and PointerEventData): kept state only, no drawing.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}
