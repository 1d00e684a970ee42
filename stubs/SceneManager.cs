// Stand-in for Unity's SceneManager: scene contents are not written.
namespace UnityEngine.SceneManagement;

public struct Scene { public string name; }

public static class SceneManager
{
    static Scene active;

    public static Scene GetActiveScene() => active;

    // Unloads the active scene, destroying its objects, and makes name the active scene.
    public static void LoadScene(string name)
    {
        GameObject.all.ForEach(Object.Destroy);
        GameObject.all.Clear();
        active.name = name;
    }
}
