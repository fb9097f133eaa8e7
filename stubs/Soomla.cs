// A plain stand-in for the Soomla store SDK and the market's billing behind it, which can't be had
// here. The market always answers unpaid: a purchase changes nothing, and nothing here ever raises
// StoreEvents.OnItemPurchased.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store
{
	public interface IStoreAssets {
		VirtualGood[] GetGoods();
	}

	public class PurchasableVirtualItem {
		public string ID;
	}

	public class VirtualGood : PurchasableVirtualItem {
	}

	public class LifetimeVG : VirtualGood {
		public LifetimeVG(string name, string description, string itemId, PurchaseWithMarket purchaseType) {
			ID = itemId;
		}
	}

	public class PurchaseWithMarket {
		public PurchaseWithMarket(string productId, double price) {
		}
	}

	public class VirtualCurrency {
	}

	public class VirtualCurrencyPack {
	}

	public class VirtualCategory {
	}

	public static class SoomlaStore {
		internal static Dictionary<string, int> balances;

		public static void Initialize(IStoreAssets assets) {
			balances = new Dictionary<string, int>();
			foreach (VirtualGood good in assets.GetGoods()) balances[good.ID] = 0;
		}

		public static void StartIabServiceInBg() {
		}

		// The market holds no purchase to restore.
		public static void RestoreTransactions() {
		}
	}

	public static class StoreInventory {
		public static void BuyItem(string itemId) {
			GetItemBalance(itemId);
			Debug.Log("[store] " + itemId + ": not paid, nothing bought");
		}

		public static void TakeItem(string itemId, int amount) {
			SoomlaStore.balances[itemId] = Math.Max(0, GetItemBalance(itemId) - amount);
		}

		public static int GetItemBalance(string itemId) {
			if (SoomlaStore.balances == null || !SoomlaStore.balances.ContainsKey(itemId)) {
				throw new InvalidOperationException("unknown item: " + itemId);
			}
			return SoomlaStore.balances[itemId];
		}
	}

	public static class StoreEvents {
		public static Action<PurchasableVirtualItem, string> OnItemPurchased;
	}
}
