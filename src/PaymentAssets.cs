using UnityEngine;
using Soomla.Store;

/// <summary>
/// Store definition handed to SoomlaStore.Initialize in PaymentsScript. The getters below are the
/// only source of the currency and packs the store knows about.
/// </summary>
public class PaymentAssets : IStoreAssets
{
	/// <summary>
	/// Must equal the item id given to SoftCurrency and the currency id each pack names.
	/// PaymentsScript.AddSoftCurrency grants credits through this id.
	/// </summary>
	public const string SOFT_CURRENCY_ID = "soft_currency";
	
	/// <summary>
	/// Each string is both a pack's item id and the market product id passed to PurchaseWithMarket,
	/// so it has to match the product set up in the app market. The number in a constant name does
	/// not follow the string: PACK_14 is "purchace6".
	/// </summary>
	public const string SOFT_CURRENCY_PACK_1_ID = "purchace1";
	public const string SOFT_CURRENCY_PACK_2_ID = "purchace2";
	public const string SOFT_CURRENCY_PACK_3_ID = "purchace3";
	public const string SOFT_CURRENCY_PACK_4_ID = "purchace4";
	public const string SOFT_CURRENCY_PACK_5_ID = "purchace5";
	public const string SOFT_CURRENCY_PACK_14_ID = "purchace6";
	public const string SOFT_CURRENCY_PACK_6_ID = "purchace200";
	public const string SOFT_CURRENCY_PACK_7_ID = "purchace300";
	public const string SOFT_CURRENCY_PACK_8_ID = "purchace400";
	public const string SOFT_CURRENCY_PACK_9_ID = "purchace1000";
	public const string SOFT_CURRENCY_PACK_10_ID = "purchace25";
	public const string SOFT_CURRENCY_PACK_11_ID = "purchace40";
	public const string SOFT_CURRENCY_PACK_12_ID = "purchace50";
		
	/// <summary>
	/// Arguments are name, description and item id. The item id "soft_currency" is the one every
	/// pack points at.
	/// </summary>
	public static VirtualCurrency SoftCurrency = new VirtualCurrency(
		"SOFT_CURRENCY",
		string.Empty,
		"soft_currency"
		);

    
	/// <summary>
	/// Packs are static, so PaymentsScript can compare a purchased item's ItemId against them
	/// without an instance of this class.
	/// </summary>
	public static VirtualCurrencyPack SoftCurrencyPack1 = new VirtualCurrencyPack(
			"CREDITS PACK 100000",                                      // name
			"ADD 100000 CREDITS",                                             // description
			"purchace1",                                       // item id
			100000,                                                   // number of currencies in the pack
			"soft_currency",                                                // the currency associated with this pack
			new PurchaseWithMarket(SOFT_CURRENCY_PACK_1_ID, 1.99));
	
	public static VirtualCurrencyPack SoftCurrencyPack2 = new VirtualCurrencyPack(
			"CREDITS PACK 200000",                                      // name
			"ADD 200000 CREDITS",                                             // description
			"purchace2",                                       // item id
			200000,                                                   // number of currencies in the pack
			"soft_currency",                                                // the currency associated with this pack
			new PurchaseWithMarket(SOFT_CURRENCY_PACK_2_ID, 3.49));

	public static VirtualCurrencyPack SoftCurrencyPack3 = new VirtualCurrencyPack(
			"CREDITS PACK 500000",                                      // name
			"ADD 500000 CREDITS",                                             // description
			"purchace3",                                       // item id
			500000,                                                   // number of currencies in the pack
			"soft_currency",                                                // the currency associated with this pack
			new PurchaseWithMarket(SOFT_CURRENCY_PACK_3_ID, 7.99));

	public static VirtualCurrencyPack SoftCurrencyPack4 = new VirtualCurrencyPack(
			"CREDITS PACK 100000",                                      // name
			"ADD 100000 CREDITS",                                             // description
			"purchace4",                                       // item id
			100000,                                                   // number of currencies in the pack
			"soft_currency",                                                // the currency associated with this pack
			new PurchaseWithMarket(SOFT_CURRENCY_PACK_4_ID, 14.99));

	public static VirtualCurrencyPack SoftCurrencyPack5 = new VirtualCurrencyPack(
			"CREDITS PACK 250000",                                      // name
			"ADD 250000 CREDITS",                                             // description
			"purchace5",                                       // item id
			250000,                                                   // number of currencies in the pack
			"soft_currency",                                                // the currency associated with this pack
			new PurchaseWithMarket(SOFT_CURRENCY_PACK_5_ID, 29.99));

	public static VirtualCurrencyPack SoftCurrencyPack6 = new VirtualCurrencyPack(
			"CREDITS PACK 200000",                                      // name
			"ADD 200000 CREDITS",                                             // description
			"purchace200",                                       // item id
			200000,                                                   // number of currencies in the pack
			"soft_currency",                                                // the currency associated with this pack
			new PurchaseWithMarket(SOFT_CURRENCY_PACK_6_ID, 1.99));

	public static VirtualCurrencyPack SoftCurrencyPack7 = new VirtualCurrencyPack(
			"CREDITS PACK 300000",                                      // name
			"ADD 300000 CREDITS",                                             // description
			"purchace300",                                       // item id
			300000,                                                   // number of currencies in the pack
			"soft_currency",                                                // the currency associated with this pack
			new PurchaseWithMarket(SOFT_CURRENCY_PACK_7_ID, 1.99));

	public static VirtualCurrencyPack SoftCurrencyPack8 = new VirtualCurrencyPack(
			"CREDITS PACK 400000",                                      // name
			"ADD 400000 CREDITS",                                             // description
			"purchace400",                                       // item id
			400000,                                                   // number of currencies in the pack
			"soft_currency",                                                // the currency associated with this pack
			new PurchaseWithMarket(SOFT_CURRENCY_PACK_8_ID, 1.99));

	public static VirtualCurrencyPack SoftCurrencyPack9 = new VirtualCurrencyPack(
			"CREDITS PACK 1000000",                                      // name
			"ADD 1000000 CREDITS",                                             // description
			"purchace1000",                                       // item id
			1000000,                                                   // number of currencies in the pack
			"soft_currency",                                                // the currency associated with this pack
			new PurchaseWithMarket(SOFT_CURRENCY_PACK_9_ID, 1.99));

	public static VirtualCurrencyPack SoftCurrencyPack10 = new VirtualCurrencyPack(
			"CREDITS PACK 100000",                                      // name
			"ADD 100000 CREDITS",                                       // description
			"purchace25",                                       // item id
			100000,                                                   // number of currencies in the pack
			"soft_currency",                                                // the currency associated with this pack
			new PurchaseWithMarket(SOFT_CURRENCY_PACK_10_ID, 1.49));

	public static VirtualCurrencyPack SoftCurrencyPack11 = new VirtualCurrencyPack(
			"CREDITS PACK 100000",                                      // name
			"ADD 100000 CREDITS",                                             // description
			"purchace40",                                       // item id
			100000,                                                   // number of currencies in the pack
			"soft_currency",                                                // the currency associated with this pack
			new PurchaseWithMarket(SOFT_CURRENCY_PACK_11_ID, 1.20));

	public static VirtualCurrencyPack SoftCurrencyPack12 = new VirtualCurrencyPack(
			"CREDITS PACK 100000",                                      // name
			"ADD 100000 CREDITS",                                             // description
			"purchace50",                                       // item id
			100000,                                                   // number of currencies in the pack
			"soft_currency",                                                // the currency associated with this pack
			new PurchaseWithMarket(SOFT_CURRENCY_PACK_12_ID, 0.99));

    
	/// <summary>
	/// Sold under the "purchace6" product id. PaymentsScript reports it to the slot game as reward
	/// index 13, not 14.
	/// </summary>
	public static VirtualCurrencyPack SoftCurrencyPack14 = new VirtualCurrencyPack(
			"CREDITS PACK 6000000",                                      // name
			"ADD 6000000 CREDITS",                                             // description
			"purchace6",                                       // item id
			6000000,                                                   // number of currencies in the pack
			"soft_currency",                                                // the currency associated with this pack
			new PurchaseWithMarket(SOFT_CURRENCY_PACK_14_ID, 59.99));
    
	#region IStoreAssets implementation

	/// <summary>
	/// Soomla keeps its own copy of the asset definitions. Raise this number whenever packs, ids or
	/// prices here change.
	/// </summary>
	public int GetVersion() {
		return 2;
	}
	
	/// <summary>
	/// SoftCurrency is the only currency, so every pack's currency id must be "soft_currency".
	/// </summary>
	public VirtualCurrency[] GetCurrencies() {
		return new VirtualCurrency[] { SoftCurrency };
	}
	
	/// <summary>
	/// No goods are defined. The goods lookups in PaymentsScript therefore find nothing and return
	/// null or -1.
	/// </summary>
	public VirtualGood[] GetGoods() {
		return new VirtualGood[0];
	}
	
	/// <summary>
	/// A pack left out of this list is unknown to the store even though its static field exists.
	/// Order does not matter to PaymentsScript, which matches by item id. No pack 13 exists.
	/// </summary>
	public VirtualCurrencyPack[] GetCurrencyPacks() {
		return new VirtualCurrencyPack[] 
		{
			
			SoftCurrencyPack1, 
			SoftCurrencyPack2, 
			SoftCurrencyPack3,
			SoftCurrencyPack4, 
			SoftCurrencyPack5,
			
			
			SoftCurrencyPack6, 
			SoftCurrencyPack7, 
			SoftCurrencyPack8,
			SoftCurrencyPack9, 
			SoftCurrencyPack10,
			SoftCurrencyPack11,
			SoftCurrencyPack12,
			
			SoftCurrencyPack14
		};
	}

	public VirtualCategory[] GetCategories() {
		return new VirtualCategory[0];
	}
	
	#endregion
}
