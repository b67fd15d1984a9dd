// Replacement for the tween library's LeanTest helper, with the members LeanTester calls.
public static class LeanTest
{
    public static bool testsFinished;

    public static string formatB(string str) => "<b>" + str + "</b>";

    public static void overview() => UnityEngine.Debug.Log(testsFinished ? "Tests finished" : "Tests not finished");
}
