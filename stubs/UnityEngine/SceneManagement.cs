// Stand-in for UnityEngine.SceneManagement: the game imports the namespace and uses none of its members.
namespace UnityEngine.SceneManagement
{
	static class SceneManagementNamespace { }
}
