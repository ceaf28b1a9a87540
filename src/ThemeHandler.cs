/*
 * Delegate type for callbacks that receive a DevExpress UserLookAndFeel theme.
 */
namespace VelleTix
{
    public delegate void ThemeHandler(DevExpress.LookAndFeel.UserLookAndFeel theme);
}
