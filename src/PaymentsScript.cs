/*
 * Connects the game to the Soomla store. Start subscribes handlers to store events and then
 * initializes the store with PaymentAssets, and Awake publishes the component as the static
 * Instance for other scripts. When a market purchase completes, OnMarketPurchase matches the
 * bought item id against each pack and passes a pack number and the pack's purchase type text to
 * purchace_get_resources on the SLOTS component of the main camera. The other public methods wrap
 * StoreInventory and StoreInfo lookups by item id.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

public class PaymentsScript : MonoBehaviour {
	
	/// <summary>
	/// Set in Awake, so when several instances exist the last one to wake holds it.
	/// </summary>
	public static PaymentsScript Instance;
	
	void Awake()
	{
		Instance = this;
	}
	
	void Start () {
		StoreEvents.OnSoomlaStoreInitialized += OnSoomlaStoreInitialized;
		StoreEvents.OnCurrencyBalanceChanged += OnCurrencyBalanceChanged;
		StoreEvents.OnGoodBalanceChanged += OnGoodBalanceChanged;
		StoreEvents.OnItemPurchased += OnItemPurchased;
		// set, not added: after Application.LoadLevel the last scene's handler would credit a purchase again
		StoreEvents.OnMarketPurchase = OnMarketPurchase;
		
		// Handlers are attached before this call so they are already in place for any event that
		// initialization raises.
		SoomlaStore.Initialize(new PaymentAssets ());
	}



	void OnGoodBalanceChanged (VirtualGood arg1, int arg2, int arg3)
	{
	}
	
	void OnSoomlaStoreInitialized ()
	{
	}
	
	
	void OnMarketPurchase (PurchasableVirtualItem arg1, string arg2, Dictionary<string, string> arg3)
	{
		// These are separate ifs, not else-if, so every check runs; the pack item ids are all
		// distinct, so at most one call is made, and an unknown id makes none.
		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack1.ItemId)

			Camera.main.GetComponent<SLOTS>().purchace_get_resources (1, PaymentAssets.SoftCurrencyPack1.PurchaseType.ToString ());

		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack2.ItemId)

			Camera.main.GetComponent<SLOTS>().purchace_get_resources (2, PaymentAssets.SoftCurrencyPack2.PurchaseType.ToString ());

		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack3.ItemId)

			Camera.main.GetComponent<SLOTS>().purchace_get_resources (3, PaymentAssets.SoftCurrencyPack3.PurchaseType.ToString ());

		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack4.ItemId)

			Camera.main.GetComponent<SLOTS>().purchace_get_resources (4, PaymentAssets.SoftCurrencyPack4.PurchaseType.ToString ());

		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack5.ItemId)

			Camera.main.GetComponent<SLOTS>().purchace_get_resources (5, PaymentAssets.SoftCurrencyPack5.PurchaseType.ToString ());

		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack6.ItemId)

			Camera.main.GetComponent<SLOTS>().purchace_get_resources (6, PaymentAssets.SoftCurrencyPack6.PurchaseType.ToString ());

		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack7.ItemId)

			Camera.main.GetComponent<SLOTS>().purchace_get_resources (7, PaymentAssets.SoftCurrencyPack7.PurchaseType.ToString ());

		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack8.ItemId)

			Camera.main.GetComponent<SLOTS>().purchace_get_resources (8, PaymentAssets.SoftCurrencyPack8.PurchaseType.ToString ());

		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack9.ItemId)

			Camera.main.GetComponent<SLOTS>().purchace_get_resources (9, PaymentAssets.SoftCurrencyPack9.PurchaseType.ToString ());

		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack10.ItemId)

			Camera.main.GetComponent<SLOTS>().purchace_get_resources (10, PaymentAssets.SoftCurrencyPack10.PurchaseType.ToString ());
		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack11.ItemId)

			Camera.main.GetComponent<SLOTS>().purchace_get_resources (11, PaymentAssets.SoftCurrencyPack11.PurchaseType.ToString ());

		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack12.ItemId)

			Camera.main.GetComponent<SLOTS>().purchace_get_resources (12, PaymentAssets.SoftCurrencyPack12.PurchaseType.ToString ());
		// The numbers passed count the packs in order, so pack 14 (item id purchace6) is sent as
		// 13, not 14.
		if (arg1.ItemId == PaymentAssets.SoftCurrencyPack14.ItemId)

			Camera.main.GetComponent<SLOTS>().purchace_get_resources (13, PaymentAssets.SoftCurrencyPack14.PurchaseType.ToString ()); 
	
	}


	void OnItemPurchased (PurchasableVirtualItem arg1, string arg2)
	{
	}


	/// <summary>
	/// Looks the pack up twice and returns its CurrencyAmount, or 0 when no pack has that id, e.g.
	/// "purchace3" gives 500000.
	/// </summary>
	private int GetCoinsPackValueById(string itemId)
	{
		if (GetVirtualCurrencyPackByProductId (itemId) != null) {
			return GetVirtualCurrencyPackByProductId(itemId).CurrencyAmount;
		} 

		return 0;
	}
	
	
	public void AddSoftCurrency(int value)
	{
		print ("AddSoftCurrency");
		// Adds value straight to the soft currency balance, with no market purchase.
		StoreInventory.GiveItem(PaymentAssets.SOFT_CURRENCY_ID, value);
	}
	
	public void BuyItem(string itemId)
	{
		StoreInventory.BuyItem(itemId);
	}
	
	
	public void GiveItem(string itemId)
	{
		// Always grants a quantity of exactly 1.
		StoreInventory.GiveItem(itemId, 1);
	}
	
	
	private void OnCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded)
	{
	}

	/// <summary>
	/// Linear search that returns the first good whose ItemId matches, or null.
	/// </summary>
	public VirtualGood GetVirtualGoodByProductId(string id)
	{
		var goods = StoreInfo.Goods;
		
		foreach (var good in goods)
		{
			if (good.ItemId == id)
				return good;
		}
		return null;
	}
	
	/// <summary>
	/// Same search over currency packs; null when the id is not a pack.
	/// </summary>
	public VirtualCurrencyPack GetVirtualCurrencyPackByProductId(string id)
	{
		var goods = StoreInfo.CurrencyPacks;
		
		foreach (var good in goods)
		{
			if (good.ItemId == id)
				return good;
		}
		return null;
	}
	
	
	public bool IsItemOwned(string id)
	{
		// True for any balance of 1 or more, so for the currency id it means a positive balance.
		return StoreInventory.GetItemBalance(id) >= 1;
	}
	
	/// <summary>
	/// The price is the Amount of the purchase type of the item tied to the good's own purchase
	/// type, which must be a PurchaseWithVirtualItem or the cast throws; -1 means no good has this
	/// id.
	/// </summary>
	public int GetVirtualGoodPrice(string id)
	{
		
		var goods = StoreInfo.Goods;
		foreach (var good in goods)
		{
			if (good.ItemId == id)
				return ((PurchaseWithVirtualItem)(good.PurchaseType.AssociatedItem.PurchaseType)).Amount;
		}
		
		return -1;
	}
}
