using System.Text.RegularExpressions;

namespace renritia.Components.Expressions
{
    public class ExpressionUsernumberValidator : ExpressionValidator
    {
        public override bool IsValid(string inText)
        {
            // Anchored: the whole text, spaces around it aside, must be between 6 and 32 digits;
            // the callers trim the text before they parse it.
            const string kPattern = @"^\s*[0-9]{6,32}\s*\z";

            var match = Regex.Match(
                inText,
                kPattern,
                RegexOptions.IgnoreCase);

            return match.Success;
        }
    }
}
