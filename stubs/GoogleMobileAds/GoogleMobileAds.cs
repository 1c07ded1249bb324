// Stand-in for the Google Mobile Ads SDK (an ad service): the rewarded video, the interstitial and the banner
// the game uses. Loading succeeds at once, unless the environment variable GAME_AD_NO_FILL is "1" or "true":
// then it fails with "No fill". Showing an ad prints one line; the rewarded video raises its events at once,
// on the game's own thread. The banner only records whether it is shown. Cleared by an engine reset.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public Builder AddTestDevice(string deviceId) { return this; }
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class Reward : EventArgs
	{
	}

	public class RewardBasedVideoAd
	{
		static RewardBasedVideoAd instance;
		bool loaded;

		static RewardBasedVideoAd() { Engine.Cleared += () => instance = null; }

		public static RewardBasedVideoAd Instance { get { return instance ?? (instance = new RewardBasedVideoAd()); } }

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			if (NoFill.IsSet())
			{
				OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No fill" });
				return;
			}
			loaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public bool IsLoaded() { return loaded; }

		// 一度見せたら読み込み直すまで使えない（閉じた時のハンドラが読み込み直す）
		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Engine.Print("Ad: rewarded video");
			OnAdStarted?.Invoke(this, EventArgs.Empty);
			OnAdRewarded?.Invoke(this, new Reward());
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}

	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request) { loaded = !NoFill.IsSet(); }

		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Engine.Print("Ad: interstitial");
		}

		public void Destroy() { loaded = false; }
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition { Top, Bottom }

	public class BannerView
	{
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }

		// 表示中か
		public bool IsShown { get; private set; }

		public void LoadAd(AdRequest request) { IsShown = true; }
		public void Show() { IsShown = true; }
		public void Hide() { IsShown = false; }
	}

	static class NoFill
	{
		public static bool IsSet()
		{
			string v = Environment.GetEnvironmentVariable("GAME_AD_NO_FILL");
			return v == "1" || string.Equals(v, "true", StringComparison.OrdinalIgnoreCase);
		}
	}
}
