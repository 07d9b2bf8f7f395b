// Stand-in for the Unity engine's UI and event system: only what the scripts and the host touch.
namespace UnityEngine.UI {

public class Image : Behaviour {
	public Color color = Color.white;
}

public class Text : Behaviour {
	public string text = "";
}

public class Button : Behaviour {
	// The method that the scene wires to the button.
	public System.Action onClick;
}
}

namespace UnityEngine.EventSystems {

public class PointerEventData {
	public Vector2 position;
}

public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
public interface IDragHandler { void OnDrag(PointerEventData eventData); }
public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
}
