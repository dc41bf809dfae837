/*
 * Holds one process-wide flag, DocumentCancelledFlip, as a static property; instances carry no
 * state of their own.
 */
using Microsoft.Win32.TaskScheduler;
using System.Management;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using DaldaLor.Code;
using Vintasoft.Imaging;
using Win32 = Microsoft.Win32;

namespace DaldaLor.Utils
{
    class EngineSettingsManager
    {
        public static bool DocumentCancelledFlip { get; set; }
        public EngineSettingsManager() { }
    }
}
