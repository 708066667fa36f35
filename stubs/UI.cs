// Stand-in for Unity's UI renderer and event system (UnityEngine.UI, UnityEngine.EventSystems),
// which are not here: only the types that the two parts name, and Text's text.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }

    public class VertexHelper
    {
    }

    public struct UIVertex
    {
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public class BaseEventData
    {
    }

    public class PointerEventData : BaseEventData
    {
    }

    public class AxisEventData : BaseEventData
    {
    }
}
