/*
 * Turns on one randomly chosen rain effect on every fifth start of this component, counted by
 * Controller's stored rain count.
 */
using System;
using UnityEngine;

public class EffectsHandler : MonoBehaviour
{
	public GameObject[] rainEffects;

	private void Start()
	{
		this.PlaceRain();
	}

	private void PlaceRain()
	{
		int rainCount = Controller.GetRainCount();
		Controller.SetRainCount();
		// Counts 5, 10, 15 and so on turn rain on; 0 is excluded by the second check.
		if (rainCount % 5 == 0 && rainCount > 1)
		{
			// Range with int arguments excludes the upper bound, so any index of rainEffects can
			// be picked.
			this.rainEffects[UnityEngine.Random.Range(0, this.rainEffects.Length)].SetActive(true);
		}
	}
}
