/*
 * Four paging moves, declared in the order First, Pre, Next, Last.
 */
namespace VelleTix
{
    public enum EnumNavPage
    {
        First,
        Pre,
        Next,
        Last
    }
}
