// A plain stand-in for the Google Mobile Ads SDK: there is no ad service here. An ad that was
// loaded counts as loaded, and showing, hiding or destroying one prints a line with its ad unit id.
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize {
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition { Top }

	public class AdRequest {
		public const string TestDeviceSimulator = "SIMULATOR";

		public class Builder {
			public Builder AddTestDevice(string deviceId) {
				return this;
			}

			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	/// <summary>
	/// A banner shows as soon as it is loaded.
	/// </summary>
	public class BannerView {
		string adUnitId;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) {
			Console.WriteLine("[ads] banner " + adUnitId + " shown");
		}

		public void Hide() {
			Console.WriteLine("[ads] banner " + adUnitId + " hidden");
		}

		public void Destroy() {
			Console.WriteLine("[ads] banner " + adUnitId + " destroyed");
		}
	}

	public class InterstitialAd {
		string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) {
			loaded = true;
		}

		public bool IsLoaded() {
			return loaded;
		}

		public void Show() {
			Console.WriteLine("[ads] interstitial " + adUnitId + " shown");
		}

		public void Destroy() {
			loaded = false;
			Console.WriteLine("[ads] interstitial " + adUnitId + " destroyed");
		}
	}
}
