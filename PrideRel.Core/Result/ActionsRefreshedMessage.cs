/*
 * Reports refreshed actions with a client script that calls setActionsLevel with both levels; for
 * example, arguments 3 and 10 give "setActionsLevel(3,10)".
 */
using System;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class ActionsRefreshedMessage : CoreMessage
    {
        public ActionsRefreshedMessage(int newCurrentLevel, int newDailyLevel)
        {
            _message = "Your actions have been refreshed!";
            Image = "running";
            Script = "setActionsLevel(" + newCurrentLevel + "," + newDailyLevel + ")";
        }
    }
}
