/*
 * Declares a stats interface: loadPlayerStats takes an API client and a force-reload flag and
 * returns a pending result, whose type exposes getPlayerStats.
 */
namespace Com.Google.Android.Gms.Games.Stats
{
	public interface Stats {

		global::Com.Google.Android.Gms.Common.Api.PendingResult<global::Com.Google.Android.Gms.Games.Stats.Stats_LoadPlayerStatsResultObject> loadPlayerStats (global::Com.Google.Android.Gms.Common.Api.GoogleApiClient apiClient, bool forceReload);

	}

	public interface Stats_LoadPlayerStatsResult : global::Com.Google.Android.Gms.Common.Api.Result {

		global::Com.Google.Android.Gms.Games.Stats.PlayerStats getPlayerStats ();

	}
}
