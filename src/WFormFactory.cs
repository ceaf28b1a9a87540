/*
 * Picks the form type for each overlay style and wraps the DevExpress splash screen manager, so
 * callers can reach its thread manager and the form it shows. The constructors chain down to the
 * base one. Where they are not given, they fill in CenterOnParent as the start position, an empty
 * location and a zero pending time. The constructors that take a parent add a Disposed handler
 * that closes the wait form when the parent goes away.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;

namespace VelleTix
{
    public static class WFormFactory
    {
        /// <summary>
        /// Error maps to ErrorForm, and Info and Warning share MessageForm. Any other value,
        /// Waiting included, falls back to WaitingForm.
        /// </summary>
        public static Type CreateWForm(WFStyle style)
        {
            switch (style)
            {
                case WFStyle.Error:
                    return typeof(ErrorForm);
                case WFStyle.Info:
                    return typeof(MessageForm);
                case WFStyle.Warning:
                    return typeof(MessageForm);
                default:
                    return typeof(WaitingForm);
            }
        }
    }

    public class TBSplashScreenManager : SplashScreenManager
    {
        public TBSplashScreenManager()
            : this(null, null, true, true)
        {

        }

        public TBSplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
            : this(splashFormType, new SplashFormProperties(parentForm, useFadeIn, useFadeOut))
        {
            // Only this overload checks for a null parent, and the parameterless constructor
            // passes null, so it hooks nothing. The close call sits in an empty catch, so a
            // failure while the parent is being disposed does not escape.
            if (parentForm != null)
            parentForm.Disposed += (param0, param1) =>
            {
                try
                {
                    this.CloseWaitForm();
                }
                catch
                {

                }

            };

        }

        /// <summary>
        /// This overload chains to the Form overload, which already hooks the same form's Disposed
        /// event, so CloseWaitForm runs twice on disposal and the exceptions of both calls are
        /// swallowed. FindForm must return a form here, or the subscription below throws.
        /// </summary>
        public TBSplashScreenManager(UserControl parentControl, Type splashFormType, bool useFadeIn, bool useFadeOut, ParentType type)
            : this(parentControl.FindForm(), splashFormType, useFadeIn, useFadeOut)
        {

            parentControl.FindForm().Disposed += (param0, param1) =>
            {
                try
                {
                    this.CloseWaitForm();
                }
                catch
                {

                }

            };
        }

        public TBSplashScreenManager(UserControl parentControl, Type splashFormType, bool useFadeIn, bool useFadeOut,
            SplashFormStartPosition startPos, Point loc,
            ParentType type)
            : this(parentControl.FindForm(), splashFormType, useFadeIn, useFadeOut, startPos, loc, 0)
        {
            parentControl.FindForm().Disposed += (param0, param1) =>
            {
                try
                {
                    this.CloseWaitForm();
                }
                catch
                {

                }

            };
        }

        /// <summary>
        /// parentForm must not be null here. This overload and the one it chains to each hook
        /// Disposed, so the close runs twice.
        /// </summary>
        public TBSplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut,
            SplashFormStartPosition startPos, Point loc)
            : this(parentForm, splashFormType, useFadeIn, useFadeOut, startPos, loc, 0)
        {
            parentForm.Disposed += (param0, param1) =>
            {
                try
                {
                    this.CloseWaitForm();
                }
                catch
                {

                }

            };
        }

        public TBSplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut,
            SplashFormStartPosition startPos, Point loc, int pendingTime)
            : this(splashFormType, startPos, loc, new SplashFormProperties(parentForm, useFadeIn, useFadeOut, pendingTime))
        {
            parentForm.Disposed += (param0, param1) =>
            {
                try
                {
                    this.CloseWaitForm();
                }
                catch
                {

                }

            };
        }

        public TBSplashScreenManager(Type splashFormType, SplashFormProperties info)
            : this(splashFormType, SplashFormStartPosition.CenterOnParent, Point.Empty, info)
        {

        }
        ThreadManagerBase tmb = null;
        public TBSplashScreenManager(Type splashFormType, SplashFormStartPosition startPos, Point loc, SplashFormProperties info)
            : base(splashFormType, startPos, loc, info)
        {



        }

        /// <summary>
        /// Keeps the thread manager the base class creates, because CurrentForm and IsFormCreated
        /// read the shown form through it. Both give null and false until the base has called this.
        /// </summary>
        protected override ThreadManagerBase CreateThreadManager()
        {
            tmb = base.CreateThreadManager();
            return tmb;
        }

        public ThreadManagerBase ThreadManager
        {
            get { return tmb; }
        }

        public Form CurrentForm
        {
            get
            {
                if (tmb == null)
                    return null;
                else
                    return tmb.Form;
            }
        }

        public bool IsFormCreated
        {
            get
            {
                return CurrentForm != null;
            }
        }
    }
}
