// Stand-in for Unity Ads (UnityEngine.Advertisements): Initialize makes every placement ready, and
// Show plays the ad to each listener with the viewer's outcome.
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public interface IUnityAdsListener
    {
        void OnUnityAdsReady(string placementId);
        void OnUnityAdsDidError(string message);
        void OnUnityAdsDidStart(string placementId);
        void OnUnityAdsDidFinish(string placementId, ShowResult showResult);
    }

    public static class Advertisement
    {
        private static readonly List<IUnityAdsListener> listeners = new List<IUnityAdsListener>();

        /// <summary>Set back to false by a test to make the placements not ready.</summary>
        public static bool isInitialized { get; set; }

        /// <summary>How the viewer ends the next ads: Finished unless the caller sets Skipped or Failed.</summary>
        public static ShowResult viewerResult = ShowResult.Finished;

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = true;
        }

        public static void AddListener(IUnityAdsListener listener)
        {
            listeners.Add(listener);
        }

        public static void RemoveListener(IUnityAdsListener listener)
        {
            listeners.Remove(listener);
        }

        public static bool IsReady()
        {
            return isInitialized;
        }

        public static bool IsReady(string placementId)
        {
            return isInitialized;
        }

        public static void Show(string placementId)
        {
            foreach (IUnityAdsListener listener in listeners.ToArray())
            {
                listener.OnUnityAdsDidStart(placementId);
                listener.OnUnityAdsDidFinish(placementId, viewerResult);
            }
        }
    }
}
