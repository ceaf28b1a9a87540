/*
 * Two command kinds, Style and ResKeys, numbered implicitly from zero.
 */
namespace VelleTix
{
    public enum WFCommand
    {
        Style,
        ResKeys
    }
}
