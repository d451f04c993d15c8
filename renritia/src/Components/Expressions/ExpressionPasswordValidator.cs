/*
 * Accepts the text if a run of 6 to 30 letters or digits appears anywhere in it; the pattern has
 * no anchors and ignores case.
 */
using System.Text.RegularExpressions;

namespace renritia.Components.Expressions
{
    public class ExpressionPasswordValidator : ExpressionValidator
    {
        public override bool IsValid(string inPassword)
        {            
            string pattern = @"[a-z0-9]{6,30}"; 

            Match match = Regex.Match(
                inPassword,
                pattern,
                RegexOptions.IgnoreCase );

            return match.Success;
        }
    }
}
