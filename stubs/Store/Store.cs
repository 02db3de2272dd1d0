// Stand-in for the app store's billing: every purchase is answered unpaid, unless a test's own call has set purchases paid.
using System.Collections.Generic;

public static class Store
{
	static bool paid;

	// Product ids asked, in order.
	public static List<string> Requests = new List<string>();

	public static void Purchase(string productId, System.Action<bool> onResult)
	{
		Requests.Add(productId);
		if (onResult != null)
			onResult(paid);
	}

	// Only tests call this.
	public static void SetPaidForTest(bool paid)
	{
		Store.paid = paid;
	}
}
