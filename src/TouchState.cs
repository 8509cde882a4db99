/*
 * Names the states a touch can be in, from idle through ended.
 */
using UnityEngine;

public enum TouchState
{
	Idle, Began, Stationary, Moving, Ended
}
