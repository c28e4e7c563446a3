// Stand-in for the game's ad service, which can't be had here: Show writes one line on the
// console instead of showing an ad.
using System;
using UnityEngine;

public class GameAds : MonoBehaviour
{
	public static GameAds reference;
	private bool prepared;

	void Awake()
	{
		reference = this;
	}

	public void Init()
	{
		prepared = true;
	}

	public void Show()
	{
		if (prepared)
			Console.WriteLine("GameAds: an ad was shown");
		prepared = false;
	}
}
