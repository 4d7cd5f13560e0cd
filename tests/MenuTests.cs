using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void StartConfiguresTheAdsOnceAndCyclesTheLoadingScreen()
	{
		string o = Play.Start("MainMenu");
		Assert.StartsWith("[scene] MainMenu", o);
		Assert.Contains("[ads] config com.example.angrywhale.simulator2016", o);
		Assert.Contains("[ads] ready", o);
		Assert.Contains("[ads] banner MainMenu", o);
		Assert.Contains("[ads] interstitial MainMenu", o);
		Assert.True(Play.Obj("Loading1").activeSelf);
		Play.Do("wait 0.5");
		Assert.True(Play.Obj("Loading2").activeSelf);
		Play.Do("wait 2");
		Assert.False(Play.Obj("LoadingScreen").activeSelf);
		Assert.False(Play.Obj("Loading4").activeSelf);
		Assert.True(Play.Obj("MM").kept);
	}
}
