/*
 * Builds a minimal shop scene and presses the shop buttons named by the command-line arguments,
 * printing the gold and money shown after each press.
 */
using System;
using static System.Reflection.BindingFlags;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	public static ShopManager LoadScene()
	{
		var offer = new GameObject();
		offer.SetActive(true);
		var shop = new ShopManager { goldText = new[] { new Text() }, moneyText = new[] { new Text() }, noAdsPrePurchase = new[] { offer }, noAdsPostPurchase = new GameObject() };
		// Shop comes last, so the other instance fields are set before its Awake and OnEnable run.
		foreach (var behaviour in new MonoBehaviour[] { new SoundManager(), new AnalyticsHandler(), new VideoAdHandler(), new PlayerManager(), shop })
		{
			behaviour.SendMessage("Awake");
			behaviour.SendMessage("OnEnable");
		}
		return shop;
	}

	public static void Main(string[] args)
	{
		var shop = LoadScene();
		foreach (var button in args)
		{
			// Only public methods declared by ShopManager itself count as buttons.
			if (typeof(ShopManager).GetMethod(button, Public | Instance | DeclaredOnly) == null)
				Console.WriteLine(button + ": no such button");
			else
			{
				shop.SendMessage(button);
				Console.WriteLine(button + ": gold " + shop.goldText[0].text + ", money " + shop.moneyText[0].text);
			}
		}
	}
}
