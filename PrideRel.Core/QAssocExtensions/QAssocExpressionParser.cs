namespace PrideRel.Core.QAssocExtensions {
    using System.Data;
    using System;
    using PrideRel.Core.Interfaces;
    using PrideRel.Core.QAssoc.Interfaces;
    using System.Text.RegularExpressions;
    using PrideRel.Core.DataInterfaces;
    using PrideRel.Core.Arbiters;

    public static class QAssocExpressionParser {

        private const string INFINITY_RESULT = "Infinity";

        /// <summary>
        /// Uses the expression engine of a DataTable computed column to do the arithmetic. The
        /// result is read as a string, so division by zero comes back as the text "Infinity" and is
        /// turned into an exception here. Rounding is to the nearest even integer, so 2.5 becomes
        /// 2.
        /// </summary>
        public static int Evaluate(string expression) {
            DataTable table = new DataTable();
            // The computed column is evaluated when the row is added, and a syntax error throws at
            // this point.
            table.Columns.Add("myExpression", string.Empty.GetType(), expression);
            DataRow row = table.NewRow();
            table.Rows.Add(row);
            string evaluatedExpression = (string)row["myExpression"];
            if (evaluatedExpression == INFINITY_RESULT) {
                throw new DivideByZeroException();
            }
            // decimal.Parse follows the current culture, so the computed text must use that
            // culture's number format.
            decimal value               = decimal.Parse(evaluatedExpression);
            return (int)Math.Round(value);
        }

        /// <summary>
        /// Calculates the value of the advanced integer expression provided.
        /// </summary>
        /// <param name="qEffect">The object this expression is attached to.</param>
        /// <param name="possessesQualities">The object this expression is describing.</param>
        /// <returns>A nullable integer. Will be null if ChangeByAdvanced does not exist or cannot be evaluated.</returns>
        public static int? GetAdvancedChangedBy(this IQEffect qEffect, IPossessesQualities possessesQualities) {
            return TryGetExpressionResultForQualityPossessor(possessesQualities, qEffect.ChangeByAdvanced);
        }


		/// <summary>
        /// Calculates the value of the advanced integer expression provided.
        /// </summary>
        /// <param name="qEffect">The object this expression is attached to.</param>
	/// <param name="possessesQualities">The object this expression is describing.</param>
        /// <returns>A nullable integer. Will be null if SetToExactlyAdvanced does not exist or cannot be evaluated.</returns>
        public static int? GetAdvancedSetToExactly(this IQEffect qEffect, IPossessesQualities possessesQualities) {
            return TryGetExpressionResultForQualityPossessor(possessesQualities, qEffect.SetToExactlyAdvanced);
        }

        /// <summary>
        /// Provided an integer expression including quality names or ids, substitues the quality values for the provided
        /// IPossessesQualities and returns the result. If there is trouble parsing the expression or it does not evaluate to an integer,
        /// this method will return null.
        /// </summary>
        /// <param name="possessesQualities">IPossessesQualities to evaluate expression against.</param>
        /// <param name="expression">Integer Expression to parse</param>
        /// <returns>Nullable integer. Null if error evaluating expression.</returns>
        public static int? TryGetExpressionResultForQualityPossessor(this IPossessesQualities possessesQualities, string expression) {
            // An empty or null expression means no value is given, not zero.
            if (string.IsNullOrEmpty(expression))
                return null;
            try {
                // The order is effective [q:], then base [qb:], then dice [d:]; because the
                // patterns differ by prefix, each substitution leaves the other tokens untouched.
                expression = expression.ReplaceQAssocExpressionIdsForEffectiveLevels(possessesQualities);
                expression = expression.ReplaceQAssocExpressionIdsForUnmodifiedLevels(possessesQualities);
                expression = expression.ReplaceQAssocExpressionRandomNumbers();
                return Evaluate(expression);
            } catch (Exception) {
                return null;
            }
        }

        /// <summary>
        /// Replaces each [d:N] with a roll of an N-sided die; a value that is not a number becomes
        /// 0, so [d:x] turns into "0".
        /// </summary>
        public static string ReplaceQAssocExpressionRandomNumbers(this string textToReplaceTokensIn) {
            Regex rgx = new Regex(@"\[d:([^\]]+)\]");
            try {
                return rgx.Replace(textToReplaceTokensIn, match => {
                    if (match.Groups.Count < 2)
                        return "0";
                    string sidesStr = match.Groups[1].Value.Trim();
                    int sides;
                    if (!int.TryParse(sidesStr, out sides)) {
                        // cheat and return 0
                        return "0";
                    }
                    return Dice.Instance.RollDice(sides).ToString();
                });
            } catch (Exception) {
                // On an exception this returns null, and the later Evaluate then fails and gives
                // null as well.
                return null;
            }
        }

        /// <summary>
        /// Replaces each [qb:id] with the unmodified level; a non-numeric id becomes 0 instead of
        /// failing.
        /// </summary>
        public static string ReplaceQAssocExpressionIdsForUnmodifiedLevels(this string textToReplaceTokensIn, IPossessesQualities possessesQualities) {
            Regex rgx = new Regex(@"\[qb:([^\]]+)\]");
            return rgx.Replace(textToReplaceTokensIn, match => {
                if (match.Groups.Count < 2)
                    return "0";
                string qualityIdStr = match.Groups[1].Value.Trim();
                int id;
                if (!int.TryParse(qualityIdStr, out id)) {
                    // cheat and return 0
                    return "0";
                }
                return possessesQualities.GetUnmodifiedQualityLevel(id).ToString();
            });
        }

        /// <summary>
        /// Replaces each [q:id] with the effective level; a non-numeric id becomes 0.
        /// </summary>
        public static string ReplaceQAssocExpressionIdsForEffectiveLevels(this string textToReplaceTokensIn, IPossessesQualities possessesQualities) {
            Regex rgx = new Regex(@"\[q:([^\]]+)\]");
            return rgx.Replace(textToReplaceTokensIn, match => {
                if (match.Groups.Count < 2)
                    return "0";
                string qualityIdStr = match.Groups[1].Value.Trim();
                int id;
                if (!int.TryParse(qualityIdStr, out id)) {
                    // cheat and return 0
                    return "0";
                }
                return possessesQualities.GetEffectiveQualityLevel(id).ToString();
            });
        }

        /// <summary>
        /// Provided an expression textString, translates quality names into their qualityIds. Useful for preparing
        /// quality expressions to be input by users and stored in the CMS. In practice this means making quality
        /// names case-insensitive. 
        /// </summary>
        /// <param name="textToReplaceTokensIn"></param>
        /// <param name="qualityRepository"></param>
        /// <returns>A properly formatted quality expression acceptable for use in database and expression evaluation</returns>
        public static string ReplaceQAssocExpressionNamesForIds(this string textToReplaceTokensIn, IQualityRepository qualityRepository, World world) {
            // Turns names into ids for storage. Unlike evaluation, an unknown name throws here
            // instead of giving 0, and the prefix q or qb is kept as it was.
            if (string.IsNullOrEmpty(textToReplaceTokensIn)) return null;
            var rgx = new Regex(@"\[(qb?):([^\]]+)\]");
            return rgx.Replace(textToReplaceTokensIn, match => {
                    if (match.Groups.Count < 3) throw new Exception("malformed quality token in expression");
                    string qualityNameStr = match.Groups[2].Value.Trim();
                    string qOrQb = match.Groups[1].Value.Trim();
                    Quality q = qualityRepository.GetByName(qualityNameStr);
                    if (q == null) throw new Exception("unhandled quality name in expression");
                    return "[" + qOrQb + ":" + q.Id + "]";
                });
        }

        /// <summary>
        /// Provided a text expressionString, translates qualityIds into quality names. Useful for 
        /// dsiplaying a human-understandable string to editorial in the CMS. In practice this means making quality
        /// names easier to understand. 
        /// </summary>
        /// <param name="textToReplaceTokensIn">A correctly-formatted Quality Expression string. Strings with incorrect expressions will be mangled to the extent they resemble expressions.</param>
        /// <param name="qualityRepository"></param>
        /// <returns>A properly formatted quality expression in with ids replaced with title-cased names</returns>
        public static string ReplaceQAssocExpressionIdsForNames(this string textToReplaceTokensIn, IQualityRepository qualityRepository) {
            // The reverse of the name-to-id step; an id that is not a number, or one with no
            // quality behind it, throws.
            if (string.IsNullOrEmpty(textToReplaceTokensIn)) return null;
            Regex rgx = new Regex(@"\[(qb?):([^\]]+)\]");
            return rgx.Replace(textToReplaceTokensIn, match => {
                    if (match.Groups.Count < 3) throw new Exception("malformed quality token in expression");
                    string qualityIdStr = match.Groups[2].Value.Trim();
                    string qOrQb = match.Groups[1].Value.Trim();
                    int id;
                    if (!int.TryParse(qualityIdStr, out id)) {
                        throw new Exception("invalid id string in expression");
                    }
                    Quality q = qualityRepository.Get(id);
                    if (q == null) throw new Exception("unhandled quality id in expression");
                    return "[" + qOrQb + ":" + q.Name + "]";
                });
        }

        /// <summary>
        /// Fails if the expression does not evaluate successfully with respect to the provided qualityPossessorest.
        /// 
        /// Using this to help prevent bugs in editorial
        /// </summary>
        public static string TestExpression(this string expression, IPossessesQualities qualityPossessor) {
            // Returns the expression itself when it evaluates against this possessor and null
            // otherwise. Dice are rolled during the test, so the check runs against one random
            // outcome.
            if (string.IsNullOrEmpty(expression)) return null;
            if (qualityPossessor.TryGetExpressionResultForQualityPossessor(expression).HasValue) {
                return expression;
            }
            return null;
        }

    }
}
