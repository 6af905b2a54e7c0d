/*
 * Draws intCount distinct random ints below intMaxValue, retrying on repeats, with the seed taken
 * from Unity's real time since startup truncated to whole seconds.
 */
using System;
using System.Collections.Generic;

public class RandomShuffle
{
	public static List<int> getSuffledListInt (int intCount, int intMaxValue)
	{
		Random r = new Random ((int)UnityEngine.Time.realtimeSinceStartup);
		List<int> intList = new List<int> (intCount);
		int addedCount = 0;
		int tmpIntCard = 0;
		
		while (addedCount < intCount) {
			tmpIntCard = r.Next (intMaxValue);
			
			if (!intList.Contains (tmpIntCard)) {
				intList.Add (tmpIntCard);
				addedCount++;
			}
		}
		
		return intList;
	}
}
