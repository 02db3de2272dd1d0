// Stand-in for Unity's engine: UnityEngine.SceneManagement and UnityEngine.EventSystems, which the scripts name in a using but call nothing from.
namespace UnityEngine.SceneManagement
{
	internal static class Placeholder { }
}

namespace UnityEngine.EventSystems
{
	internal static class Placeholder { }
}
