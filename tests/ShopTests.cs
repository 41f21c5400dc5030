/*
 * xUnit tests that drive the shop through its button methods by name. The constructor runs before
 * each test, clearing PlayerPrefs and making purchases unpaid before loading a fresh scene, and
 * Dispose disables that shop afterwards.
 */
using Unibill;
using UnityEngine;
using Xunit;

public class ShopTests : System.IDisposable {

	ShopManager shop;

	public ShopTests()
	{
		PlayerPrefs.DeleteAll();
		Unibiller.Paid = false;
		shop = Program.LoadScene();
	}

	public void Dispose()
	{
		shop.SendMessage("OnDisable");
	}

	[Theory]
	[InlineData(1, 100)]
	[InlineData(2, 350)]
	[InlineData(3, 1100)]
	[InlineData(4, 2600)]
	[InlineData(5, 7000)]
	[InlineData(6, 15000)]
	public void PaidGoldPack(int pack, int gold)
	{
		Unibiller.Paid = true;
		shop.SendMessage("BuyGoldBars_" + pack);
		// D7 pads to seven digits, so 350 must show as 0000350.
		Assert.Equal(gold.ToString("D7"), shop.goldText[0].text);
		Assert.Equal(gold, PlayerManager.instance.gold);
		Assert.False(shop.noAdsPrePurchase[0].activeSelf);
	}

	[Fact]
	public void UnpaidChangesNothing()
	{
		shop.SendMessage("BuyGoldBars_1");
		shop.SendMessage("BuyNoAds");
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerGold"));
		Assert.True(shop.noAdsPrePurchase[0].activeSelf);
	}

	[Fact]
	public void NoAdsKeptAfterReload()
	{
		Unibiller.Paid = true;
		shop.SendMessage("BuyNoAds");
		// PlayerPrefs is not cleared here, so the reloaded shop must restore the no-ads state from
		// it.
		shop.SendMessage("OnDisable");
		shop = Program.LoadScene();
		Assert.False(shop.noAdsPrePurchase[0].activeSelf);
		Assert.True(shop.noAdsPostPurchase.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerGold"));
	}

	[Fact]
	public void FreeGoldForVideos()
	{
		shop.SendMessage("FreeGold");
		shop.SendMessage("FreeGoldGameplay");
		// Two watched videos must total 10 gold; the ad stub always runs its callback.
		Assert.Equal("0000010", shop.goldText[0].text);
	}

	[Fact]
	public void DisabledShopTakesNoPurchase()
	{
		shop.SendMessage("OnDisable");
		Unibiller.Paid = true;
		shop.SendMessage("BuyGoldBars_1");
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerGold"));
	}
}
