/*
 * Chooses whether music plays in random or normal order.
 */
using UnityEngine;

	public enum MusicPlayerMode {
		RandomPlay,
		NormalPlay
	}
