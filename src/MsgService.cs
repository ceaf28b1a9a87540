/*
 * Shows user feedback through a shared Waiter popup: a waiting indicator, timed info and warning
 * tips, and modal error dialogs. Tips get their text from BLCommon.ResManager by resource key. The
 * error dialogs close any open Waiter before they appear. InvokeWithWaiting wraps a delegate
 * between ShowWaitingForm and CloseWaitingForm.
 */
using Microsoft.Practices.CompositeUI.WinForms;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;

namespace VelleTix
{
    public static class MsgService
    {

        /// <summary>
        /// This is read once, when the class is first used. If the MessageTipTimeOut setting is
        /// missing or not numeric, int.Parse throws, the type initializer fails and no member of
        /// this class can be used.
        /// </summary>
        private static int _MessageTipTimeOut = int.Parse(ConfigurationManager.AppSettings["MessageTipTimeOut"]);

        private static int _WaiterDefaultTimeOut = 60000;//60秒

        public static void ShowWaitingForm()
        {
            Waiter.Show(null, BLCommon.ResManager.GetRes("Waiting"), WFStyle.Waiting, _WaiterDefaultTimeOut);
        }
		
        public static void CloseWaitingForm()
        {
            Waiter.Close();
        }

        public static void ShowError(string message, Exception ex)
        {
            ErrorForm ef = new ErrorForm();
            // The exception's details are shown under the given message.
            ef.SetException(ex);
            ef.SetDescription(message);
            // Any Waiter popup is closed before the modal dialog blocks this thread.
            Waiter.Close();
            ef.ShowDialog();
            ef.Dispose();
        }

        public static void ShowWarning(string message)
        {
            ShowMessage(WFStyle.Warning, message);
        }

        public static void ShowInfo(string message)
        {
            ShowMessage(WFStyle.Info, message);
        }

        public static void ShowError(Exception ex)
        {
            ErrorForm ef = new ErrorForm();
            ef.SetException(ex);
            Waiter.Close();
            ef.ShowDialog();
            ef.Dispose();
        }

        public static void ShowTip(string Key)
        {
            // The key is passed on as well as its resolved text, in a one-element list.
            ShowMessage(WFStyle.Info, BLCommon.ResManager.GetRes(Key), new List<string>() { Key });
        }

        public static void InvokeWithWaiting(Action d)
        {
            ShowWaitingForm();
            try
            {
                // A null delegate still shows and then closes the waiting form.
                if (d!=null)
                {
                    d();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // The finally block closes the waiting form whether d returns or throws; the catch
                // rethrows the exception unchanged.
                CloseWaitingForm();
            }
        }

        #region 显示提示信息

        private static void ShowMessage(WFStyle style, string message, Control parent = null)
        {
            Waiter.Show(parent, message, style, _MessageTipTimeOut);
        }
        private static void ShowMessage(WFStyle style, string message, List<string> resKeys, Control parent = null)
        {
            Waiter.Show(parent, message, style, _MessageTipTimeOut, resKeys);
        }

        public static void ShowSaveSuccess()
        {
            // These strings are resource keys, not the shown text; ShowTip looks them up.
            ShowTip("Save Successfully");
        }
      
        public static void ShowDelSuccess()
        {
            ShowTip("Delete Successfully");
        }

        public static void ShowDataNoFound()
        {
            ShowTip("Data Not Find.");
        }

        public static void ShowAddSuccess()
        {
            ShowTip("Add Successfully");
        }

        #endregion
    }
}
