/*
 * Windows Forms helper extensions. Suspender pauses a control's redrawing with the user32
 * WM_SETREDRAW message on construction, then resumes it and refreshes on Dispose, so Dispose must
 * run, for example through using, or the control stays frozen. The other members compute a
 * whole-year age, collect nested child controls of exact types, and restore a minimized form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DaldaLor.Code
{
    public static class SystemExtensions
    {
        private class Suspender : IDisposable
        {
            public Suspender(Control ctrl)
            {
                this.ctrl = ctrl;
                // Disable redrawing
                SendMessage(this.ctrl.Handle, WM_SETREDRAW, false, 0);
            }
            public void Dispose()
            {
                // Enable redrawing
                SendMessage(ctrl.Handle, WM_SETREDRAW, true, 0);
                // Repaints whatever changed while redrawing was off.
                ctrl.Refresh();
            }
            Control ctrl;
        }

        /// <summary>
        /// Apply this method with 'using' keyword to disable repaint of the control.
        /// </summary>
        /// <param name="ctrl">Control that needs to disable redrawing.</param>
        /// <returns>IDisposable needed to use this method with the 'using' keyword.</returns>
        public static IDisposable BeginSuspendlock(this Control ctrl)
        {
            return new Suspender(ctrl);
        }

        public static int Age(this DateTime birthdate)
        {
            DateTime now = DateTime.Now;
            int age = now.Year - birthdate.Year;
            // Subtracts one when this year's birthday is still ahead. Born in June of year Y: in
            // May of Y+30 this gives 30-1=29, and from the June day on it gives 30.
            if (now.Month < birthdate.Month || (now.Month == birthdate.Month && now.Day < birthdate.Day)) age--;

            // A future birth date would give a negative age, so the result is clamped to zero.
            return age >= 0 ? age : 0;
        }

        [DllImport("user32.dll")]
        private static extern Int32 SendMessage(IntPtr hWnd, Int32 wMsg, bool wParam, Int32 lParam);

        private const Int32 WM_SETREDRAW = 11;

        #region DllImports
        [DllImport("user32.dll")]
        private static extern int ShowWindow(IntPtr hWnd, uint msg);
        const UInt32 SW_RESTORE = 0x09;
        #endregion

        public static IEnumerable<Control> GetAllChildControls(this Control control, IEnumerable<Type> filteringTypes)
        {
            var directChilds = control.Controls.Cast<Control>();

            // The search recurses depth-first, so descendants of the direct children come before
            // the children themselves. Types must match exactly, so subclasses of a listed type
            // are left out.
            return directChilds.SelectMany(ctrl => ctrl.GetAllChildControls(filteringTypes))
                               .Concat(directChilds)
                               .Where(ctl => filteringTypes.Any(t => ctl.GetType() == t));
        }

        public static void Restore(this Form form)
        {
            // Mono has no user32 ShowWindow (EntryPointNotFoundException): there the form is
            // restored through its WindowState.
            if (form.WindowState == FormWindowState.Minimized && Type.GetType("Mono.Runtime") != null)
                form.WindowState = FormWindowState.Normal;
            if (form.WindowState == FormWindowState.Minimized)
                ShowWindow(form.Handle, SW_RESTORE);
        }
    }
}
