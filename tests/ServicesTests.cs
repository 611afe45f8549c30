/*
 * Checks the services reached from the menus: the settings popups, the rating reward, the social
 * links, the ad buttons and the leaderboards. It reads the game data, the settings and the log.
 */
using Xunit;

public class ServicesTests : GameTest
{
	[Fact]
	public void SettingsPopupsSetTheSettingsAndTheHudFollows()
	{
		// Each choice sets its setting's enum value. The free-play HUD then shows the arrow
		// controls in place of the wheel.
		this.run("click UI/Menus/Home/Settings", "choose UI/Menus/Settings/VehicleControl Arrow", "choose UI/Menus/Settings/HandMain Left", "choose UI/Menus/Settings/WorldDrawDistance High");
		SettingsData settings = DataCenter.Instance.settingData;
		Assert.Equal(SettingsData.VehicleControl.ARROW, settings.vehicleControl);
		Assert.Equal(SettingsData.HandMain.LEFT, settings.handMain);
		Assert.Equal(SettingsData.WorldDrawDistance.HIGH, settings.worldDrawDistance);
		this.run("click UI/Menus/Settings/Back", "click UI/Menus/Home/Free");
		Assert.True(this.shown("UI/HUD/VehicleControls/Arrows"));
		Assert.False(this.shown("UI/HUD/VehicleControls/Wheel"));
	}

	[Fact]
	public void RateRewardsOnceAndTheOthersOpenTheirUrl()
	{
		this.run("click UI/Menus/Home/RATE", "click UI/Menus/Home/RATE", "click UI/Menus/Home/FACEBOOK", "click UI/Menus/Home/TWITTER");
		// Two clicks on RATE give the 500 reward once, not 1000.
		Assert.Equal(500, data.totalMoney);
		Assert.Contains("Open URL: https://www.facebook.com/", this.log);
		Assert.Contains("Open URL: https://twitter.com/", this.log);
	}

	[Fact]
	public void AdButtonsReachTheAdStandIn()
	{
		this.run("click UI/Menus/Home/AdBanner", "click UI/Menus/Home/AdBannerHide", "click UI/Menus/Home/AdInterstitial", "click UI/Menus/Home/AdVideo");
		Assert.Contains("show BANNER of ADMOB", this.log);
		Assert.Contains("hide BANNER of ADMOB", this.log);
		Assert.Contains("show INTERSTITIAL of ADMOB", this.log);
		Assert.Contains("show VIDEO of UNITY_ADS", this.log);
	}

	[Fact]
	public void LeaderboardsSubmitTheBestDriftTimeAndShowIt()
	{
		// The submitted time is the one held at the moment of submitting, 3.5. Showing the
		// leaderboard alone does not submit the later 5, which is sent only by
		// SubmitAndShowLeaderboards.
		data.bestDriftTime = 3.5f;
		this.run("click UI/Menus/Home/SubmitLeaderboards");
		data.bestDriftTime = 5f;
		this.run("click UI/Menus/Home/Leaderboards");
		Assert.Equal(3.5f, GameServiceManager.Instance.submittedBestDriftTime);
		Assert.Contains("leaderboard best drift time 3.5s", this.log);
		this.run("click UI/Menus/Home/SubmitAndShowLeaderboards");
		Assert.Contains("leaderboard best drift time 5.0s", this.log);
	}
}
