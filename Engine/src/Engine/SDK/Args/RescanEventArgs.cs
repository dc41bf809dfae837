/*
 * Event data holding two page counts: pages scanned and pages required.
 */
using System;

namespace Engine.SDK.Args
{
public class RescanEventArgs : EventArgs
{
    public int PagesScanned { get; set; }
    public int PagesRequired { get; set; }
}
}
