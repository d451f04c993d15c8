using System.Text.RegularExpressions;

namespace renritia.Components.Expressions
{
    public class ExpressionRecoveryCodeValidator : ExpressionValidator
    {
        public override bool IsValid(string inText)
        {
            // Anchored: the whole code must consist of letters or digits only.
            string pattern = @"^[a-z0-9]{1,20}\z";

            Match match = Regex.Match(
                inText,
                pattern,
                RegexOptions.IgnoreCase);

            return match.Success;
        }
    }
}
