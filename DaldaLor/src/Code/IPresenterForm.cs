/*
 * Contract for a form whose menu and content panels are replaced by passing it new user controls.
 */
using System.Windows.Forms;

namespace DaldaLor.Code
{
    public interface IPresenterForm
    {
        void SetMenuPanel(UserControl newMenu);
        void SetContentPanel(UserControl newPanel);
    }
}
