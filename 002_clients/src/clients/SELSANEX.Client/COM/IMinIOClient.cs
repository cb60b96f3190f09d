using SELSANEX.Services.Service;
using System;
using System.Runtime.InteropServices;

namespace SELSANEX.Client.COM
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("6BAA598E-E411-4DD7-B396-8F44EE3FB2F6")]
    public interface IMinIOClient
    {

        [DispId(0)]
        ComResult PutFile(string localFile, string objectId);

        [DispId(1)]
        ComResult GetFile(string objectId, string localFile);

        [DispId(2)]
        ComResult DeleteObject(string objectId);

        [DispId(3)]
        ComResult ObjectExists(string objectID);

        [DispId(4)]
        void Init(string endpoint, bool useTLS, string apikey, string apisecret, string bucket);

    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("1CDDA5F8-BB16-4AC4-8767-484BBC502173")]
    public interface IComReportProgress
    {
        void OnReportProgress(double progressPercent);
    }
}
