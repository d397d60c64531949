/*
 * Adds share support and a progress-bar builder to CoreMessage for quality change messages.
 * Subclasses set _shareMessage and then call SetShareLink.
 */
using System;
using PrideRel.Core.ResultModel;
using PrideRel.Core.Utility;

namespace PrideRel.Core.Result.QualityChangeMessages
{
    [Serializable]
    public abstract class QualityChangeMessage : CoreMessage, IQualityChangeMessage
    {
        protected string _shareLink;
        protected string _shareMessage;


        /// <summary>
        /// Joining a one-element array gives back the base text unchanged.
        /// </summary>
        public override string ToString()
        {
            return string.Join(" ", new[] {base.ToString()});
        }

        

        /// <summary>
        /// Strips tags, then escapes backslashes and single quotes, so the text fits inside the
        /// single-quoted shareContent argument.
        /// </summary>
        public void SetShareLink(Quality q)
        {
            _shareLink = "<a href=\"javascript:void(0)\" onclick=\"shareContent('" +
                        _shareMessage.WithoutHtml().JsEscape() + "','QualityChange', '" + q.Id +
                        "')\">Echo this</a>";
        }

       /// <summary>
       /// Only numbers above 1 get "points"; 1, 0 and negative numbers get "point".
       /// </summary>
       protected string AppropriatelyPluralizedPoints(int number)
       {
       		if (number>1) return "points";
       		return "point";
      	}

        /// <summary>
        /// Widths are percentages of max, rounded to whole numbers. For example, xpBefore 1,
        /// xpCurrent 2 and max 4 start the bar at 25%, and its onload script animates it to 50%
        /// over 1000 ms. The doubled braces come out of string.Format as literal braces.
        /// </summary>
        protected string progressVisualisation(double xpBefore,double xpCurrent, double max, int currentLevel, int nextLevel) {
        	if (xpBefore>50) xpBefore=49;
        	double currentPercent=	Math.Round( (xpBefore  / max) * 100, 0);
        	double percentNow=	Math.Round( (xpCurrent  / max) * 100, 0);
        	string animateJS = string.Format("$(this).animate({{width: '{0}%'}},1000);", percentNow);
        	string template = "<div class=\"score\">{0}</div>\r\n"+
"<div class=\"quality_update_progress\">\r\n"+
"<span  class=\"quality_update_rank\">\r\n"+
"<img onload=\"{1}\" class=\"progressBarFill\" height=\"12\" width=\"{2}%\" style=\"float: left;\"  alt=\"Progress\" src=\"[barimg]\"/>\r\n"+
"</span>"+
"</div>"+
"<div class=\"score\">{3}</div>";
			return string.Format(template, currentLevel, animateJS, currentPercent, nextLevel);
        }

    }

    

}
