/*
 * Accepts text that ends in a run of at least 7 digits; only the end is anchored, so anything may
 * come before those digits.
 */
using System.Text.RegularExpressions;

namespace renritia.Components.Expressions
{
    public class ExpressionPhoneValidator : ExpressionValidator
    {
        public override bool IsValid(string inText)
        {
            string pattern = @"[0-9]{7,15}$";

            Match match = Regex.Match(
                inText,
                pattern,
                RegexOptions.IgnoreCase);

            return match.Success;
        }
    }
}
