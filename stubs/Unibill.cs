// Stand-in for the Unibill billing plug-in: every purchase is unpaid unless a test sets Paid.
using System;
using UnityEngine;

namespace Unibill;

public class PurchasableItem {

	public string Id;

	public string name;
}

public class PurchaseEvent {

	public PurchasableItem PurchasedItem;
}

public static class Unibiller {

	public static bool Paid;

	public static event Action<PurchaseEvent> onPurchaseCompleteEvent;

	public static void Initialise()
	{
	}

	public static void initiatePurchase(string id)
	{
		if (Paid)
			onPurchaseCompleteEvent?.Invoke(new PurchaseEvent { PurchasedItem = new PurchasableItem { Id = id, name = id } });
		else
			Debug.Log(id + " not paid");
	}
}
