/*
 * Names the keys used for values saved in player preferences.
 */
using UnityEngine;



	public enum PlayerPrefsCollection {
		LevelList,
		LastCompletedLevel,
		SoundVolume,
		RateUs,
		
	}
