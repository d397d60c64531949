/*
 * Wraps a caller-supplied message verbatim and pairs it with the fixed changeofaddress image.
 */
using System;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class ChangeOfAddressMessage : CoreMessage
    {
        public ChangeOfAddressMessage(string message)
        {
            _message = message;
            Image = "changeofaddress";
        }
    }
}
