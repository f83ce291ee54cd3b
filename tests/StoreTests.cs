/*
 * Scripted presses and taps from Launch drive the store screen, and the tests check the HUD,
 * music, saved preferences, banner state and leaderboard. Purchases only take effect once IAP.paid
 * is set, and Restore only acts on products in IAP.owned.
 */
using UnityEngine;
using Xunit;

public class StoreTests : Launch
{
	[Fact]
	public void PurchasesChangeNothingUnpaidAndCreditWhenPaid ()
	{
		Start ();
		Do ("press EnableStore", "tap");
		Assert.True (Host.hud.storeObj.activeSelf);
		Assert.False (Host.music.isPlaying);
		Do ("press LevelUp5", "press RemoverAds");
		Assert.Contains ("purchase error", log.ToString ());
		Assert.Equal ("00", Host.hud.LevelupCountText.text);
		Assert.True (AdMobAndroid.bannerShown);

		// From here the same two presses succeed: LevelUp5 moves the count from 00 to 05, and
		// RemoverAds saves the flag 1 and hides the banner.
		IAP.paid = true;
		Do ("press LevelUp5", "press RemoverAds");
		Assert.False (Host.hud.buyBtn.activeSelf);
		Assert.True (Host.hud.levelUpBtn.activeSelf);
		Assert.Equal ("05", Host.hud.LevelupCountText.text);
		Assert.Equal (1, PlayerPrefs.GetInt ("Remove_Ads_Purchased", 0));
		Assert.False (AdMobAndroid.bannerShown);

		Do ("press DisableStore", "tap");
		Assert.False (Host.hud.storeObj.activeSelf);
		Assert.True (Host.music.isPlaying);
	}

	[Fact]
	public void RestoreGivesAnOwnedRemoveAdsItsEffect ()
	{
		Start ();
		Do ("press Restore");
		Assert.True (AdMobAndroid.bannerShown);
		// The first Restore, with no owned product, left the banner shown.
		IAP.owned.Add ("com.purchase.removeads");
		Do ("press Restore");
		Assert.Equal (1, PlayerPrefs.GetInt ("Remove_Ads_Purchased", 0));
		Assert.False (AdMobAndroid.bannerShown);
	}

	[Fact]
	public void ASkipRaisesTheBestLevelOrShowsNoneLeft ()
	{
		// Both values are saved before Start, giving a best level of 4 and one skip.
		PlayerPrefs.SetInt ("MaxLevel", 4);
		PlayerPrefs.SetInt ("Level_Up_Count", 1);
		Start ();
		Do ("press EnableStore");
		Assert.True (Host.hud.levelUpBtn.activeSelf);
		Do ("press LevelUp", "tap");
		Assert.Equal ("05", Host.hud.countLabel.text);
		Assert.Equal ("LEVEL : 05", Host.hud.maxLevelText.text);
		Assert.Equal ("00", Host.hud.LevelupCountText.text);
		// The leaderboard receives 4, the best level before the skip, not the new 5.
		Assert.Equal (4, Social.scores["YOUR_LEADERBOARD_ID"]);
		Assert.True (Host.music.isPlaying);
		// With zero skips left, this press leaves the count at 00 and MaxLevel at 5.
		Do ("press LevelUp");
		Assert.Equal ("00", Host.hud.LevelupCountText.text);
		Assert.Equal (5, PlayerPrefs.GetInt ("MaxLevel", 1));
	}
}
