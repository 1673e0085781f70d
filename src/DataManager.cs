/*
 * Keeps saved game state and the current position in a grid of 3 packs of 6 levels. DataManager
 * reads the saved object through a typed view and maps a pack and level to the flat index
 * pack*6+level. For example, pack 1 level 2 is index 8. Completing, unlocking and rewarding levels
 * all write into the per-level arrays at that index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Soomla.Store;

[Serializable]
public class PersistentObjectData : PersistentObjectBaseData
{
	public int steerType = 0;
	public bool cameraType = false;
	
	public bool[] boughtCars = new bool[30];
	public bool[] unlockLevels = new bool[19];
	public int[] starsLevels = new int[19];
	public bool[] isRewardChecked = new bool[19];
	public int steerPosition = 1;
	public float steerSensitivity = 0.5f;
	public bool showCompleteTutorial = true;

	public PersistentObjectData ()
	{
	}
	/// <summary>
	/// Clears unlocks, stars and bought cars; reward flags and control settings are kept.
	/// </summary>
	public void resetProgress(){
		unlockLevels = new bool[19];
		starsLevels = new int[19];
		boughtCars = new bool[30];
	}
}

public class DataManager : BaseDataManager
{
	
	public new static DataManager Instance {
		get {
			return (DataManager)_instance;
		}
	}

	internal int defaultScreen = -1;
	internal List<object> sceneParams = new List<object> ();
	internal int crosspromotionGameIndex = 0;

	public readonly int[] rewardValues = {4000,6000,7500};

	public const int globalMaxPacks = 3;
	
	public const int levelsPerPack = 6;
	
	public const int globablTotalLevels = 18;
	
	public int maxPacks
	{
		get{return globalMaxPacks;}
	}

	public int totalLevels{
		get{
			return maxPacks*levelsPerPack;
		}
	}
	
	public new PersistentObjectData persistentObject{
		get{
			return base.persistentObject as PersistentObjectData;
		}
	}
	public int maxHealth {
		get {
			return 3;
		}
	} 
	
	
	public int currentLevelNormal {
		get {
			return currentLevel + levelsPerPack * currentPack;
		}
	}

	internal bool isMenuActive;
	internal bool isMoreGamesActive;
	
	internal int currentPack;
	internal int currentLevel;

	/// <summary>
	/// Sums stars over the 18 levels, splitting each index i into pack i/6 and level i%6, and skips
	/// levels not yet active.
	/// </summary>
	public decimal totalStars
	{
		get {
			int temp = 0;
			for (int i = 0; i < totalLevels; ++i)
			{
				// Stars count only on playable levels.
				if(isLevelActive(i/levelsPerPack,i%levelsPerPack))
				{
					temp+=persistentObject.starsLevels[i];
				}
			}
			
			return temp;
		}
	}
	
	internal int currentCar;
	
	public void resetProgress () {
		persistentObject.resetProgress();
	}

	/// <summary>
	/// Keeps the best place seen for the level and unlocks the next flat index; e.g. finishing
	/// index 5 unlocks 6, the first level of pack 1.
	/// </summary>
	public void levelComplete(int place){
		persistentObject.starsLevels[currentLevelNormal] = Mathf.Max(place,persistentObject.starsLevels[currentLevelNormal]);
		persistentObject.unlockLevels[currentLevelNormal+1] = true;
	}

	/// <summary>
	/// Advances one level, wrapping from level 5 to level 0 of the next pack; on the last level of
	/// the last pack the position stays unchanged.
	/// </summary>
	public void setNextLevel ()
	{
		if(currentPack<(maxPacks-1) && currentLevel == (levelsPerPack-1)){
			currentPack++;
			currentLevel=0;
		}
		else if(currentLevel <(levelsPerPack-1)){
			currentLevel++;
		}
	}
	public bool isPackActive (int pack)
	{
		return pack<maxPacks;
	}
	public bool isLevelActive (int pack,int level)
	{
		// Level 0 of pack 0 is always playable, whatever the saved flags say.
		return ((pack==0 && level==0)||persistentObject.unlockLevels[pack*levelsPerPack+level]);
	}
	
	/// <summary>
	/// Scans packs and levels from the end to select the highest active level; since the first
	/// level is always active, a position is always set.
	/// </summary>
	public void setLastLevel ()
	{
		for (int i = maxPacks-1; i >= 0; i--) {
			if(isPackActive(i)){
				for (int j = levelsPerPack-1; j >= 0; j--) {
					if(isLevelActive(i,j)){
						currentPack = i;
						currentLevel = j;
						return;
					}
				}
			}
		}

	}

	public void onPurchase ()
	{
		// Only the first purchase marks the user as a spender and sends the analytics event.
		if(!persistentObject.analyticsUserType){
			persistentObject.analyticsUserType=true;
			Dictionary<string, object> customLevelTypeParam = new Dictionary<string, object>();
			customLevelTypeParam.Add("Spender",1);
			AnalyticsManager.Instance.SendEventHit("Spender", customLevelTypeParam);
		}
	}

	public int getLevelNormal(int i)
	{
		return currentPack*levelsPerPack+i;
	}
	public bool isLastLevel {
        get {
			return (currentLevel == (levelsPerPack-1) && currentPack == (maxPacks-1));
        }
    }

	/// <summary>
	/// Pays the pack's reward once per level, e.g. 7500 diamonds in pack 2; the flag stops repeat
	/// payouts.
	/// </summary>
	public void levelRewarded ()
	{
		if(!persistentObject.isRewardChecked[currentLevelNormal])
		{
			persistentObject.isRewardChecked[currentLevelNormal] = true;
			persistentObject.diamonds += rewardValues[currentPack];
		}
	}
	
	public void unlockLevel (int pack,int level)
	{
		// Unlocking also clears any stars recorded for that level.
		persistentObject.starsLevels[pack*levelsPerPack+level] = 0;
		persistentObject. unlockLevels[pack*levelsPerPack+level] = true;
	}

	public void unlockAllLevels ()
	{
		for (int i = 0; i < totalLevels; ++i)
		{
			persistentObject.unlockLevels[i] = true;
		}
	}

}
