// Stands in for the Unity engine: scene loading, filled by the host's builder.
using System;

namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static Action<int> build;

    public static void LoadScene(int sceneBuildIndex)
    {
        Engine.scene.Clear();
        build(sceneBuildIndex);
    }
}
