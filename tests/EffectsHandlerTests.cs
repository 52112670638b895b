using UnityEngine;
using Xunit;

public class EffectsHandlerTests
{
	[Fact]
	public void RainShowsOnEveryFifthGame()
	{
		PlayerPrefs.DeleteAll();
		for (int game = 0; game <= 10; game++)
		{
			EffectsHandler effects = new GameObject("EffectsHandler").AddComponent<EffectsHandler>();
			effects.rainEffects = new GameObject[] { new GameObject("Rain") };
			effects.rainEffects[0].SetActive(false);
			effects.gameObject.SendMessage("Start");
			Assert.Equal(game == 5 || game == 10, effects.rainEffects[0].activeSelf);
		}
	}
}
