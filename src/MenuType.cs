/*
 * Lists the menu screens and states, and the two menu types.
 */
using UnityEngine;


	public enum MenuState {
        None,
        Game,
        MainMenu,
		PauseGame,
        WinMenu,
        LooseMenu,
        LevelSelect
	}

	public enum MenuType {
		MainMenu,
		GameMenu
	}
