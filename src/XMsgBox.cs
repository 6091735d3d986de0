/*
 * Wraps XtraMessageBox in three dialogs with fixed captions: an error that appends the exception's
 * message, a warning, and a yes/no question whose default button the caller picks through
 * QuesFocus.
 */
using System;
using System.Windows.Forms;
using XtraMessageBox = DevExpress.XtraEditors.XtraMessageBox;

namespace XtraRPT
{
    /// <summary>
    /// The button that a question focuses first.
    /// </summary>
    public enum QuesFocus
    {
        Yes,
        No
    }

    public static class XMsgBox
    {
        public static void Error(string pText, Exception ex)
        {
            // The error box has no owner even while a form is open; ex must not be null.
            XtraMessageBox.Show(null, pText + Environment.NewLine + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1);
        }

        public static void Warn(string pText, Form parentControl = null)
        {
            XtraMessageBox.Show(parentControl, pText, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// True when the answer is Yes.
        /// </summary>
        public static bool Ques(string pText, QuesFocus pFocus, Form parentControl = null)
        {
            // QuesFocus.Yes makes Yes the default button and QuesFocus.No makes No the default;
            // any answer but Yes gives false.
            return XtraMessageBox.Show(parentControl, pText, "Xác nhận", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                pFocus == QuesFocus.Yes ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }
    }
}
