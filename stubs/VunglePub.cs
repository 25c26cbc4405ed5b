// Stand-in for the Vungle publisher SDK's C# side: logWatched is printed.
namespace VunglePublisherSDK
{
	public static class VunglePub
	{
		public static void logWatched(string placement) { UnityEngine.Debug.Log("[Vungle] logWatched: " + placement); }
	}
}
