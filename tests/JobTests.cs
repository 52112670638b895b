/*
 * Integration tests that launch the built Example.exe under mono as a separate process, feed it
 * button names on standard input and check what it prints after each click. The constructor
 * deletes PlayerPrefs.txt before every test. Store can then write progress through Controller
 * before Play starts the process. Play splits the output on the "\n> " prompt, so index 0 is the
 * first screen and index n is what click n printed. One test instead drives a Program object in
 * this process, so it can read Controller and Application state directly.
 */
using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job, played through the example's scenes and clicks, as a fresh install unless the
/// test stores progress first.
/// </summary>
public class JobTests
{
	public JobTests()
	{
		// File.Delete does not throw when the file is absent, so the first run needs no check.
		File.Delete("PlayerPrefs.txt");
	}

	/// <summary>
	/// Runs the example on the clicks; returns the first screen, then what each click printed.
	/// </summary>
	private static string[] Play(params string[] buttons)
	{
		// The example is looked up beside the test assembly. The path is quoted so that one
		// containing spaces stays a single mono argument.
		ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example.exe") + "\"");
		// Redirecting standard streams requires UseShellExecute to be false.
		start.UseShellExecute = false;
		start.RedirectStandardInput = true;
		start.RedirectStandardOutput = true;
		using (Process process = Process.Start(start))
		{
			// Each button goes on its own line. Closing input afterwards gives the example end of
			// input after the last click.
			process.StandardInput.Write(string.Join("\n", buttons));
			process.StandardInput.Close();
			// Output is read to the end before WaitForExit, because waiting first can block once
			// the output pipe fills.
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			// Output "A\n> B\n> C" splits into three entries: the first screen, then one entry per
			// click.
			return output.TrimEnd().Split(new string[] { "\n> " }, StringSplitOptions.None);
		}
	}

	/// <summary>
	/// Stores progress as an earlier run of the game would, for the example to read.
	/// </summary>
	private static void Store(Action progress)
	{
		// DeleteAll first so that only what the delegate writes is saved. Save persists it before
		// the example is launched.
		PlayerPrefs.DeleteAll();
		progress();
		PlayerPrefs.Save();
	}

	[Fact]
	public void LaunchSeedsFirstRunProgressAndShowsTheStartingInterstitialOnce()
	{
		string[] screens = JobTests.Play("Upgrades", "RewardedVideo");
		Assert.Contains("[Heyzap interstitial ad shown]", screens[0]);
		// Screens 1 and 2 are joined so one check covers both later screens.
		Assert.DoesNotContain("interstitial", string.Join(string.Empty, screens, 1, 2));
		// Fresh values: zero currency, and every stat at 1 of 10 with a price of 100.
		Assert.Contains("Currency \"0\" Strength \"1/10\" StrengthPrice \"100\" [StrengthUpgrade] Speed \"1/10\" SpeedPrice \"100\" [SpeedUpgrade] Stamina \"1/10\" StaminaPrice \"100\"", screens[1]);
		Assert.Contains("Currency \"100\"", screens[2]);
	}

	[Fact]
	public void WildPlayCanBePausedAndResumed()
	{
		// The second Pause leaves the pause panel in screens[3]. The second Resume, sent after
		// unpausing, prints that no Resume button exists.
		string[] screens = JobTests.Play("WildPlay", "Pause", "Pause", "Resume", "Resume");
		Assert.Contains("== Game ==\npaused: no", screens[1]);
		Assert.DoesNotContain("AdventuresPanel", screens[1]);
		Assert.Contains("paused: yes", screens[2]);
		Assert.Contains("PausePanel: [Resume]", screens[3]);
		Assert.Contains("paused: no", screens[4]);
		Assert.Contains("No button Resume", screens[5]);
	}

	[Fact]
	public void AdventuresMenuShowsUnlockedLevelsAndStars()
	{
		JobTests.Store(delegate
		{
			Controller.SetAventureStars(1, 3);
			Controller.UnlockAdventure(2);
		});
		string[] screens = JobTests.Play("Adventures", "AdventuresBack");
		// Level 2 was unlocked without stars and shows "0" here, while GetLevelStars gives -1 for
		// such a level.
		Assert.Contains("[LevelButton_1] Stars_1 \"3\" [LevelButton_2] Stars_2 \"0\" [LevelButton_3 disabled]", screens[1]);
		Assert.Contains("[LevelButton_12 disabled]", screens[1]);
		Assert.Contains("MainMenu:", screens[2]);
	}

	[Fact]
	public void UnlockedLevelStartsItsAdventureOnPlay()
	{
		JobTests.Store(delegate
		{
			// Only 12 is unlocked, so clicking LevelButton_2 just prints that it is disabled.
			Controller.UnlockAdventure(12);
		});
		// Pause while the adventure panel is up leaves the game unpaused. After Play closes the
		// panel, Pause pauses it.
		string[] screens = JobTests.Play("Adventures", "LevelButton_2", "LevelButton_12", "Pause", "Play", "Pause");
		Assert.Contains("LevelButton_2 is disabled\n== Menu ==", screens[2]);
		Assert.Contains("AdventuresPanel: Title \"Adventure 12\" Heading \"Total Dominance\" Description \"Kill 2 Lions\" [Play]", screens[3]);
		Assert.Contains("paused: no", screens[4]);
		Assert.DoesNotContain("AdventuresPanel", screens[5]);
		Assert.Contains("paused: yes", screens[6]);
	}

	[Fact]
	public void UpgradesPayTheirPriceRaiseTheStatAndDoubleThePrice()
	{
		// With no currency, the first StrengthUpgrade opens the popup. Three videos then add 100 +
		// 200 + 400 = 700, and the three upgrades at 100 each leave 600, 500 and finally 400.
		string[] screens = JobTests.Play("Upgrades", "StrengthUpgrade", "ClosePopup", "RewardedVideo", "RewardedVideo", "RewardedVideo", "StrengthUpgrade", "SpeedUpgrade", "StaminaUpgrade", "UpgradesBack");
		Assert.Contains("UpgradesPopup: [ClosePopup]", screens[2]);
		Assert.DoesNotContain("UpgradesPopup", screens[3]);
		Assert.Contains("Currency \"600\" Strength \"2/10\" StrengthPrice \"200\"", screens[7]);
		Assert.Contains("Currency \"400\" Strength \"2/10\" StrengthPrice \"200\" [StrengthUpgrade] Speed \"2/10\" SpeedPrice \"200\" [SpeedUpgrade] Stamina \"2/10\" StaminaPrice \"200\"", screens[9]);
		Assert.Contains("MainMenu:", screens[10]);
	}

	[Fact]
	public void UpgradesStopAtTenPoints()
	{
		JobTests.Store(delegate
		{
			Controller.UpdateCurrency(100000);
		});
		// Nine upgrades take strength from 1 to 10, shown in screens[10]. The tenth click must
		// print an identical screen.
		string[] screens = JobTests.Play("Upgrades", "StrengthUpgrade", "StrengthUpgrade", "StrengthUpgrade", "StrengthUpgrade", "StrengthUpgrade", "StrengthUpgrade", "StrengthUpgrade", "StrengthUpgrade", "StrengthUpgrade", "StrengthUpgrade");
		Assert.Contains("Strength \"10/10\"", screens[10]);
		Assert.Equal(screens[10], screens[11]);
	}

	[Fact]
	public void RewardedVideoAddsTheRewardAndStepsIt()
	{
		// The reward steps from 100 to 200, so currency goes 100 then 300.
		string[] screens = JobTests.Play("Upgrades", "RewardedVideo", "RewardedVideo");
		Assert.Contains("[Heyzap rewarded video ad shown]", screens[2]);
		Assert.Contains("Currency \"100\"", screens[2]);
		Assert.Contains("Currency \"300\"", screens[3]);
	}

	[Fact]
	public void KillsMenuShowsKillsOfEachAnimalAndTheTotal()
	{
		JobTests.Store(delegate
		{
			// 2 + 1 gives the Total "3" checked on the kills screen.
			Controller.UpdateKills((int)Constants.EnemyType.kEnemyGazelle, 2);
			Controller.UpdateKills((int)Constants.EnemyType.kEnemyHyena, 1);
		});
		string[] screens = JobTests.Play("Kills", "KillsBack");
		Assert.Contains("KillsMenu: Gazelle \"2\" Zebra \"0\" Giraffe \"0\" Lion \"0\" Elephant \"0\" Hippo \"0\" Rhino \"0\" Warthog \"0\" Hyena \"1\" Total \"3\"", screens[1]);
		Assert.Contains("MainMenu:", screens[2]);
	}

	[Fact]
	public void EachBattleStartsABattleGameAgainstItsAnimal()
	{
		// Listed in the order of buttons Battle1 to Battle6.
		Constants.EnemyType[] animals = new Constants.EnemyType[] { Constants.EnemyType.kEnemyHyena, Constants.EnemyType.kEnemyWarthog, Constants.EnemyType.kEnemyHippo, Constants.EnemyType.kEnemyRhino, Constants.EnemyType.kEnemyElephant, Constants.EnemyType.kEnemyLion };
		for (int i = 0; i < animals.Length; i++)
		{
			// A new Program for each battle keeps one battle's scene from carrying into the next
			// iteration.
			Program program = new Program();
			program.Load("Menu");
			program.Click("Battles");
			program.Click("Battle" + (i + 1));
			Assert.Equal("Game", Application.loadedLevelName);
			Assert.Equal(Constants.GameType.kGameTypeBattles, Controller.GetGameType());
			Assert.Equal(animals[i], Controller.GetBattleType());
		}
		// The back button is checked through the launched example instead.
		Assert.Contains("MainMenu:", JobTests.Play("Battles", "BattlesBack")[2]);
	}

	[Fact]
	public void MoreGamesShowsTheMoreGamesPage()
	{
		Assert.Contains("[Chartboost more games page shown]", JobTests.Play("MoreGames")[1]);
	}

	[Fact]
	public void HomeReturnsToTheMenuAndEverySecondRestartShowsAnInterstitial()
	{
		// The first Restart, in screens[3], shows no interstitial. The second Restart, in
		// screens[5], does.
		string[] screens = JobTests.Play("WildPlay", "Pause", "Restart", "Pause", "Restart", "Pause", "Home");
		Assert.Contains("== Game ==\npaused: no", screens[3]);
		Assert.DoesNotContain("interstitial", screens[3]);
		Assert.Contains("[Heyzap interstitial ad shown]", screens[5]);
		Assert.Contains("== Menu ==\nMainMenu:", screens[7]);
	}

	[Fact]
	public void UpgradesInTheGameOpensTheMenuOnTheUpgrades()
	{
		// The upgrades menu opens directly, without passing through the main menu.
		string[] screens = JobTests.Play("WildPlay", "Pause", "Upgrades");
		Assert.Contains("== Menu ==\nUpgradesMenu:", screens[3]);
		Assert.DoesNotContain("MainMenu", screens[3]);
	}

	[Fact]
	public void CameraIntroEndsInOneSecondThenTheCameraSwitchesViews()
	{
		// screens[1] shows the view on entering the game, with SmoothFollow off. The third Camera
		// click returns to the second click's view, so the switching alternates between two views.
		string[] screens = JobTests.Play("WildPlay", "Camera", "Camera", "Camera");
		Assert.Contains("camera at (0.0, 12.0, -24.0) facing (40.0, 0.0, 0.0), SmoothFollow off", screens[1]);
		Assert.Contains("camera at (0.0, 4.0, -8.0) facing (16.0, 0.0, 0.0), SmoothFollow on", screens[2]);
		Assert.Contains("camera at (0.0, 30.0, 0.0) facing (90.0, 0.0, 0.0), SmoothFollow off", screens[3]);
		Assert.Contains("camera at (0.0, 4.0, -8.0) facing (16.0, 0.0, 0.0), SmoothFollow on", screens[4]);
	}

	[Fact]
	public void RainShowsOnEveryFifthGame()
	{
		// The screens up to index 10 cover WildPlay and the first four Restarts. The fifth
		// Restart, screens[11], is the first to show rain.
		string[] screens = JobTests.Play("WildPlay", "Pause", "Restart", "Pause", "Restart", "Pause", "Restart", "Pause", "Restart", "Pause", "Restart");
		Assert.DoesNotContain("Rain_", string.Join(string.Empty, screens, 0, 11));
		Assert.Contains("Rain_", screens[11]);
	}

	[Fact]
	public void ProgressSurvivesARestartOfTheProgram()
	{
		// The video adds 100 and the upgrade spends it, so the first run ends at currency 0 with
		// strength 2 at price 200.
		string[] first = JobTests.Play("Upgrades", "RewardedVideo", "StrengthUpgrade");
		string[] second = JobTests.Play("Upgrades");
		Assert.Contains("Currency \"0\" Strength \"2/10\" StrengthPrice \"200\"", first[3]);
		// The click names that differ between the two screens are removed before comparing, so
		// only the shown values must match.
		Assert.Equal(first[3].Replace("StrengthUpgrade\n", string.Empty), second[1].Replace("Upgrades\n", string.Empty));
	}
}
