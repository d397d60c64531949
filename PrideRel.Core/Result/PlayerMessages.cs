/*
 * Player-facing messages built on CoreMessage. One is a general info notice with a default image,
 * tooltip and headline. The other reports a change in Fate points and also carries a client script
 * call.
 */
using System;
using PrideRel.Core.Help;

namespace PrideRel.Core.Result
{
    [Serializable]
	public class InfoMessage : CoreMessage
    {
        /// <summary>
        /// The shorter constructors chain to the four-argument one, defaulting the image to
        /// "exclamation", the tooltip to "A thing has happened!" and the headline to the message
        /// itself.
        /// </summary>
        public InfoMessage(string message)
            : this(message, "exclamation", "A thing has happened!", message)
        {
        }

        public InfoMessage(string message, string image)
            : this(message, image, "A thing has happened!", message)
        {
        }


        public InfoMessage(string message, string image, string imageTooltip)
            : this(message, image, imageTooltip, message)
        {
        }

        public InfoMessage(string message, string image, string imageTooltip, string headline)
        {
            _message = message;
            Image = image;
            ImageTooltip = imageTooltip;
            Headline = headline;
        }
    }

    [Serializable]
    public class FatePointChangeMessage : CoreMessage
    {
        public FatePointChangeMessage(int change)
        {
            _message =
                "You have gained " + change +
                " Fate! " +
                new HelpTooltip(string.Format("Fate can be used to give you more Actions, Opportunities and other lovely things. Explore the Nex tab above."));
            Image = "box";
            // For a change of 5 the script is "displayFateChange(5)"; the message text also embeds
            // a HelpTooltip through string concatenation.
            Script = "displayFateChange(" + change + ")";
        }
    }
}
