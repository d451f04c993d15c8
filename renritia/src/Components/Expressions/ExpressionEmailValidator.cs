/*
 * Reports whether the text contains something shaped like an email address; the pattern ignores
 * case and has no anchors, so a match anywhere in the text is enough.
 */
using System.Text.RegularExpressions;

namespace renritia.Components.Expressions
{
    public class ExpressionEmailValidator : ExpressionValidator
    {
        public override bool IsValid(string inText)
        {
            string pattern = @"[.\-_a-z0-9]+@([-a-z0-9]+\.)+[a-z]{2,6}";

            Match match = Regex.Match(
                inText,
                pattern,
                RegexOptions.IgnoreCase );

            return match.Success;
        }
    }
}
