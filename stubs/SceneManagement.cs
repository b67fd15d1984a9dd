// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): a load asked for during a frame
// takes effect at the end of that frame, through the builder the host registered for that name.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => FrameLoop.pending = sceneName;
        public static Scene GetActiveScene() => new Scene { name = FrameLoop.active };
    }
}
