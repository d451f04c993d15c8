using System.Text.RegularExpressions;

namespace renritia.Components.Expressions
{
    public class ExpressionRecoveryCodeValidator : ExpressionValidator
    {
        public override bool IsValid(string inText)
        {
            // Unanchored: any single letter or digit anywhere is enough to pass.
            string pattern = @"[a-z0-9]{1,20}";

            Match match = Regex.Match(
                inText,
                pattern,
                RegexOptions.IgnoreCase);

            return match.Success;
        }
    }
}
