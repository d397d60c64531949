/*
 * Describes a currency by name, code and sign, together with its value per dollar, which
 * NexQuantity multiplies by dollar prices. It is marked serializable.
 */
namespace PrideRel.Core.PaymentObjects {
    
    using System;
    using Constants;
    
    [Serializable]
    public class Currency
    {
        private string _name;
        private string _code;
        private string _sign;
        private decimal _dollarValue;


        /// <summary>
        /// DollarValue is not set here and stays 0 until it is assigned, so a NexQuantity built
        /// before then gets a currency amount of 0.
        /// </summary>
        public Currency(string name, string key, string symbol) {
            Name = name;
            Code = key;
            Sign = symbol;
        }

        public string Name {
            get {
                return _name;
            }
            set {
                _name = value;
            }
        }

        public string Code {
            get {
                return _code;
            }
            set {
                _code = value;
            }
        }

        public string Sign {
            get {
                return _sign;
            }
            set {
                _sign = value;
            }
        }

        public decimal DollarValue {
            get {
                return _dollarValue;
            }
            set {
                _dollarValue = value;
            }
        }

        /// <summary>
        /// Appends Code to a fixed prefix, so each currency code maps to its own merchant account
        /// id.
        /// </summary>
        public string MerchantAccountId {
            get {
                return "storynexus" + Code;
            }
        }
    }
}
