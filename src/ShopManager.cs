/*
 * Runs the in-game shop. Buttons start store purchases by product id, and a completion handler
 * adds gold to the value stored in PlayerPrefs, then refreshes the gold and money labels. Rewarded
 * video ads add 5 gold through callbacks handed to VideoAdHandler. The saved DisableAds flag
 * switches the no-ads objects to their purchased state.
 */
using Unibill;
using UnityEngine;
using UnityEngine.UI;

public class ShopManager : MonoBehaviour {

	public Text[] moneyText;

	public Text[] goldText;

	public GameObject[] noAdsPrePurchase;

	public GameObject noAdsPostPurchase;


	// Use this for initialization
	void Awake () {
		Unibiller.Initialise();

		// A stored 1 hides the pre-purchase no-ads objects at startup, so the shop reflects a
		// purchase from an earlier session.
		if (PlayerPrefs.GetInt("DisableAds") == 1)
		{
			NoMoreAdsPurchased();		
		}
	}

	public void BuyGoldBars_1()
	{
		Unibiller.initiatePurchase("tcsj_pack_2");
	}

	public void BuyGoldBars_2()
	{
		Unibiller.initiatePurchase("tcsj_pack_3");
	}

	public void BuyGoldBars_3()
	{
		Unibiller.initiatePurchase("tcsj_pack_4");
	}

	public void BuyGoldBars_4()
	{
		Unibiller.initiatePurchase("tcsj_pack_5");
	}

	public void BuyGoldBars_5()
	{
		Unibiller.initiatePurchase("tcsj_pack_6");
	}

	public void BuyGoldBars_6()
	{
		Unibiller.initiatePurchase("tcsj_pack_7");
	}

	public void BuyNoAds()
	{
		Unibiller.initiatePurchase("tcsj_pack_1");
	}

	void onPurchased(PurchaseEvent e) 
	{
		SoundManager.instance.PlayBoughtSound();

		PlayerPrefs.SetInt("DisableAds", 1);
		NoMoreAdsPurchased();

		Debug.Log("Ads Disabled");
		// Gold is read once before the id checks, and each matching branch writes that value plus
		// its pack amount. For example, 200 stored plus tcsj_pack_4 gives 1300. tcsj_pack_1
		// matches no branch and adds no gold.
		var gold = PlayerPrefs.GetInt("PlayerGold",0);

		if (e.PurchasedItem.Id == "tcsj_pack_2") 
		{
			Debug.Log("100 Gold");
			PlayerPrefs.SetInt("PlayerGold", (gold + 100));
		}
		if (e.PurchasedItem.Id == "tcsj_pack_3") 
		{
			Debug.Log("350 Gold");
			PlayerPrefs.SetInt("PlayerGold", (gold + 350));
		}
		if (e.PurchasedItem.Id == "tcsj_pack_4") 
		{
			Debug.Log("1100 Gold");
			PlayerPrefs.SetInt("PlayerGold", (gold + 1100));
		}
		if (e.PurchasedItem.Id == "tcsj_pack_5") 
		{
			Debug.Log("2600 Gold");
			PlayerPrefs.SetInt("PlayerGold", (gold + 2600));
		}
		if (e.PurchasedItem.Id == "tcsj_pack_6") 
		{
			Debug.Log("7000 Gold");
			PlayerPrefs.SetInt("PlayerGold", (gold + 7000));
		}
		if (e.PurchasedItem.Id == "tcsj_pack_7") 
		{
			Debug.Log("15000 Gold");
			PlayerPrefs.SetInt("PlayerGold", (gold + 15000));
		}

		AnalyticsHandler.instance.LogEvent("IAP Sale", e.PurchasedItem.name);
		UpdateMoneyText();
	}

	void UpdateMoneyText()
	{
		foreach(Text T in goldText)
		{
			// D7 pads to seven digits, so 350 shows as 0000350.
			T.text = PlayerPrefs.GetInt("PlayerGold", 0).ToString("D7");
		}

		foreach(Text T in moneyText)
		{
			T.text = PlayerPrefs.GetInt("PlayerMoney", 0).ToString("D7");
		}

		// PlayerManager may be absent. When it is present, it reloads its data from the prefs just
		// written.
		if(PlayerManager.instance != null)
		{
			PlayerManager.instance.LoadData();

		}

	}

	void NoMoreAdsPurchased()
	{
		foreach (GameObject G in noAdsPrePurchase) 
		{
			G.SetActive(false);
		}

		noAdsPostPurchase.SetActive(true);
	}
		
	public void FreeGold()
	{
		VideoAdHandler.instance.ShowAdvertisement(CallbackFreeGold);
	}

	public void FreeGoldGameplay()
	{
		VideoAdHandler.instance.ShowAdvertisement(CallbackFreeGoldGameplay);
	}

	/// <summary>
	/// Runs only when the ad handler invokes it. It differs from the gameplay variant only in its
	/// analytics label.
	/// </summary>
	void CallbackFreeGold()
	{
		SoundManager.instance.PlayBoughtSound();
		PlayerPrefs.SetInt("PlayerGold",PlayerPrefs.GetInt("PlayerGold", 0) + 5);
		UpdateMoneyText();
		AnalyticsHandler.instance.LogEvent("Reward Video", "Free Gold Menus");
		Debug.Log("Free 5 Gold");
	}

	void CallbackFreeGoldGameplay()
	{
		SoundManager.instance.PlayBoughtSound();
		PlayerPrefs.SetInt("PlayerGold",PlayerPrefs.GetInt("PlayerGold", 0) + 5);
		UpdateMoneyText();
		AnalyticsHandler.instance.LogEvent("Reward Video", "Free Gold Gameplay");
		Debug.Log("Free 5 Gold");
	}

	void OnEnable()
	{
		// The handler is attached only while this object is enabled, so purchases completing while
		// it is disabled are not credited here.
		Unibiller.onPurchaseCompleteEvent += onPurchased;

	}

	void OnDisable()
	{
		Unibiller.onPurchaseCompleteEvent -= onPurchased;
	}
}
