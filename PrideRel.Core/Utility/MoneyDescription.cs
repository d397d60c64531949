/*
 * Formats an integer amount of pence as readable money text, in a long form and a short form.
 */
using System;

namespace PrideRel.Core.Utility
{
    public class MoneyDescription
    {
		/// <summary>
		/// Below 100 it returns pence, with "penny" for exactly 1. Otherwise whole hundreds become
		/// Echoes and any remainder is appended. For example, 250 gives "2 Echoes, 50 pence".
		/// </summary>
		public static string LongFormatAsEchoes(int dosh) {
			string valString = "";
            if (dosh < 100)
            {
                if (dosh == 1) valString = dosh + " penny";
                else valString = dosh + " pence";
            } else {
				int sovereigns = dosh / 100;
				double pence = dosh - (sovereigns * 100);

				if (sovereigns == 1) valString = "1 Echo";
				else if (sovereigns > 1) valString = sovereigns + " Echoes";

				if (pence > 0) valString = valString + ", " + pence + " pence";
            }
            return valString;
        }

		public static string ShortFormatAsEchoes(int dosh)
		{
            // Dividing by 100.00 makes the division floating-point, so 250 becomes 2.5 and is
            // formatted as "2.50".
            var echoes = Math.Round((dosh / 100.00), 2);
		    return String.Format("{0:0.00}", echoes);
		}
    }
}
