/*
 * Holds the game scene's state. Awake publishes the instance for SharedController. Start either
 * opens the adventure start panel or starts play at once. The pause, home, restart and upgrades
 * actions change Time.timeScale, the pause panel and the state. HasGameStarted stays true while
 * paused; CanInteract is true only while started.
 */
using UnityEngine;

/// <summary>
/// Runs one game in the scene "Game": its start, pause and the way back to the menu.
/// </summary>
public class GameController : MonoBehaviour
{
	public GameObject pausePanel;

	public AdventuresPanel adventuresPanel;

	private static GameController sharedController;

	private Constants.GameState gameState;

	public bool HasGameStarted
	{
		get
		{
			return this.gameState == Constants.GameState.kGameStateStarted || this.gameState == Constants.GameState.kGameStatePaused;
		}
	}

	public bool CanInteract
	{
		get
		{
			return this.gameState == Constants.GameState.kGameStateStarted;
		}
	}

	public static GameController SharedController()
	{
		return GameController.sharedController;
	}

	private void Awake()
	{
		GameController.sharedController = this;
	}

	private void Start()
	{
		// An adventure waits on its start panel for Play.
		if (Controller.GetGameType() == Constants.GameType.kGameTypeAdventures)
		{
			Constants.AdventuresData adventuresData = Controller.GetAdventuresData();
			this.adventuresPanel.Init(Constants.AdventuresPanelType.kAdventuresPanelStart, "Adventure " + Controller.adventureNumber, adventuresData.Heading(), adventuresData.Description(), 0);
		}
		else
		{
			this.StartGame();
		}
	}

	private void StartGame()
	{
		this.gameState = Constants.GameState.kGameStateStarted;
	}

	public void PauseGame(bool pause)
	{
		// A timeScale of 0 makes every deltaTime 0, so nothing driven by time moves while paused.
		Time.timeScale = (pause ? 0f : 1f);
		this.pausePanel.SetActive(pause);
		this.gameState = (pause ? Constants.GameState.kGameStatePaused : Constants.GameState.kGameStateStarted);
	}

	public void HomePressed()
	{
		// timeScale is static and outlives the scene, so it is reset here; otherwise the next
		// scene would start frozen.
		Time.timeScale = 1f;
		// LoadLevel only records the request; the scene changes after the current click's frames.
		Application.LoadLevel("Menu");
	}

	public void RestartPressed()
	{
		Time.timeScale = 1f;
		Application.LoadLevel("Game");
	}

	public void AdventuresPlayClicked()
	{
		this.adventuresPanel.gameObject.SetActive(false);
		this.StartGame();
	}

	public void UpgradesPressed()
	{
		// The flag is static, so it survives the scene change; Menu.Start reads it and clears it.
		Controller.shouldSwitchToUpgrades = true;
		this.HomePressed();
	}
}
