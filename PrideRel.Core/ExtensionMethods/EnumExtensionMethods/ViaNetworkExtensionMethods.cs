/*
 * Classifies ViaNetwork values as messaging channels or echoing channels.
 */
using System;
using System.Linq;

namespace PrideRel.Core.ExtensionMethods.EnumExtensionMethods
{
	public static class ViaNetworkExtensionMethods
	{
		public static Boolean IsMessagingOption(this ViaNetwork viaNetwork)
		{
			// default(ViaNetwork), the zero value, counts as a messaging option here.
			return new[] { ViaNetwork.Email, ViaNetwork.Twitter, ViaNetwork.Facebook, default(ViaNetwork) }.Contains(viaNetwork);
		}

		public static Boolean IsEchoingOption(this ViaNetwork viaNetwork)
		{
			// The echoing set swaps the zero value for All; the other three members match the
			// messaging set.
			return new[] {ViaNetwork.Email, ViaNetwork.Twitter, ViaNetwork.Facebook, ViaNetwork.All}.Contains(viaNetwork);
		}
	}
}
