/*
 * Checks Monotization's fallback across the four networks by setting each stub's noFill in turn,
 * and checks that Airpush's banner and widget show once per load.
 */
using ChartboostSDK;
using StartApp;
using UnityEngine.Advertisements;
using Xunit;

public class AdsTests : SceneTest
{
	static bool AllLoaded()
	{
		return N_Airpush.Instance().hasAd && N_ChartBoost.Instance().hasAd && N_StartApp.Instance().hasAd;
	}

	string[] ShowAds()
	{
		// Clears the log, so only the lines from this call come back.
		Logged();
		Monotization.ShowAds();
		return AdsShown();
	}

	[Fact]
	public void ShowAdsShowsOneAdFromTheFirstNetworkThatHasOne()
	{
		Monotization.LoadAds();
		Assert.True(AllLoaded());
		Assert.Equal(new[] { "Unity Ads: interstitial shown" }, ShowAds());

		// With Unity Ads unable to fill, Airpush is next in the order and shows, which uses up its
		// ad.
		Advertisement.noFill = true;
		Assert.Equal(new[] { "Airpush: interstitial shown" }, ShowAds());
		Assert.False(N_Airpush.Instance().hasAd);

		com.ap.AirPush.noFill = true;
		// Airpush must reload; with it empty as well, Chartboost is next.
		Monotization.LoadAds();
		Assert.Equal(new[] { "Chartboost: interstitial shown" }, ShowAds());
		Assert.False(N_ChartBoost.Instance().hasAd);

		Chartboost.noFill = true;
		Monotization.LoadAds();
		Assert.Equal(new[] { "StartApp: interstitial shown" }, ShowAds());
		Assert.False(N_StartApp.Instance().hasAd);
		// With all four networks empty, ShowAds shows nothing.
		Assert.Empty(ShowAds());

		com.ap.AirPush.noFill = Chartboost.noFill = false;
		Monotization.LoadAds();
		Assert.True(AllLoaded());
	}

	[Fact]
	public void AirpushBannerShowsOnceAndADismissedWidgetShowsAgain()
	{
		ApBanner banner = new ApBanner();
		banner.Load();
		Assert.True(banner.IsLoaded);
		banner.Show(ApBanner.Gravity.BottomCenter);
		banner.Show(ApBanner.Gravity.BottomCenter);
		// A second show without a reload logs a notice instead of an ad.
		Assert.Equal(new[] { "Airpush: banner shown", "Banner was already showed" }, Logged());

		N_AirpushWidget widget = N_AirpushWidget.Instance();
		widget.LoadAds();
		Assert.True(widget.IsAviableIntersitial());
		widget.ShowAds();
		widget.ShowAds();
		Assert.Equal(new[] { "Airpush: widget shown", "Widget was already showed" }, Logged());
		// After Dissmiss, a reload makes the widget showable again.
		widget.Dissmiss();
		widget.LoadAds();
		widget.ShowAds();
		Assert.Equal(new[] { "Airpush: widget shown" }, Logged());
	}
}
