// Stand-in for UnityEngine.EventSystems: the pointer handlers that a touch control implements.
namespace UnityEngine.EventSystems {

	public interface IPointerDownHandler {
		void OnPointerDown (PointerEventData eventData);
	}

	public interface IPointerUpHandler {
		void OnPointerUp (PointerEventData eventData);
	}

	public class PointerEventData {
	}
}
