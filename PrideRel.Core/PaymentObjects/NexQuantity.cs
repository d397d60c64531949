/*
 * A serializable price point: a quantity sold for a dollar price, converted into a given currency
 * when it is built.
 */
namespace PrideRel.Core.PaymentObjects {
    
    using System;
    using Constants;
    
    [Serializable]
    public class NexQuantity
    {
        private int _quantity;
        private decimal _dollarPrice;
        private decimal _currencyAmount;
        private Currency _currency;

        public NexQuantity(int quantity, decimal dollarPrice, Currency currency)
        {
            Quantity = quantity;
            DollarPrice = dollarPrice;
            // Computed once here as the dollar price times the currency's DollarValue, rounded to
            // 2 places with midpoints going to even; later changes to DollarPrice or Currency do
            // not update it. For example, 4.99 × 0.65 = 3.2435 gives 3.24. A null currency throws
            // here.
            CurrencyAmount = Math.Round(dollarPrice*currency.DollarValue, 2);
            Currency = currency;
        }

        public int Quantity {
            get {
                return _quantity;
            }
            set {
                _quantity = value;
            }
        }

        public decimal DollarPrice {
            get {
                return _dollarPrice;
            }
            set {
                _dollarPrice = value;
            }
        }

        public decimal CurrencyAmount {
            get {
                return _currencyAmount;
            }
            set {
                _currencyAmount = value;
            }
        }

        public Currency Currency {
            get {
                return _currency;
            }
            set
            {
                _currency = value;
            }
        }
    }
}
