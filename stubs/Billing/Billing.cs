// Plain store stand-in (billing): every purchase answers unpaid; only a test's own call may make it pay.
using System.Collections.Generic;

namespace Billing
{
	public static class BillingStore
	{
		static bool pays;
		public static readonly List<string> Purchases = new List<string>();

		/// <summary>For a test's own call only: purchases answer paid (true) or unpaid (false).</summary>
		public static void PayForTest(bool paid) { pays = paid; }

		/// <summary>Buys a product; true when it is paid.</summary>
		public static bool Buy(string productId)
		{
			Purchases.Add(productId);
			return pays;
		}
	}
}
