/*
 * Names the game's phases and, separately, three triangle movement modes.
 */
using UnityEngine;

public enum GameState
{
	STARTED,
	PLAYERDIED,
	RUNNING,
	OVER,
	PAUSE
}


internal enum triangleStates
{
	FOLLOW ,
	RANDOM ,
	WANDER 
}
