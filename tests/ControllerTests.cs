/*
 * Unit tests that call the static Controller directly and check its stored progress: upgrade
 * prices and the point cap, the reward step sequence, per-animal kill counts and their sum,
 * adventure unlocking with stars, and the kill-sound rotation. xUnit builds a new instance for
 * each test, so the constructor's PlayerPrefs.DeleteAll gives every test empty stored values.
 */
using UnityEngine;
using Xunit;

// The game keeps its state in statics, as Unity scripts do, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ControllerTests
{
	public ControllerTests()
	{
		PlayerPrefs.DeleteAll();
	}

	[Fact]
	public void PricesDoubleFromTheStartingPriceAndPointsStopAtTen()
	{
		// The first upgrade sets the price to 100, and the second doubles it to 200.
		Controller.UpdateStrength();
		Assert.Equal(100, Controller.GetStrengthUpgradePrice());
		Controller.UpdateStrength();
		Assert.Equal(200, Controller.GetStrengthUpgradePrice());
		// Thirty more calls go well past the cap, so the assert shows that points stop at ten
		// instead of counting on.
		for (int i = 0; i < 30; i++)
		{
			Controller.UpdateStrength();
		}
		Assert.Equal(10, Controller.GetStrengthPoints());
	}

	[Fact]
	public void RewardStepsUpToAThousandThenStays()
	{
		// The repeated 1000 at the end checks that a call past the top leaves the value unchanged.
		int[] steps = new int[] { 100, 200, 400, 600, 800, 1000, 1000 };
		foreach (int step in steps)
		{
			Controller.UpdateRewardVideoValue();
			Assert.Equal(step, Controller.GetRewardVideoValue());
		}
	}

	[Fact]
	public void KillsAreKeptPerAnimalAndSummed()
	{
		Controller.UpdateKills((int)Constants.EnemyType.kEnemyGazelle, 2);
		Controller.UpdateKills((int)Constants.EnemyType.kEnemyHyena, 3);
		Controller.UpdateKills((int)Constants.EnemyType.kEnemyGazelle, 1);
		Assert.Equal(3, Controller.GetKills((int)Constants.EnemyType.kEnemyGazelle));
		// An animal never passed to UpdateKills reads zero.
		Assert.Equal(0, Controller.GetKills((int)Constants.EnemyType.kEnemyZebra));
		// 2 + 3 + 1 = 6, the sum over all animals.
		Assert.Equal(6, Controller.GetTotalKills());
	}

	[Fact]
	public void UnlockingKeepsStarsAndLevelOneIsAlwaysOpen()
	{
		Assert.True(Controller.IsAdventureUnlocked(1));
		Assert.False(Controller.IsAdventureUnlocked(3));
		// Stars are stored before unlocking, and unlocking level 3 afterwards must keep them.
		// Level 4 is unlocked with no stars, so it reads -1.
		Controller.SetAventureStars(3, 2);
		Controller.UnlockAdventure(3);
		Controller.UnlockAdventure(4);
		Assert.Equal(2, Controller.GetLevelStars(3));
		Assert.True(Controller.IsAdventureUnlocked(4));
		Assert.Equal(-1, Controller.GetLevelStars(4));
	}

	[Fact]
	public void SoundsRotateThroughThree()
	{
		// Each call advances the rotation, so four calls read 0, 1, 2 and then wrap back to 0.
		int[] sounds = new int[] { Controller.GetKillSoundValue(), Controller.GetKillSoundValue(), Controller.GetKillSoundValue(), Controller.GetKillSoundValue() };
		Assert.Equal(new int[] { 0, 1, 2, 0 }, sounds);
	}
}
