/*
 * Takes no arguments: its text and the bloodstain image are fixed.
 */
using System;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class StoryletErrorMessage : CoreMessage
    {
        public StoryletErrorMessage()
        {
            _message = "Something went wrong!..but everything's good. Click 'Done' to continue.";
            Image = "bloodstain";
        }
    }
}
