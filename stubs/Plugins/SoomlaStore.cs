// Stands in for the Soomla Store (Soomla.Store): store start, item lists, balances, purchases and events; its market answers unpaid.
using System;
using System.Collections.Generic;

namespace Soomla.Store
{
	/// <summary>The store's events, plain static delegates the game adds its handlers to.</summary>
	public static class StoreEvents
	{
		public static Action OnSoomlaStoreInitialized;
		/// <summary>(currency, new balance, amount added)</summary>
		public static Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged;
		/// <summary>(good, new balance, amount added): never raised, PaymentAssets defines no goods.</summary>
		public static Action<VirtualGood, int, int> OnGoodBalanceChanged;
		/// <summary>(item, payload)</summary>
		public static Action<PurchasableVirtualItem, string> OnItemPurchased;
		/// <summary>(item, payload, extra): the market has been paid for the item.</summary>
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
	}

	/// <summary>Starts the store from the game's store definition.</summary>
	public static class SoomlaStore
	{
		/// <summary>
		/// Test-only switch: false (the default) and the market answers every purchase unpaid. Only a test's own
		/// call sets it; the game never does.
		/// </summary>
		public static bool TestMarketPays = false;

		/// <summary>
		/// Reads the store definition into StoreInfo, asks the market for its price labels and raises
		/// OnSoomlaStoreInitialized. Balances are kept from any earlier start, as the device keeps them.
		/// </summary>
		public static bool Initialize(IStoreAssets storeAssets)
		{
			StoreInfo.Currencies = new List<VirtualCurrency>(storeAssets.GetCurrencies());
			StoreInfo.Goods = new List<VirtualGood>(storeAssets.GetGoods());
			StoreInfo.CurrencyPacks = new List<VirtualCurrencyPack>(storeAssets.GetCurrencyPacks());

			foreach (PurchasableVirtualItem item in StoreInfo.Goods)
			{
				RefreshMarketItem(item);
			}
			foreach (PurchasableVirtualItem item in StoreInfo.CurrencyPacks)
			{
				RefreshMarketItem(item);
			}

			if (StoreEvents.OnSoomlaStoreInitialized != null)
			{
				StoreEvents.OnSoomlaStoreInitialized();
			}
			return true;
		}

		static void RefreshMarketItem(PurchasableVirtualItem item)
		{
			PurchaseWithMarket pwm = item.PurchaseType as PurchaseWithMarket;
			if (pwm != null)
			{
				pwm.MarketItem.RefreshFromMarket();
			}
		}
	}

	/// <summary>The items the store was started with.</summary>
	public static class StoreInfo
	{
		public static List<VirtualGood> Goods = new List<VirtualGood>();
		public static List<VirtualCurrencyPack> CurrencyPacks = new List<VirtualCurrencyPack>();
		internal static List<VirtualCurrency> Currencies = new List<VirtualCurrency>();

		/// <summary>The currency, good or pack with this id; throws when the store has none.</summary>
		internal static VirtualItem GetItemByItemId(string itemId)
		{
			foreach (VirtualCurrency c in Currencies)
			{
				if (c.ItemId == itemId) return c;
			}
			foreach (VirtualGood g in Goods)
			{
				if (g.ItemId == itemId) return g;
			}
			foreach (VirtualCurrencyPack p in CurrencyPacks)
			{
				if (p.ItemId == itemId) return p;
			}
			throw new KeyNotFoundException("Soomla store: no item with id '" + itemId + "'");
		}
	}

	/// <summary>Balances of currencies and goods, giving and buying.</summary>
	public static class StoreInventory
	{
		static Dictionary<string, int> balances = new Dictionary<string, int>();

		/// <summary>Balance of a currency or good (0 when none given yet; a pack has no balance of its own).</summary>
		public static int GetItemBalance(string itemId)
		{
			VirtualItem item = StoreInfo.GetItemByItemId(itemId);
			if (item is VirtualCurrencyPack)
			{
				return 0;
			}
			int balance;
			balances.TryGetValue(itemId, out balance);
			return balance;
		}

		/// <summary>
		/// Gives amount of the item: a currency is added to its balance and OnCurrencyBalanceChanged raised; a
		/// currency pack adds its CurrencyAmount (times amount) to its currency (PaymentAssets defines no goods).
		/// </summary>
		public static void GiveItem(string itemId, int amount)
		{
			VirtualItem item = StoreInfo.GetItemByItemId(itemId);
			VirtualCurrencyPack pack = item as VirtualCurrencyPack;
			if (pack != null)
			{
				GiveItem(pack.CurrencyItemId, pack.CurrencyAmount * amount);
				return;
			}
			ChangeBalance(item, amount);
		}

		/// <summary>
		/// Buys the item with the market (PaymentAssets sells nothing else): unpaid (one output line, nothing else
		/// happens) unless SoomlaStore.TestMarketPays, then OnMarketPurchase, the item given, OnItemPurchased.
		/// </summary>
		public static void BuyItem(string itemId)
		{
			PurchasableVirtualItem item = StoreInfo.GetItemByItemId(itemId) as PurchasableVirtualItem;
			if (item == null)
			{
				throw new InvalidOperationException("Soomla store: item '" + itemId + "' is not for sale");
			}

			PurchaseWithMarket market = (PurchaseWithMarket)item.PurchaseType;
			if (!SoomlaStore.TestMarketPays)
			{
				UnityEngine.EngineHost.Output("[market] " + market.MarketItem.ProductId + ": purchase not paid");
				return;
			}
			if (StoreEvents.OnMarketPurchase != null)
			{
				StoreEvents.OnMarketPurchase(item, "", new Dictionary<string, string>());
			}

			GiveItem(itemId, 1);
			if (StoreEvents.OnItemPurchased != null)
			{
				StoreEvents.OnItemPurchased(item, "");
			}
		}

		static void ChangeBalance(VirtualItem item, int amount)
		{
			int balance;
			balances.TryGetValue(item.ItemId, out balance);
			balance += amount;
			balances[item.ItemId] = balance;

			VirtualCurrency currency = item as VirtualCurrency;
			if (currency != null && StoreEvents.OnCurrencyBalanceChanged != null)
			{
				StoreEvents.OnCurrencyBalanceChanged(currency, balance, amount);
			}
		}
	}
}
