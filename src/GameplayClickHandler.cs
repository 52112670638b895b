/*
 * Forwards in-game button presses to GameController, the main camera's KTCamera and AdManager, and
 * shows an interstitial on every second restart.
 */
using UnityEngine;

public class GameplayClickHandler : MonoBehaviour
{
	private void Start()
	{
	}

	public void AttackClicked()
	{
	}

	public void PauseClicked()
	{
		if (GameController.SharedController().CanInteract && GameController.SharedController().HasGameStarted)
		{
			GameController.SharedController().PauseGame(true);
		}
	}

	public void HomeClicked()
	{
		GameController.SharedController().HomePressed();
	}

	public void RestartClicked()
	{
		int num = Controller.UpdateRestartCount();
		// Restart counts 2, 4, 6 and so on show an ad; the count is stored, so it carries across
		// launches.
		if (num % 2 == 0 && num > 1)
		{
			AdManager.ShowInterstial();
		}
		GameController.SharedController().RestartPressed();
	}

	public void ResumeClicked()
	{
		// Resume acts only while CanInteract is false, the reverse of the pause check.
		if (!GameController.SharedController().CanInteract && GameController.SharedController().HasGameStarted)
		{
			GameController.SharedController().PauseGame(false);
		}
	}

	public void AdventuresPlayClicked()
	{
		GameController.SharedController().AdventuresPlayClicked();
	}

	public void UpgradesClicked()
	{
		GameController.SharedController().UpgradesPressed();
	}

	public void CameraClicked()
	{
		Camera.main.GetComponent<KTCamera>().SwitchCamera();
	}

	public void MoreGamesPressed()
	{
		AdManager.ShowMoreApps();
	}
}
