// Stands in for the Soomla Store purchase types (Soomla.Store): how an item is paid for, and the market's product.
using System.Globalization;

namespace Soomla.Store
{
	/// <summary>How an item is paid for. AssociatedItem is the item this purchase type belongs to.</summary>
	public abstract class PurchaseType
	{
		public PurchasableVirtualItem AssociatedItem;
	}

	/// <summary>Paid with real money through the app market, as the product MarketItem.</summary>
	public class PurchaseWithMarket : PurchaseType
	{
		public MarketItem MarketItem;

		public PurchaseWithMarket(string productId, double price)
		{
			MarketItem = new MarketItem(productId, price);
		}
	}

	/// <summary>Paid with Amount of another store item. PaymentAssets defines no item bought this way.</summary>
	public class PurchaseWithVirtualItem : PurchaseType
	{
		public int Amount;
	}

	/// <summary>
	/// A market product. MarketPriceAndCurrency is the market's price label; it is empty until the store has
	/// started and asked the market (SoomlaStore.Initialize), then e.g. "$1.99".
	/// </summary>
	public class MarketItem
	{
		internal string ProductId;
		public double Price;
		public string MarketPriceAndCurrency = string.Empty;

		internal MarketItem(string productId, double price)
		{
			ProductId = productId;
			Price = price;
		}

		/// <summary>The label the stand-in market answers with: dollars, two decimals, e.g. "$1.99".</summary>
		internal void RefreshFromMarket()
		{
			MarketPriceAndCurrency = "$" + Price.ToString("F", CultureInfo.InvariantCulture);
		}
	}
}
