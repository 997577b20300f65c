/*
 * Exposes a COM-visible interface with a fixed GUID, so COM clients can call its single Show
 * method, which returns an int.
 */
using System;
using System.Windows.Forms;
using log4net;
using Microsoft.Win32;

using UFida.U8.PUB.DetectorTool.Properties;
using SelsaRo.U8.Framework.Login.UI;

namespace UFida.U8.PUB.DetectorTool
{
    [System.Runtime.InteropServices.ComVisible(true),
     System.Runtime.InteropServices.Guid("D7DB3714-D2C7-4415-A0A2-5AC1DCCDA36E")]
    public interface IMainForm
    {
        int Show();
    }
}
