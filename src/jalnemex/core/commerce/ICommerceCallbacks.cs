/*
 * Bundles settable delegate properties for billing events; purchase and product details pass a
 * string with details, and errors pass an int.
 */
using System;

namespace jalnemex.core.commerce {

	public interface ICommerceCallbacks {
	
		Action OnBillingInitialized {get;set;}
		Action OnPurchaseHistoryRestored {get;set;}
		Action OnBillingNotAvailable {get;set;}
		Action<string, ITransactionDetails> OnProductPurchased {get;set;}
		Action<string, IProductDetails> OnProductDetailsFetched {get;set;}
		Action<int> OnBillingError {get;set;}
	}

}
