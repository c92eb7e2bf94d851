/*
 * Lists the leaderboard kinds: a numeric score or a timer.
 */
using UnityEngine;



	public enum LeaderboardType {
		Numeric,
		Timer
	}
