/*
 * Static front for one shared FormThreadManager: threads are added to it or removed from it, the
 * form refreshes when visible, and it can be shown either as a list of registered threads or as a
 * modal dialog that terminates them.
 */
using System;
using System.Windows.Forms;

namespace ClassLibraryGenericDevice
{
    public sealed class ThreadManager
    {
	    /// <summary>
	    /// Private constructor, so only the static members are used.
	    /// </summary>
	    ThreadManager(){}

        /// <summary>
        /// Created once along with the class and reused by every call.
        /// </summary>
        static FormThreadManager frmManager = new FormThreadManager();
        public static int ThreadCount
        {
            get { return frmManager.ThreadCount; }
        }

        public static void AddThreadControl(ThreadRegisterControl ThreadRegisterCtrl)
        {
            frmManager.AddThreadControl(ThreadRegisterCtrl);
            if (frmManager.Visible) { frmManager.UpdateDisplay(); }
        }

        public static void RemoveThreadControl(Object ThreadCtrl)
        {
            frmManager.RemoveThreadControl(ThreadCtrl);
            if (frmManager.Visible) { frmManager.UpdateDisplay(); }
        }

        /// <summary>
        /// The form is hidden first in every case. With no threads it returns OK without showing
        /// anything; otherwise it shows the form modally in terminate mode, passes ParentCtrlFilter
        /// on, and returns the dialog result.
        /// </summary>
        public static DialogResult TerminateAllThreadControl(Object ParentCtrlFilter)
        {
            // Hide FormThreadManager Temporary
            if (frmManager.Visible) { frmManager.Hide(); }
            if (frmManager.ThreadCount == 0)
            {
                return DialogResult.OK;
            }
            else
            {
                frmManager.ParentCtrlFilter = ParentCtrlFilter;
                frmManager.OperOption = FormThreadManager.OpType.TerminateThread;
                return frmManager.ShowDialog();
            }
        }

        /// <summary>
        /// Brings an open form to the front; otherwise shows it non-modally, listing the registered
        /// threads.
        /// </summary>
        public static void ShowBackGroundThreadInfo()
        {
            // Show display
            if (frmManager.Visible)
            { frmManager.BringToFront(); }
            else
            { 
                frmManager.OperOption = FormThreadManager.OpType.ShowRegisteredThread;
                frmManager.Show(); 
            }
        }
    }
}
