/*
 * Stores the player's progress and settings in KTPlayerPrefs as integers under fixed keys. The
 * session's game type, battle type and adventure number live in static fields. Init should run
 * first: on the first launch it writes the starting strength, speed and stamina, the first upgrade
 * prices and the first reward-video value, which nothing else writes. Each upgrade adds a fixed
 * step to a stat and doubles its price. Several counters cycle through small ranges, and kill
 * counts and adventure stars use keys built from a prefix plus the type or level number.
 * GetAdventuresData turns adventureNumber into one adventure's goal.
 */
using System;
using UnityEngine;

public static class Controller
{
	/// <summary>
	/// When true, AdManager fetches and shows no interstitials.
	/// </summary>
	public static bool isProVersion;

	/// <summary>
	/// Lets AdManager auto-show the first fetched interstitial; AdManager clears it after showing.
	/// </summary>
	public static bool canPlayStartingAd = true;

	public static int adventureNumber;

	public static bool shouldSwitchToUpgrades;

	/// <summary>
	/// Guards Init so that calls after the first do nothing.
	/// </summary>
	private static bool isInitialized;

	private static Constants.GameType gameType;

	private static Constants.EnemyType battleType;

	/// <summary>
	/// These strings are the storage keys themselves; changing one leaves data stored under the old
	/// key unread.
	/// </summary>
	private static string strengthKey = "Sqwedas";

	private static string speedKey = "Spdddasdsadas";

	private static string staminaKey = "St;sadlwpadoasp";

	private static string firstRunKey = "Frjasdksajdaskjkj";

	private static string killsKey = "Kkalsdklasdkasl";

	private static string currencyKey = "Mlksdlasksalklk";

	private static string totalCurrencyKey = "Tkasldasjdasj";

	private static string strengthUpgradePriceKey = "Spdasl;dsalksadkl";

	private static string speedUpgradePriceKey = "St;dsalksadkl";

	private static string staminaUpgradePriceKey = "Sm;dsalksadkl";

	private static string rainKey = "Rkawldsak";

	private static string playerAttackKey = "PAalsdkasldjsa";

	private static string dayTimeKey = "dKTlwadjkasjaskjd";

	private static string levelKey = "Llaskdladaslj";

	private static string combinationKey = "CKsakdlaslx;;;;";

	private static string gamePlayCountKey = "GPKaldlwl;llk";

	private static string rewardVideoKey = "RVKlasdpqwell;;l;l";

	private static string beginSoundKey = "BSKSaldksl";

	private static string hitSoundKey = "HSLdkas[pqe";

	private static string killSoundKey = "KSLKDasldkas";

	private static string restartCountKey = "RCKlksdlaskdlaskdlask";

	private static string gameOverCountKey = "GCKasdlksdlaskdlaskdlask";

	public static int battleEnemyCount = 3;

	public static int maxAdventures = 12;

	/// <summary>
	/// Each stat has a starting value and a per-upgrade step; GetPoints turns a stored stat into an
	/// upgrade level from these.
	/// </summary>
	private static int strengthIncreaseValue = 6;

	private static int speedIncreaseValue = 2;

	private static int staminaIncreaseValue = 120;

	private static int strengthStartingValue = 20;

	private static int speedStartingValue = 30;

	private static int staminaStartingValue = 120;

	private static int upgradesStartingPrice = 100;

	/// <summary>
	/// Returns the stored index and then advances it, so successive calls cycle through 0, 1 and 2,
	/// and the cycle continues across launches.
	/// </summary>
	public static int GetBeginSoundValue()
	{
		int value = Controller.GetValue(Controller.beginSoundKey);
		Controller.UpdateBeginSoundValue();
		return value;
	}

	/// <summary>
	/// Wraps from 2 back to 0; the hit and kill sounds use the same cycle under their own keys.
	/// </summary>
	private static void UpdateBeginSoundValue()
	{
		int num = Controller.GetValue(Controller.beginSoundKey);
		num++;
		if (num > 2)
		{
			num = 0;
		}
		Controller.SetValue(Controller.beginSoundKey, num);
	}

	public static int GetHitSoundValue()
	{
		int value = Controller.GetValue(Controller.hitSoundKey);
		Controller.UpdateHitSoundValue();
		return value;
	}

	private static void UpdateHitSoundValue()
	{
		int num = Controller.GetValue(Controller.hitSoundKey);
		num++;
		if (num > 2)
		{
			num = 0;
		}
		Controller.SetValue(Controller.hitSoundKey, num);
	}

	public static int GetKillSoundValue()
	{
		int value = Controller.GetValue(Controller.killSoundKey);
		Controller.UpdateKillSoundValue();
		return value;
	}

	private static void UpdateKillSoundValue()
	{
		int num = Controller.GetValue(Controller.killSoundKey);
		num++;
		if (num > 2)
		{
			num = 0;
		}
		Controller.SetValue(Controller.killSoundKey, num);
	}

	public static int GetRestartCount()
	{
		return Controller.GetValue(Controller.restartCountKey);
	}

	/// <summary>
	/// Returns the new count so the caller can act on it, as RestartClicked does on every second
	/// restart.
	/// </summary>
	public static int UpdateRestartCount()
	{
		int num = Controller.GetRestartCount() + 1;
		Controller.SetValue(Controller.restartCountKey, num);
		return num;
	}

	public static int GetGameOverCount()
	{
		return Controller.GetValue(Controller.gameOverCountKey);
	}

	public static int UpdateGameOverCount()
	{
		int num = Controller.GetGameOverCount() + 1;
		Controller.SetValue(Controller.gameOverCountKey, num);
		return num;
	}

	public static int GetGamePlayCount()
	{
		return Controller.GetValue(Controller.gamePlayCountKey);
	}

	public static void UpdateGamePlayCount()
	{
		Controller.SetValue(Controller.gamePlayCountKey, Controller.GetGamePlayCount() + 1);
	}

	/// <summary>
	/// Toggles the stored value between 0 and 1.
	/// </summary>
	public static void UpdateCombinationValue()
	{
		int combinationValue = Controller.GetCombinationValue() + 1;
		if (combinationValue > 1)
		{
			combinationValue = 0;
		}
		Controller.SetValue(Controller.combinationKey, combinationValue);
	}

	public static int GetCombinationValue()
	{
		return Controller.GetValue(Controller.combinationKey);
	}

	public static void SetGameType(Constants.GameType type)
	{
		Controller.gameType = type;
	}

	public static Constants.GameType GetGameType()
	{
		return Controller.gameType;
	}

	public static void SetBattleType(Constants.EnemyType type)
	{
		Controller.battleType = type;
	}

	public static Constants.EnemyType GetBattleType()
	{
		return Controller.battleType;
	}

	public static int GetDayTimeValue()
	{
		return Controller.GetValue(Controller.dayTimeKey);
	}

	/// <summary>
	/// Advances the stored value through 0, 1, 2, 3 and back to 0.
	/// </summary>
	public static void SetDayTimeValue()
	{
		int dayTimeValue = Controller.GetDayTimeValue() + 1;
		if (dayTimeValue > 3)
		{
			dayTimeValue = 0;
		}
		Controller.SetValue(Controller.dayTimeKey, dayTimeValue);
	}

	public static int GetPlayerAttackType()
	{
		return Controller.GetValue(Controller.playerAttackKey);
	}

	/// <summary>
	/// Toggles between 0 and 1; any stored non-zero value becomes 0.
	/// </summary>
	public static void SetPlayerAttackType()
	{
		int num = 0;
		if (Controller.GetValue(Controller.playerAttackKey) == 0)
		{
			num = 1;
		}
		Controller.SetValue(Controller.playerAttackKey, num);
	}

	public static int GetRainCount()
	{
		return Controller.GetValue(Controller.rainKey);
	}

	/// <summary>
	/// Adds one on each call; EffectsHandler reads the count before calling this.
	/// </summary>
	public static void SetRainCount()
	{
		Controller.SetValue(Controller.rainKey, Controller.GetValue(Controller.rainKey) + 1);
	}

	public static int GetRewardVideoValue()
	{
		return Controller.GetValue(Controller.rewardVideoKey);
	}

	/// <summary>
	/// Steps the value 0 to 100, 100 to 200, then by 200 up to 1000, where it stays: 400, 600, 800,
	/// 1000. Init calls this on the first run, so the first stored value is 100.
	/// </summary>
	public static void UpdateRewardVideoValue()
	{
		int num = Controller.GetRewardVideoValue();
		if (num == 0)
		{
			num = 100;
		}
		else if (num == 100)
		{
			num = 200;
		}
		else if (num < 1000)
		{
			num += 200;
		}
		Controller.SetValue(Controller.rewardVideoKey, num);
	}

	public static int GetStrengthUpgradePrice()
	{
		return Controller.GetValue(Controller.strengthUpgradePriceKey);
	}

	public static int GetSpeedUpgradePrice()
	{
		return Controller.GetValue(Controller.speedUpgradePriceKey);
	}

	public static int GetStaminaUpgradePrice()
	{
		return Controller.GetValue(Controller.staminaUpgradePriceKey);
	}

	/// <summary>
	/// Strength starts at 20 and rises by 6, so a stored 32 gives (32 - 20) / 6 + 1 = 3 points.
	/// </summary>
	public static int GetStrengthPoints()
	{
		return Controller.GetPoints(Controller.GetStrength(), Controller.strengthIncreaseValue, Controller.strengthStartingValue);
	}

	public static int GetSpeedPoints()
	{
		return Controller.GetPoints(Controller.GetSpeed(), Controller.speedIncreaseValue, Controller.speedStartingValue);
	}

	public static int GetStaminaPoints()
	{
		return Controller.GetPoints(Controller.GetStamina(), Controller.staminaIncreaseValue, Controller.staminaStartingValue);
	}

	/// <summary>
	/// Raises the stat by one step, then doubles its stored price, for example from 100 to 200.
	/// </summary>
	public static void UpdateStrength()
	{
		Controller.SetStrength(Controller.strengthIncreaseValue + Controller.GetStrength());
		Controller.UpdateStrengthUpgradePrice();
	}

	public static void UpdateSpeed()
	{
		Controller.SetSpeed(Controller.speedIncreaseValue + Controller.GetSpeed());
		Controller.UpdateSpeedUpgradePrice();
	}

	public static void UpdateStamina()
	{
		Controller.SetStamina(Controller.staminaIncreaseValue + Controller.GetStamina());
		Controller.UpdateStaminaUpgradePrice();
	}

	/// <summary>
	/// The key is the prefix, its hash code, then the type twice, because an int's hash code is the
	/// int itself; type 3 gives a key ending in "33". Adventure stars and unlocks use the same
	/// layout under levelKey.
	/// </summary>
	public static void UpdateKills(int type, int units)
	{
		string key = string.Concat(new object[]
		{
			Controller.killsKey,
			Controller.killsKey.GetHashCode(),
			type,
			type.GetHashCode()
		});
		Controller.SetValue(key, units + Controller.GetValue(key));
	}

	/// <summary>
	/// Overwrites whatever is stored, including the -1 unlock marker.
	/// </summary>
	public static void SetAventureStars(int level, int stars)
	{
		string key = string.Concat(new object[]
		{
			Controller.levelKey,
			Controller.levelKey.GetHashCode(),
			level,
			level.GetHashCode()
		});
		Controller.SetValue(key, stars);
	}

	public static void UnlockAdventure(int level)
	{
		if (!Controller.IsAdventureUnlocked(level))
		{
			string key = string.Concat(new object[]
			{
				Controller.levelKey,
				Controller.levelKey.GetHashCode(),
				level,
				level.GetHashCode()
			});
			// -1 marks a level as unlocked with no stars recorded; GetLevelStars returns it
			// unchanged.
			Controller.SetValue(key, -1);
		}
	}

	public static bool IsAdventureUnlocked(int level)
	{
		string key = string.Concat(new object[]
		{
			Controller.levelKey,
			Controller.levelKey.GetHashCode(),
			level,
			level.GetHashCode()
		});
		int value = Controller.GetValue(key);
		// Level 1 counts as unlocked with nothing stored; any other level needs a non-zero value,
		// either -1 from UnlockAdventure or a star count.
		return value != 0 || level == 1;
	}

	public static int GetLevelStars(int level)
	{
		string key = string.Concat(new object[]
		{
			Controller.levelKey,
			Controller.levelKey.GetHashCode(),
			level,
			level.GetHashCode()
		});
		return Controller.GetValue(key);
	}

	/// <summary>
	/// Negative units spend currency; only positive units add to the lifetime total.
	/// </summary>
	public static void UpdateCurrency(int units)
	{
		Controller.SetValue(Controller.currencyKey, units + Controller.GetCurrency());
		if (units > 0)
		{
			Controller.SetValue(Controller.totalCurrencyKey, units + Controller.GetTotalCurrency());
		}
	}

	public static int GetTotalKills()
	{
		int num = 0;
		// Sums kill types 1 to 9, the EnemyType values from gazelle to hyena, and skips
		// kEnemyNone.
		for (int i = 1; i <= 9; i++)
		{
			num += Controller.GetKills(i);
		}
		return num;
	}

	public static int GetCurrency()
	{
		return Controller.GetValue(Controller.currencyKey);
	}

	public static int GetTotalCurrency()
	{
		return Controller.GetValue(Controller.totalCurrencyKey);
	}

	public static int GetKills(int type)
	{
		string key = string.Concat(new object[]
		{
			Controller.killsKey,
			Controller.killsKey.GetHashCode(),
			type,
			type.GetHashCode()
		});
		return Controller.GetValue(key);
	}

	private static bool IsFirstRun()
	{
		string marker = KTPlayerPrefs.GetString(Controller.firstRunKey);
		// Writes a marker on the first call, so every later call returns false.
		if (marker == null || marker.Equals(string.Empty))
		{
			KTPlayerPrefs.SetString(Controller.firstRunKey, "asdlsdkasdsa");
			return true;
		}
		return false;
	}

	private static void UpdateStrengthUpgradePrice()
	{
		Controller.DoubleAmount(Controller.strengthUpgradePriceKey, Controller.GetStrengthUpgradePrice());
	}

	private static void UpdateSpeedUpgradePrice()
	{
		Controller.DoubleAmount(Controller.speedUpgradePriceKey, Controller.GetSpeedUpgradePrice());
	}

	private static void UpdateStaminaUpgradePrice()
	{
		Controller.DoubleAmount(Controller.staminaUpgradePriceKey, Controller.GetStaminaUpgradePrice());
	}

	private static int GetPoints(int currentValue, int increaseValue, int startingValue)
	{
		// Integer division floors, and the result is capped at 10: speed 50 with start 30 and step
		// 2 gives 20 / 2 + 1 = 11, which becomes 10.
		int num = (currentValue - startingValue) / increaseValue + 1;
		if (num > 10)
		{
			num = 10;
		}
		return num;
	}

	private static void DoubleAmount(string key, int val)
	{
		// A price of 0 means nothing is stored yet, so the price starts at 100; otherwise it
		// doubles, giving 100, 200, 400 and so on.
		if (val == 0)
		{
			Controller.SetValue(key, Controller.upgradesStartingPrice);
		}
		else
		{
			Controller.SetValue(key, val * 2);
		}
	}

	private static void SetStrength(int units)
	{
		Controller.SetValue(Controller.strengthKey, units);
	}

	private static void SetSpeed(int units)
	{
		Controller.SetValue(Controller.speedKey, units);
	}

	private static void SetStamina(int units)
	{
		Controller.SetValue(Controller.staminaKey, units);
	}

	private static void SetValue(string key, int val)
	{
		KTPlayerPrefs.SetInt(key, val);
	}

	private static int GetValue(string key)
	{
		return KTPlayerPrefs.GetInt(key);
	}

	/// <summary>
	/// On the first run the three upgrade prices go from 0 to 100, because DoubleAmount treats 0 as
	/// unset.
	/// </summary>
	public static void Init()
	{
		if (!Controller.isInitialized)
		{
			Controller.isInitialized = true;
			AdManager.Init();
			if (Controller.IsFirstRun())
			{
				Controller.UpdateRewardVideoValue();
				Controller.SetStrength(Controller.strengthStartingValue);
				Controller.SetSpeed(Controller.speedStartingValue);
				Controller.SetStamina(Controller.staminaStartingValue);
				Controller.UpdateSpeedUpgradePrice();
				Controller.UpdateStrengthUpgradePrice();
				Controller.UpdateStaminaUpgradePrice();
			}
		}
	}

	/// <summary>
	/// Game time is the stamina value itself, 120 at the start.
	/// </summary>
	public static int GetGameTime()
	{
		return Controller.GetStamina();
	}

	public static int GetStrength()
	{
		return Controller.GetValue(Controller.strengthKey);
	}

	public static int GetSpeed()
	{
		return Controller.GetValue(Controller.speedKey);
	}

	public static int GetStamina()
	{
		return Controller.GetValue(Controller.staminaKey);
	}

	public static Constants.AdventuresData GetAdventuresData()
	{
		string heading = string.Empty;
		string description = string.Empty;
		string winMessage = string.Empty;
		int[] killCount = new int[1];
		int totalCount = 0;
		int bonusValue = 0;
		int extraCount = 0;
		Constants.EnemyType[] targetType = new Constants.EnemyType[1];
		Constants.ExtraType extraType = Constants.ExtraType.kExtraNone;
		// An adventureNumber outside 1 to 12 matches no case and returns empty texts, a kill count
		// of 0 and kEnemyNone as the target.
		switch (Controller.adventureNumber)
		{
		case 1:
			heading = "Gazelle Hunter";
			description = "Kill 1 Gazelle";
			killCount[0] = 1;
			totalCount = 6;
			bonusValue = 200;
			targetType[0] = Constants.EnemyType.kEnemyGazelle;
			winMessage = "Nice work hunter!";
			break;
		case 2:
			heading = "Zebra Hunt";
			description = "Kill 2 Zebras";
			killCount[0] = 2;
			totalCount = 6;
			bonusValue = 400;
			targetType[0] = Constants.EnemyType.kEnemyZebra;
			winMessage = "Sharp Shooter!";
			break;
		case 3:
			heading = "Giraffe Hunter";
			description = "Kill 2 Giraffes";
			killCount[0] = 2;
			totalCount = 5;
			bonusValue = 400;
			targetType[0] = Constants.EnemyType.kEnemyGiraffe;
			winMessage = "Nice shot Beavis!";
			break;
		case 4:
			heading = "Kill 2 Warthogs";
			description = "Kill 2 Warthogs";
			killCount[0] = 2;
			totalCount = 4;
			bonusValue = 400;
			targetType[0] = Constants.EnemyType.kEnemyWarthog;
			winMessage = "Nice work hunter!";
			break;
		case 5:
			heading = "Hyena Hunt";
			description = "Kill 2 Hyenas";
			killCount[0] = 2;
			totalCount = 4;
			bonusValue = 600;
			targetType[0] = Constants.EnemyType.kEnemyHyena;
			winMessage = "Nice work hunter!";
			break;
		case 6:
			heading = "Gazalle Sharpshooter";
			description = "Kill 2 Gazelle";
			killCount[0] = 2;
			totalCount = 6;
			bonusValue = 800;
			targetType[0] = Constants.EnemyType.kEnemyGazelle;
			winMessage = "Successful Hunt!";
			break;
		case 7:
			heading = "Hippo Hunter";
			description = "Kill 1 Hippo";
			killCount[0] = 1;
			totalCount = 2;
			bonusValue = 800;
			targetType[0] = Constants.EnemyType.kEnemyHippo;
			winMessage = "Successful Hunt!";
			break;
		case 8:
			heading = "Rhino Hunter";
			description = "Kill 1 Rhino";
			killCount[0] = 1;
			totalCount = 2;
			bonusValue = 800;
			targetType[0] = Constants.EnemyType.kEnemyRhino;
			winMessage = "Well Done!";
			break;
		case 9:
			heading = "Elephant Takedown";
			description = "Kill 1 Elephant";
			killCount[0] = 1;
			totalCount = 2;
			bonusValue = 800;
			targetType[0] = Constants.EnemyType.kEnemyElephant;
			winMessage = "Sharpshooter!";
			break;
		case 10:
			heading = "Hog Takedown";
			description = "Kill 4 Warthogs";
			killCount[0] = 4;
			totalCount = 6;
			bonusValue = 800;
			targetType[0] = Constants.EnemyType.kEnemyWarthog;
			winMessage = "Hunter Gets it Done!";
			break;
		case 11:
			heading = "Dominance";
			description = "Kill 2 Elephants";
			killCount[0] = 2;
			totalCount = 4;
			bonusValue = 800;
			targetType[0] = Constants.EnemyType.kEnemyElephant;
			winMessage = "You Almost Won!";
			break;
		case 12:
			heading = "Total Dominance";
			description = "Kill 2 Lions";
			killCount[0] = 2;
			totalCount = 4;
			bonusValue = 800;
			targetType[0] = Constants.EnemyType.kEnemyLion;
			winMessage = "You Win The Game!";
			break;
		}
		// totalCount is set for each adventure, not summed from killCount; extraCount stays 0 and the
		// extra is always kExtraNone.
		return new Constants.AdventuresData(heading, description, killCount, bonusValue, targetType, extraType, extraCount, totalCount, winMessage);
	}
}
