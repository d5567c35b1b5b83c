/*
 * Declares comparison operators and an And/Or combinator, each given an explicit integer value.
 */
namespace Valdafen.Utilities.Enums
{
    public enum FilterOperator
    {
        Equals=0,
        NotEquals=  1,
        GreaterThan= 2,
        LessThan= 3,
        Contains= 4
    }

    public enum LogicOperator
    {
        And =0,
        Or=  1
    }
}
