/*
 * Routes main-menu button presses to the Menu component. Handlers open and close sub-menus, buy
 * upgrades, and start wild play, adventures and battles. Others show rewarded videos or the
 * more-apps page. Level buttons carry their adventure number at the end of their name.
 */
using UnityEngine;

public class MenuClickHandler : MonoBehaviour
{
	public Menu menu;

	private void Start()
	{
	}

	public void WildPlayClicked()
	{
		this.menu.StartWildPlay();
	}

	public void AdventuresClicked()
	{
		this.menu.ShowAdventuresMenu();
	}

	public void UpgradesClicked()
	{
		this.menu.ShowUpgradesMenu(false);
	}

	public void KillsClicked()
	{
		this.menu.ShowKillsMenu();
	}

	public void BattlesClicked()
	{
		this.menu.ShowBattlesMenu();
	}

	public void BattlesBackClicked()
	{
		this.menu.HideBattlesMenu();
	}

	public void KillsBackClicked()
	{
		this.menu.HideKillsMenu();
	}

	public void AdventuresBackClicked()
	{
		this.menu.HideAdventuresMenu();
	}

	public void UpgradesBackClicked()
	{
		this.menu.HideUpgradesMenu();
	}

	public void StrengthUpgradeClicked()
	{
		this.menu.UpgradeStength();
	}

	public void SpeedUpgradeClicked()
	{
		this.menu.UpgradeSpeed();
	}

	public void StaminaUpgradeClicked()
	{
		this.menu.UpgradeStamina();
	}

	public void LevelButtonClicked()
	{
		// UIButton.current is the button whose press called this handler.
		string name = UIButton.current.name;
		int num = 0;
		string text = string.Empty;
		// A 14-character name holds a two-digit number at its end and any other name one digit: a
		// 14-character name ending in 12 gives 12, and a 13-character one ending in 7 gives 7.
		if (name.Length == 14)
		{
			text = name.Substring(name.Length - 2, 2);
		}
		else
		{
			text = name.Substring(name.Length - 1, 1);
		}
		// If the text is not a number, TryParse leaves num at 0, and 0 is passed on.
		int.TryParse(text, out num);
		this.menu.LoadAdventure(num);
	}

	/// <summary>
	/// Battle buttons 1 to 6 start hyena, warthog, hippo, rhino, elephant and lion battles, in that
	/// order.
	/// </summary>
	public void Battle1Clicked()
	{
		this.menu.StartBattle(Constants.EnemyType.kEnemyHyena);
	}

	public void Battle2Clicked()
	{
		this.menu.StartBattle(Constants.EnemyType.kEnemyWarthog);
	}

	public void Battle3Clicked()
	{
		this.menu.StartBattle(Constants.EnemyType.kEnemyHippo);
	}

	public void Battle4Clicked()
	{
		this.menu.StartBattle(Constants.EnemyType.kEnemyRhino);
	}

	public void Battle5Clicked()
	{
		this.menu.StartBattle(Constants.EnemyType.kEnemyElephant);
	}

	public void Battle6Clicked()
	{
		this.menu.StartBattle(Constants.EnemyType.kEnemyLion);
	}

	public void UpgradesPopupClicked()
	{
		this.menu.HideUpgradesPopup();
	}

	public void ShowRewardedVideo()
	{
		this.menu.ShowRewardedVideo();
	}

	public void MoreGamesPressed()
	{
		AdManager.ShowMoreApps();
	}
}
