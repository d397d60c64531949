/*
 * Holds the text for a help tooltip: a message, the inner text shown as the trigger, an optional
 * script and a CSS class, each kept in a backing field behind a plain property.
 * ChallengeHelpTooltip is a subclass that fixes the message to a hint about quality and chance of
 * success.
 */
namespace PrideRel.Core.Help {
    public class HelpTooltip
    {
        private string _message;
        private string _inner;
        private string _script;
        private string _cssClass;

        public HelpTooltip(string message) {
            Message = message;
            // With only a message, the inner text defaults to "[?]". Script and Css_class stay
            // null unless a later constructor or setter gives them.
            Inner = "[?]";
        }

        public HelpTooltip(string message, string inner)
        {
            Message = message;
            Inner = inner;
        }
        
        public HelpTooltip(string message, string inner, string script)
        {
            Message = message;
            Inner = inner;
            Script = script;
        }

        #region properties
        public string Script {
            get {
                return _script;
            }
            set {
                _script = value;
            }
        }

        public string Inner {
            get {
                return _inner;
            }
            set {
                _inner = value;
            }
        }

        public string Message {
            get {
                return _message;
            }
            set {
                _message = value;
            }
        }

        public string Css_class {
            get {
                return _cssClass;
            }
            set {
                _cssClass = value;
            }
        }

        #endregion

        /// <summary>
        /// Renders only the message, on a new line and in parentheses, and leaves out Inner, Script
        /// and Css_class; for example, a message of "Hi" gives "\n(Hi)".
        /// </summary>
        public override string ToString() {
            return "\n(" + Message + ")";
        }
    }

    public class ChallengeHelpTooltip : HelpTooltip {
        /// <summary>
        /// Uses the one-argument base constructor, so Inner is "[?]".
        /// </summary>
        public ChallengeHelpTooltip() : 
            base("The higher the Quality, the higher the chance of success."){}
    }
}
