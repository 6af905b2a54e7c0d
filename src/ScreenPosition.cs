/*
 * Nine screen positions, listed upper row to lower row and left to right, so their implicit values
 * run from 0 to 8.
 */
using UnityEngine;

public enum ScreenPosition 
{ UpperLeft, UpperMiddle, UpperRight, Left, Middle, Right, LowerLeft, LowerMiddle, LowerRight };
