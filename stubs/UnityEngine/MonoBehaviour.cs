// Stand-in for UnityEngine.MonoBehaviour: the engine's base class of the start class (the host calls
// its Start once and Update every frame).
namespace UnityEngine
{
	public class MonoBehaviour {
	}
}
