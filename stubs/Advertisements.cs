// Stand-in for Unity Ads (UnityEngine.Advertisements): not the ad network. A placement is ready once
// initialized while the device is online; showing one writes a line on standard output and
// reports Finished.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;

        public static void Initialize(string gameId, bool testMode) => initialized = true;
        public static bool IsReady() => IsReady("video");
        public static bool IsReady(string placementId) => initialized && Application.internetReachability != NetworkReachability.NotReachable;
        public static void Show() => Show("video", null);

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Console.WriteLine("Unity Ads: " + placementId + " shown");
            showOptions?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
