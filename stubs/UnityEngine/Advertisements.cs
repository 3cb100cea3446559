// Stand-in for the engine's ads service (not the service itself): no ad is ever loaded here.
namespace UnityEngine.Advertisements {

	public static class Advertisement {
		// Only a test's own call sets this; Host.Reset clears it.
		public static bool ready;

		public static bool IsReady () {
			return ready;
		}
	}
}
