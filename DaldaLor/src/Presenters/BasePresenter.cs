/*
 * Base for presenters: one static NLog logger shared by every subclass, plus a protected field for
 * the current panel.
 */
using NLog;
using System.Windows.Forms;

namespace DaldaLor.Presenters
{
    public class BasePresenter
    {
        protected static Logger Logger = NLog.LogManager.GetCurrentClassLogger();
        protected UserControl CurrentPanel;

        public BasePresenter()
        {

        }
    }
}
