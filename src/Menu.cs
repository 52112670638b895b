/*
 * Drives the menu scene. Start initialises Controller and may open the upgrades menu directly.
 * Each Show method fills its labels from Controller and then swaps its menu with the main menu
 * through SwitchMenu. The adventure, wild-play and battle starters record the game type in
 * Controller and then ask for the Game scene. Upgrade purchases and the rewarded-video reward both
 * change the currency and then call RefreshUpgradesMenu.
 */
using System;
using UnityEngine;

/// <summary>
/// The scene "Menu": the main menu and its adventures, upgrades, kills and battles menus.
/// </summary>
public class Menu : MonoBehaviour
{
	public GameObject mainMenu;

	public GameObject adventuresMenu;

	public GameObject upgradesMenu;

	public GameObject killsMenu;

	public GameObject battlesMenu;

	public GameObject upgradesPopup;

	/// <summary>
	/// One button and one stars label for each adventure, level 1 first.
	/// </summary>
	public UIButton[] levelButtons;

	public UILabel[] levelStarsLabels;

	public UILabel currencyLabel;

	public UILabel strengthPointsLabel;

	public UILabel speedPointsLabel;

	public UILabel staminaPointsLabel;

	public UILabel strengthPriceLabel;

	public UILabel speedPriceLabel;

	public UILabel staminaPriceLabel;

	/// <summary>
	/// One label for each enemy type from 1 to 9.
	/// </summary>
	public UILabel[] killsLabels;

	public UILabel totalKillsLabel;

	private void Start()
	{
		// Init runs before the upgrades check, because RefreshUpgradesMenu reads Controller's
		// values.
		Controller.Init();
		// The game's Upgrades button comes back to the menu on the upgrades.
		if (Controller.shouldSwitchToUpgrades)
		{
			// The flag is cleared so that a later return to the menu opens on the main menu.
			Controller.shouldSwitchToUpgrades = false;
			this.ShowUpgradesMenu(true);
		}
	}

	public void ShowAdventuresMenu()
	{
		for (int i = 0; i < Controller.maxAdventures; i++)
		{
			// Button i is adventure i + 1. A locked adventure's button is disabled, so the
			// example's Click refuses it.
			this.levelButtons[i].isEnabled = Controller.IsAdventureUnlocked(i + 1);
			// A negative star count shows as 0; for example, -1 prints "0".
			this.levelStarsLabels[i].text = Math.Max(Controller.GetLevelStars(i + 1), 0).ToString();
		}
		this.SwitchMenu(this.adventuresMenu, true);
	}

	public void HideAdventuresMenu()
	{
		this.SwitchMenu(this.adventuresMenu, false);
	}

	public void ShowUpgradesMenu(bool fromGame)
	{
		this.RefreshUpgradesMenu();
		this.SwitchMenu(this.upgradesMenu, true);
	}

	public void HideUpgradesMenu()
	{
		this.SwitchMenu(this.upgradesMenu, false);
	}

	public void ShowKillsMenu()
	{
		for (int i = 0; i < this.killsLabels.Length; i++)
		{
			this.killsLabels[i].text = Controller.GetKills(i + 1).ToString();
		}
		this.totalKillsLabel.text = Controller.GetTotalKills().ToString();
		this.SwitchMenu(this.killsMenu, true);
	}

	public void HideKillsMenu()
	{
		this.SwitchMenu(this.killsMenu, false);
	}

	public void ShowBattlesMenu()
	{
		this.SwitchMenu(this.battlesMenu, true);
	}

	public void HideBattlesMenu()
	{
		this.SwitchMenu(this.battlesMenu, false);
	}

	public void LoadAdventure(int level)
	{
		// A locked level does nothing: no adventure number or game type is set and no scene is
		// asked for.
		if (Controller.IsAdventureUnlocked(level))
		{
			Controller.adventureNumber = level;
			this.LoadGame(Constants.GameType.kGameTypeAdventures);
		}
	}

	public void StartWildPlay()
	{
		this.LoadGame(Constants.GameType.kGameTypeNormal);
	}

	public void StartBattle(Constants.EnemyType type)
	{
		Controller.SetBattleType(type);
		this.LoadGame(Constants.GameType.kGameTypeBattles);
	}

	public void UpgradeStength()
	{
		this.Upgrade(Controller.GetStrengthPoints(), Controller.GetStrengthUpgradePrice(), Controller.UpdateStrength);
	}

	public void UpgradeSpeed()
	{
		this.Upgrade(Controller.GetSpeedPoints(), Controller.GetSpeedUpgradePrice(), Controller.UpdateSpeed);
	}

	public void UpgradeStamina()
	{
		this.Upgrade(Controller.GetStaminaPoints(), Controller.GetStaminaUpgradePrice(), Controller.UpdateStamina);
	}

	public void HideUpgradesPopup()
	{
		this.upgradesPopup.SetActive(false);
	}

	public void ShowRewardedVideo()
	{
		// The callback is registered before the show because completion can be reported during the
		// show. AdManagerTests shows that only the last registered callback is paid.
		AdManager.RegisterRewardVideoCompletion(delegate
		{
			// The current reward is paid first. Then the value for the next video is updated, and
			// finally the labels are redrawn.
			Controller.UpdateCurrency(Controller.GetRewardVideoValue());
			Controller.UpdateRewardVideoValue();
			this.RefreshUpgradesMenu();
		});
		AdManager.ShowRewardedVideo();
	}

	/// <summary>
	/// A stat below 10 points rises when the currency pays its price; short of currency, the popup
	/// opens.
	/// </summary>
	private void Upgrade(int points, int price, Action update)
	{
		// At 10 points nothing happens, not even the popup, whatever the currency.
		if (points >= 10)
		{
			return;
		}
		// Currency equal to the price is enough; for example, 50 against a price of 50 buys the
		// upgrade and leaves 0.
		if (Controller.GetCurrency() < price)
		{
			this.upgradesPopup.SetActive(true);
			return;
		}
		Controller.UpdateCurrency(-price);
		update();
		this.RefreshUpgradesMenu();
	}

	private void RefreshUpgradesMenu()
	{
		this.currencyLabel.text = Controller.GetCurrency().ToString();
		// Shows points out of the cap of 10, for example "3/10".
		this.strengthPointsLabel.text = Controller.GetStrengthPoints() + "/10";
		this.speedPointsLabel.text = Controller.GetSpeedPoints() + "/10";
		this.staminaPointsLabel.text = Controller.GetStaminaPoints() + "/10";
		this.strengthPriceLabel.text = Controller.GetStrengthUpgradePrice().ToString();
		this.speedPriceLabel.text = Controller.GetSpeedUpgradePrice().ToString();
		this.staminaPriceLabel.text = Controller.GetStaminaUpgradePrice().ToString();
	}

	private void SwitchMenu(GameObject menu, bool show)
	{
		// Shows one submenu while hiding the main menu, or the reverse. Other submenus are left
		// untouched, so every Show needs its matching Hide.
		this.mainMenu.SetActive(!show);
		menu.SetActive(show);
	}

	private void LoadGame(Constants.GameType type)
	{
		// The game type is stored before the scene request, so the Game scene's Start can read it.
		Controller.SetGameType(type);
		Application.LoadLevel("Game");
	}
}
