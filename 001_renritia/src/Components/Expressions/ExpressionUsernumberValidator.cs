using System.Text.RegularExpressions;

namespace renritia.Components.Expressions
{
    public class ExpressionUsernumberValidator : ExpressionValidator
    {
        public override bool IsValid(string inText)
        {
            // Unanchored: any run of 6 or more digits passes; longer runs still match their first
            // 32 digits.
            const string kPattern = @"[0-9]{6,32}";

            var match = Regex.Match(
                inText,
                kPattern,
                RegexOptions.IgnoreCase);

            return match.Success;
        }
    }
}
