using UnityEngine;
using Xunit;

public class StartTests : Launch
{
	[Fact]
	public void SplashLeadsToGamePlayWaitingAtTheBestLevel ()
	{
		PlayerPrefs.SetInt ("MaxLevel", 7);
		Application.LoadLevel ("Splash");
		Do ("wait 55");
		Assert.Equal ("Splash", Application.loadedLevelName);
		Do ("wait 7");
		Assert.Equal ("GamePlay", Application.loadedLevelName);
		Assert.Equal ("07", Host.hud.countLabel.text);
		Assert.Equal ("LEVEL : 07", Host.hud.maxLevelText.text);
		Assert.Equal (1.0625f, Host.player.transform.parent.parent.localScale.x);
		Assert.True (AdMobAndroid.bannerShown);
		Do ("wait 65");
		Assert.Contains ("productId: com.purchase.removeads", log.ToString ());
	}
}
