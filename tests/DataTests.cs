using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// DataManager's instance and Application.persistentDataPath are static: their tests share this class.
public class DataTests {
	static GameObject NewData(string folder = null) {
		Application.persistentDataPath = folder ?? Directory.CreateTempSubdirectory().FullName;
		GameObject data = new GameObject("data");
		data.AddComponent<DataManager>();
		data.AddComponent<LocalDataManager>();
		return data;
	}

	static DataManager Load(string folder = null) {
		NewData(folder).SendMessage("Start");
		return DataManager.Instance;
	}

	[Fact]
	public void CoinsLabelShowsDiamondsOnceDataIsLoaded() {
		GameObject data = NewData();
		GameObject panel = new GameObject("coins");
		CurrencyPanel currency = panel.AddComponent<CurrencyPanel>();
		currency.coinsLabel = panel.AddComponent<Text>();
		panel.SendMessage("Update");
		Assert.Null(currency.coinsLabel.text);
		data.SendMessage("Start");
		DataManager.Instance.persistentObject.diamonds = 250;
		panel.SendMessage("Update");
		Assert.Equal("250", currency.coinsLabel.text);
	}

	[Fact]
	public void PlayerDataSavedOnQuitIsLoadedNextRun() {
		string folder = Directory.CreateTempSubdirectory().FullName;
		DataManager first = Load(folder);
		Assert.Equal(0, first.persistentObject.diamonds);
		first.persistentObject.diamonds = 42;
		first.unlockLevel(1, 2);
		first.gameObject.SendMessage("OnApplicationQuit");
		DataManager next = Load(folder);
		Assert.Equal(42, next.persistentObject.diamonds);
		Assert.True(next.isLevelActive(1, 2));
	}

	[Fact]
	public void LevelCompleteKeepsBestStarsAndUnlocksNext() {
		DataManager data = Load();
		data.levelComplete(3);
		data.levelComplete(1);
		Assert.Equal(3, data.persistentObject.starsLevels[0]);
		Assert.True(data.isLevelActive(0, 1));
		Assert.Equal(3, data.totalStars);
	}

	[Fact]
	public void LevelMovesAcrossPacksAndStopsAtTheLast() {
		DataManager data = Load();
		data.currentLevel = 5;
		data.setNextLevel();
		Assert.Equal(6, data.currentLevelNormal);
		data.currentPack = 2;
		data.currentLevel = 5;
		data.setNextLevel();
		Assert.True(data.isLastLevel);
		data.unlockLevel(0, 4);
		data.setLastLevel();
		Assert.Equal(4, data.currentLevelNormal);
	}

	[Fact]
	public void LevelRewardPaysThePacksValueOnce() {
		DataManager data = Load();
		data.currentPack = 1;
		data.levelRewarded();
		data.levelRewarded();
		Assert.Equal(6000, data.persistentObject.diamonds);
	}

	[Fact]
	public void UnlockLevelResetsItsStarsAndUnlockAllOpensEveryLevel() {
		DataManager data = Load();
		data.persistentObject.starsLevels[7] = 2;
		data.unlockLevel(1, 1);
		Assert.Equal(0, data.persistentObject.starsLevels[7]);
		Assert.True(data.isLevelActive(1, 1));
		data.unlockAllLevels();
		Assert.True(data.isLevelActive(2, 5));
	}

	[Fact]
	public void ResetProgressKeepsPaidRewardsClaimed() {
		DataManager data = Load();
		data.levelComplete(2);
		data.levelRewarded();
		data.persistentObject.boughtCars[0] = true;
		data.resetProgress();
		Assert.False(data.isLevelActive(0, 1));
		Assert.Equal(0, data.totalStars);
		Assert.False(data.persistentObject.boughtCars[0]);
		Assert.True(data.persistentObject.isRewardChecked[0]);
	}

	[Fact]
	public void FirstPurchaseSendsSpenderOnce() {
		DataManager data = Load();
		data.onPurchase();
		data.onPurchase();
		Assert.Single(AnalyticsManager.Instance.sent, "Spender");
	}
}
