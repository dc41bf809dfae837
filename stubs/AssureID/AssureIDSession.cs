// Stands in for the AssureID SDK session (AssureTec.AssureID.SDK): the link to the reader's platform service. There is no service here: the session is operational while it is open (its reader is in Scanning.cs), and it grants no licence: no key, and a maintenance expiry in the past.
using System;
using AssureTec.AssureID.SDK.Events;

namespace AssureTec.AssureID.SDK
{
    public partial class AssureIDSession : IDisposable
    {
        private PlatformState platformStatus = PlatformState.Unavailable;

        /// <summary>Connects to nothing: programs create sessions in field initialisers.</summary>
        public AssureIDSession()
        {
        }

        /// <summary>Version of the document library; 0.0 while no library is connected.</summary>
        public Version LibraryVersion { get; } = new Version(0, 0);

        /// <summary>No key and an expiry in the past: an expired licence.</summary>
        public LicenseInfo LicenseInfo { get; } = new LicenseInfo();

        /// <summary>Raised with the new state whenever the platform state changes.</summary>
        public event PlatformStatusEventHandler PlatformStatusChanged;

        /// <summary>Restarts the platform service: the state drops to Unavailable and is reported.</summary>
        public void RestartService()
        {
            SetPlatformStatus(PlatformState.Unavailable);
        }

        public void Close()
        {
            StopReader();
            SetPlatformStatus(PlatformState.Unavailable);
        }

        public void Dispose()
        {
            Close();
        }

        private void SetPlatformStatus(PlatformState state)
        {
            if (state == platformStatus)
                return;
            platformStatus = state;
            PlatformStatusChanged?.Invoke(new PlatformStatusEventArgs(state));
        }
    }

    public class LicenseInfo
    {
        public string LicenseKey { get; } = string.Empty;

        /// <summary>A fixed date in the past: the program reads the licence as expired.</summary>
        public DateTime MaintenanceExpirationDate { get; } = new DateTime(2020, 1, 1);
    }
}

namespace AssureTec.AssureID.SDK.Events
{
    public enum PlatformState
    {
        Unavailable,
        Operational
    }

    public class PlatformStatusEventArgs : EventArgs
    {
        public PlatformStatusEventArgs(PlatformState newPlatformStatus)
        {
            NewPlatformStatus = newPlatformStatus;
        }

        public PlatformState NewPlatformStatus { get; }
    }

    public delegate void PlatformStatusEventHandler(PlatformStatusEventArgs e);
}
