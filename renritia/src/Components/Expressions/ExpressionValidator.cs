/*
 * Common base; each validator here implements IsValid with its own regular expression.
 */
namespace renritia.Components.Expressions
{
    public abstract class ExpressionValidator
    {
        public abstract bool IsValid(string inText);
    }
}
