/*
 * Four styles, implicitly numbered 0 for Waiting through 3 for Error.
 */
namespace VelleTix
{
    public enum WFStyle
    {
        Waiting,
        Info,
        Warning,
        Error
    }
}
