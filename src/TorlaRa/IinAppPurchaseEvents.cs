namespace TorlaRa{
	/// <summary>
	/// Implemented by the screens that buy an item. AndroidInAppPurchases calls back the most recent
	/// caller of PurchaseItem once the bought item is consumed.
	/// </summary>
	public interface IinAppPurchaseEvents
	{
		void PurchaseSuccessful(string Id);
	}
}
