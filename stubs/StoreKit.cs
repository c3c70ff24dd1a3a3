// Stand-in for Prime31 StoreKit (billing): only the type names. Nothing is sold here, so no
// purchase or product is ever reported.
namespace StoreKit
{
	public class StoreKitTransaction
	{
	}

	public class StoreKitProduct
	{
	}
}
