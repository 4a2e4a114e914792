/*
 * Declares two COM-hidden integer enumerations: PARNAME, with NOTHING as 0 and TAG as 1, and
 * TREND_PARNAME, whose only member is AD.
 */
using SELBERO.BaseUI;
using DTMCommon;
using Microsoft.Win32;
using SELBERO.BaseUI.Container;
using System.Runtime.InteropServices;

namespace CYLEVIO
{
    [ComVisible(false)]
    public enum PARNAME : int
    {
        NOTHING,
        TAG
    }
    #region TREND PAR_NAME
    [ComVisible(false)]
    public enum TREND_PARNAME : int
    {
        AD
    }
    #endregion
}
