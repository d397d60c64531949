/*
 * Base for player-facing result messages. Subclasses fill the text, image, tooltip and script in
 * their constructors, and readers get them back through properties, a plain-text Headline, the
 * runtime type name and a rendered script tag. Quality-based messages call StoreQualityInfo to
 * copy a quality's id, name, image and combined description in one step.
 */
using System;
using PrideRel.Core.ResultModel;
using PrideRel.Core.Utility;

namespace PrideRel.Core.Result
{
    [Serializable]
    public abstract class CoreMessage : ICoreMessage
    {
        /// <summary>
        /// Protected so subclass constructors can assign the text directly; the Message setter
        /// writes the same field.
        /// </summary>
        protected string _message;
        protected string _combatMessage;
        string _relevantQualityName;
        protected string _imagetooltip;
        string _image;
        protected string _visualization;
        string _headline;
        string _script;
        int? _relevantQualityId;

        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }

        public string CombatMessage
        {
            get
            {
                return _combatMessage;
            }
            set
            {
                _combatMessage = value;
            }
        }

        /// <summary>
        /// Only subclasses can fill _visualization, and an unset value reads as an empty string
        /// rather than null.
        /// </summary>
        public string Visualization
        {
            get { return _visualization ?? ""; }
        }

        public string Script
        {
            get
            {
                return _script;
            }
            set
            {
                _script = value;
            }
        }


        /// <summary>
        /// Returns the runtime type's full name, such as
        /// "PrideRel.Core.Result.StoryletErrorMessage", so it names the subclass rather than
        /// CoreMessage.
        /// </summary>
        public string MessageType
        {
            get { return GetType().ToString(); }
        }

        public string ImageTooltip
        {
            get { return _imagetooltip; }
            set { _imagetooltip = value; }
        }


        public string Image
        {
            get
            {
                return _image;
            }
            set
            {
                _image = value;
            }
        }

        public int? RelevantQualityId { get => _relevantQualityId; set => _relevantQualityId = value; }

        public string RelevantQualityName
        {
            get
            {
                return _relevantQualityName;
            }
            set
            {
                _relevantQualityName = value;
            }
        }

        /// <summary>
        /// An explicit headline wins; otherwise the message is returned with its tags removed, and
        /// a null message gives an empty string through WithoutHtml.
        /// </summary>
        public string Headline
        {
            get
            {
                if (_headline != null) return _headline;
                return _message.WithoutHtml();
            }
            set
            {
                _headline = value;
            }
        }

        public override string ToString()
        {
            return _message;
        }

        /// <summary>
        /// Wraps the script in a jQuery document-ready handler inside a script tag; a null script
        /// leaves the handler body empty.
        /// </summary>
        public string RenderScript()
        {
            return "<script type=\"text/javascript\">$(document).ready(function() {" + _script + "})</script>";
        }

        /// <summary>
        /// Overwrites any earlier image and tooltip. The tooltip joins the name, description and
        /// enhancements text with newlines.
        /// </summary>
        protected void StoreQualityInfo(Quality q)
        {
            RelevantQualityId = q.Id;
            RelevantQualityName = q.Name;
            ImageTooltip = q.Name + "\n" + q.Description + "\n" + q.EnhancementsDescription;
            Image = q.Image;
        }


    }
}
