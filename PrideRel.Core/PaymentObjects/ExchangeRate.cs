namespace PrideRel.Core.PaymentObjects {
    using System;

    /// <summary>
    /// DTO for an ExchangeRate
    /// </summary>
    public class ExchangeRate
    {
        /// <summary>
        /// Plain fields for serialisation; the rate converts between the two currency codes.
        /// </summary>
        public String to;
        public String from;
        public Decimal rate;
    }
}
