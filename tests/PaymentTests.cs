/*
 * Checks that the merchant account id is built from the currency code and that nex prices convert
 * to two decimal places.
 */
using PrideRel.Core.PaymentObjects;
using Xunit;

namespace PrideRel.Tests
{
	public class PaymentTests
	{
		#region Payments
		[Fact]
		public void Currency_MerchantIdIsBuiltFromTheCode()
		{
			Assert.Equal("storynexusEUR", new Currency("Euro", "EUR", "€").MerchantAccountId);
		}

		[Fact]
		public void NexQuantity_ConvertsToTwoPlacesRoundingHalvesToEven()
		{
			var euro = new Currency("Euro", "EUR", "€") { DollarValue = 0.8m };

			var quantity = new NexQuantity(50, 4.99m, euro);
			// 4.99 × 0.8 = 3.992 rounds to 3.99, and the quantity of 50 does not enter the amount.
			Assert.Equal(3.99m, quantity.CurrencyAmount);

			// 0.125 lies halfway and rounds to the even 0.12, not 0.13.
			Assert.Equal(0.12m, new NexQuantity(1, 0.125m, new Currency("Dollar", "USD", "$") { DollarValue = 1m }).CurrencyAmount);
		}
		#endregion
	}
}
