/*
 * Fills in and shows the adventure panel in start, failed or completed mode. Start mode shows the
 * heading and hides the stars and the home and restart buttons. The other modes show the stars and
 * hide the heading.
 */
using UnityEngine;

public class AdventuresPanel : MonoBehaviour
{
	public UILabel titleLabel;
	public UILabel headingLabel;
	public UILabel descriptionLabel;
	public UISprite[] stars;
	public UIButton restartButton;
	public UIButton homeButton;
	public UIButton playButton;

	private void Start()
	{
	}

	public void Init(Constants.AdventuresPanelType type, string title, string heading, string desc, int totalStars)
	{
		base.gameObject.SetActive(true);
		this.titleLabel.text = title;
		this.descriptionLabel.text = desc;
		if (type == Constants.AdventuresPanelType.kAdventuresPanelStart)
		{
			this.homeButton.gameObject.SetActive(false);
			this.restartButton.gameObject.SetActive(false);
			this.headingLabel.gameObject.SetActive(true);
			for (int i = 0; i < this.stars.Length; i++)
			{
				this.stars[i].gameObject.SetActive(false);
			}
			this.headingLabel.text = heading;
		}
		else
		{
			this.homeButton.gameObject.SetActive(true);
			this.restartButton.gameObject.SetActive(true);
			if (type == Constants.AdventuresPanelType.kAdventuresPanelFailed)
			{
				// A failed adventure hides the play button, leaving home and restart.
				this.playButton.gameObject.SetActive(false);
			}
			for (int j = 0; j < this.stars.Length; j++)
			{
				this.stars[j].gameObject.SetActive(true);
			}
			this.headingLabel.gameObject.SetActive(false);
			for (int k = 0; k < this.stars.Length; k++)
			{
				string text = this.stars[k].spriteName;
				// Stars beyond the earned count get "_Background" appended to their sprite name;
				// with three stars and totalStars 2, only the third changes.
				if (k + 1 > totalStars)
				{
					text += "_Background";
				}
				this.stars[k].spriteName = text;
			}
		}
	}
}
