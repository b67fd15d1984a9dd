// Stand-in for the ad service (UnityEngine.Advertisements), not rebuilt: no ad is ever ready,
// unless a test's own call to ReadyForTest makes it so. Nothing in the host calls it.
namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static bool ready;
        static ShowResult result;

        public static bool IsReady() => ready;

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Console.WriteLine($"ad {placementId}: {result}");
            showOptions.resultCallback(result);
        }

        public static void ReadyForTest(bool is_ready, ShowResult test_result)
        {
            ready = is_ready;
            result = test_result;
        }
    }
}
