/*
 * Seven card states with explicit values, from APPEARED 0 to RIGHT_FOUR 6.
 */
using UnityEngine;

public enum GameCardState { APPEARED = 0, COVERED = 1, HIDDEN = 2, RIGHT_ONE = 3, RIGHT_TWO = 4, RIGHT_THREE = 5, RIGHT_FOUR = 6 };
