/*
 * Event sink interface through which COM clients receive transfer progress as a percentage.
 */
using SELSANEX.Services.Service;
using System;
using System.Runtime.InteropServices;

namespace SELSANEX.Client.COM
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("1CDDA5F8-BB16-4AC4-8767-484BBC502173")]
    public interface IComReportProgress
    {
        void OnReportProgress(double progressPercent);
    }
}
