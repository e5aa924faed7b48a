// Engine stand-in for Unity: the UnityEngine.UI namespace, which four scripts import but use nothing of.
namespace UnityEngine.UI
{
	internal static class Namespace { }
}
