/*
 * Tests AdventuresPanel.Init on a panel wired by hand, as the example's game scene does. The start
 * type shows the heading and Play but hides the stars and Home. The completed type hides the
 * heading, shows Home and Play and marks earned stars. The failed type hides Play and shows
 * Restart.
 */
using UnityEngine;
using Xunit;

public class AdventuresPanelTests
{
	private AdventuresPanel panel = new GameObject("AdventuresPanel").AddComponent<AdventuresPanel>();

	public AdventuresPanelTests()
	{
		this.panel.titleLabel = new GameObject("Title").AddComponent<UILabel>();
		this.panel.headingLabel = new GameObject("Heading").AddComponent<UILabel>();
		this.panel.descriptionLabel = new GameObject("Description").AddComponent<UILabel>();
		this.panel.stars = new UISprite[3];
		for (int i = 0; i < this.panel.stars.Length; i++)
		{
			// Every star starts as "Star", so any background name that a test sees was set by
			// Init.
			this.panel.stars[i] = new GameObject("Star").AddComponent<UISprite>();
			this.panel.stars[i].spriteName = "Star";
		}
		this.panel.restartButton = new GameObject("Restart").AddComponent<UIButton>();
		this.panel.homeButton = new GameObject("Home").AddComponent<UIButton>();
		this.panel.playButton = new GameObject("Play").AddComponent<UIButton>();
	}

	[Fact]
	public void StartShowsTheHeadingAndOnlyPlay()
	{
		this.panel.Init(Constants.AdventuresPanelType.kAdventuresPanelStart, "Title", "Heading", "Description", 0);
		Assert.Equal("Heading", this.panel.headingLabel.text);
		Assert.True(this.panel.headingLabel.gameObject.activeSelf);
		Assert.False(this.panel.stars[0].gameObject.activeSelf);
		Assert.False(this.panel.homeButton.gameObject.activeSelf);
		Assert.True(this.panel.playButton.gameObject.activeSelf);
	}

	[Fact]
	public void CompletedShowsEarnedStarsAndFailedHidesPlay()
	{
		this.panel.Init(Constants.AdventuresPanelType.kAdventuresPanelCompleted, "Title", "Heading", "Description", 2);
		Assert.False(this.panel.headingLabel.gameObject.activeSelf);
		Assert.True(this.panel.homeButton.gameObject.activeSelf);
		Assert.True(this.panel.playButton.gameObject.activeSelf);
		// With 2 stars earned, the first two keep "Star" and the third becomes "Star_Background".
		Assert.Equal(new string[] { "Star", "Star", "Star_Background" }, System.Array.ConvertAll(this.panel.stars, (UISprite star) => star.spriteName));
		// This Init runs on the same panel right after the completed one, so it checks that Init
		// hides Play again instead of leaving it shown.
		this.panel.Init(Constants.AdventuresPanelType.kAdventuresPanelFailed, "Title", "Heading", "Description", 0);
		Assert.False(this.panel.playButton.gameObject.activeSelf);
		Assert.True(this.panel.restartButton.gameObject.activeSelf);
	}
}
