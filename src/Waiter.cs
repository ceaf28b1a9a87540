/*
 * Shows one application-wide overlay form at a time over a chosen parent and can close it after a
 * timeout. Show first closes any earlier overlay and then picks the parent. It builds a
 * TBSplashScreenManager for the form type of the style and passes it the message, the style and
 * the resource keys. The shared WinForms timer then calls Close on its tick. All state is static,
 * so each call replaces the overlay left by the last one.
 */
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using BLCommon;
using DevExpress.XtraSplashScreen;

namespace VelleTix
{
    /// <summary>
    /// 等待
    /// </summary>
    public class Waiter
    {
        #region  DTWaitForm

        /// <summary>
        /// <see cref="SplashScreenManager"/> 对象，用于显示等待窗体
        /// </summary>
        static TBSplashScreenManager ssManager;
        static WFStyle currentWFStyle = WFStyle.Waiting;
        static System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// 显示等待信息
        /// </summary>
        /// <param name="control">父窗体</param>
        /// <param name="message">文本</param>
        /// <param name="style">等待样式</param>
        /// <param name="timeOut">倒计时函数（单位：毫秒）关闭窗体</param>
        public static void Show(Control control, string message, WFStyle style, int timeOut)
        {
            Show(control, message, style, timeOut, null);
        }

        /// <summary>
        /// 显示等待信息
        /// </summary>
        /// <param name="control">父窗体</param>
        /// <param name="message">文本</param>
        /// <param name="style">等待样式</param>
        /// <param name="timeOut">倒计时函数（单位：毫秒）关闭窗体</param>
        /// <param name="resKeys">资源（动态绑定语言）</param>
        public static void Show(Control control, string message, WFStyle style, int timeOut, List<string> resKeys)
        {
            Close();

            // While any forms are open, the control argument is ignored: the first open form that
            // is not TopMost wins, or else the first open form. Only with no open forms does it
            // use the control's form or the active form, and if none is found nothing is shown.
            Form topForm = null;
            if (Application.OpenForms != null && Application.OpenForms.Count > 0)
            {
                topForm = null;
                foreach (System.Windows.Forms.Form item in System.Windows.Forms.Application.OpenForms)
                {
                    if (item.TopMost)
                        continue;

                    topForm = item;
                    break;
                }
                if (topForm == null)
                    topForm = System.Windows.Forms.Application.OpenForms[0];
            }
            else
            {
                if (control != null)
                    topForm = control.FindForm();
                else
                {
                    topForm = System.Windows.Forms.Form.ActiveForm;
                }
            }

            if (topForm == null)
            {
                return;
            }

            Type T = WFormFactory.CreateWForm(style);

            currentWFStyle = style;
            // A timeOut of zero or less keeps the previous interval and does not start the timer,
            // so the overlay stays until Close is called.
            if (timeOut > 0)
                timer.Interval = timeOut;
            // Removing the handler before adding it keeps exactly one Tick handler, however many
            // times Show runs.
            timer.Tick -= new EventHandler(timer_Tick);
            timer.Tick += new EventHandler(timer_Tick);

            ssManager = new TBSplashScreenManager(topForm, T, true, true);
            ssManager.ShowWaitForm();
            ssManager.SetWaitFormDescription(message);
            ssManager.SendCommand(WFCommand.Style, style);
            ssManager.SendCommand(WFCommand.ResKeys, resKeys);
            if (timeOut > 0)
            {
                // The timer is started through Invoke, so it starts on the parent form's thread.
                // For example, a timeOut of 3000 closes the overlay about three seconds later.
                System.Action action = delegate
                {
                    timer.Start();
                };
                topForm.Invoke(action);
            }
        }

        private static void timer_Tick(object sender, EventArgs e)
        {
            // IsMouseEnterForm returns false, so this condition is true for every style and each
            // tick closes the overlay.
            if (currentWFStyle == WFStyle.Waiting || !IsMouseEnterForm(ssManager.CurrentForm))
            {
                Close();
            }
        }

        private static bool IsMouseEnterForm(System.Windows.Forms.Form f)
        {
            return false;
        }

        public static void Close()
        {
            try
            {
                if (ssManager != null && ssManager.IsSplashFormVisible && ssManager.IsFormCreated)
                {
                    try
                    {
                        ssManager.CloseWaitForm();
                    }
                    catch
                    {

                    }
                }
                // The timer stops even when the overlay was already closed some other way, so it
                // cannot close the next one.
                timer.Stop();
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
