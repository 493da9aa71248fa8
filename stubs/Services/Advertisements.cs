// Stand-in for the Unity Ads service (UnityEngine.Advertisements), not rebuilt: an ad is always
// ready, and showing one answers with the result the host chose for the next ad (Finished unless
// told Skipped or Failed).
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
        /// <summary>Host-facing: how the next ad ends.</summary>
        public static ShowResult nextResult = ShowResult.Finished;

        internal static void Reset()
        {
            nextResult = ShowResult.Finished;
        }

        public static bool IsReady(string placementId)
        {
            return true;
        }

        public static void Show(string placementId, ShowOptions options)
        {
            ShowResult result = nextResult;
            nextResult = ShowResult.Finished;
            Console.WriteLine("[ad] " + placementId + ": " + result);
            options.resultCallback(result);
        }
    }
}
