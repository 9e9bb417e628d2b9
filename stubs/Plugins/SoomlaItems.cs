// Stands in for the Soomla Store items (Soomla.Store): the store definitions PaymentAssets builds and the store keeps.
namespace Soomla.Store
{
	/// <summary>The store definition handed to SoomlaStore.Initialize.</summary>
	public interface IStoreAssets
	{
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
	}

	/// <summary>Anything the store knows by an item id.</summary>
	public abstract class VirtualItem
	{
		public string ItemId;

		protected VirtualItem(string name, string description, string itemId)
		{
			ItemId = itemId;
		}
	}

	/// <summary>A currency: only a balance.</summary>
	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency(string name, string description, string itemId)
			: base(name, description, itemId)
		{
		}
	}

	/// <summary>An item that is bought, with the market or with another item; its purchase type points back at it.</summary>
	public abstract class PurchasableVirtualItem : VirtualItem
	{
		public PurchaseType PurchaseType;

		protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId)
		{
			PurchaseType = purchaseType;
			purchaseType.AssociatedItem = this;
		}
	}

	/// <summary>A pack that, once given, adds CurrencyAmount of the currency CurrencyItemId.</summary>
	public class VirtualCurrencyPack : PurchasableVirtualItem
	{
		public int CurrencyAmount;
		internal string CurrencyItemId;

		public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType)
		{
			CurrencyAmount = currencyAmount;
			CurrencyItemId = currencyItemId;
		}
	}

	/// <summary>A good: a purchasable item with its own balance. PaymentAssets defines none, so none is made.</summary>
	public class VirtualGood : PurchasableVirtualItem
	{
		VirtualGood(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType)
		{
		}
	}

	/// <summary>A group of goods. PaymentAssets defines none and nothing reads one.</summary>
	public class VirtualCategory
	{
	}
}
