// Stand-in for the Unity engine's ad service (UnityEngine.Advertisements): no ad network, no ad is
// ready unless a test's own call to Advertisement.Prepare makes one ready and picks its result.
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
		static ShowResult? ready;

		public static bool isShowing { get { return false; } }

		public static void Initialize(string gameId, bool testMode) { }

		public static bool isReady(string zone = null) { return ready.HasValue; }

		public static void Show(string zone, ShowOptions options)
		{
			if (!ready.HasValue) return;
			ShowResult result = ready.Value;
			ready = null;
			if (options != null && options.resultCallback != null) options.resultCallback(result);
		}

		// Test-only: makes one ad ready that ends with the given result; null makes none ready.
		public static void Prepare(ShowResult? result) { ready = result; }
	}
}
