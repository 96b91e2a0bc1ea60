/*
 * Interface with the same signatures as Win32NativeApi's calls for DLL search directories, module
 * loading and freeing, export lookup, and CfgMgr32 device-ID listing; the CM_ functions return an
 * int compared against CR_SUCCESS.
 */
using System;
using System.Runtime.InteropServices;

namespace CommonUtils.Win32Api
{
    public interface IWin32ApiWrapper
    {
        bool SetDefaultDllDirectories(uint directoryFlags);
        bool SetDllDirectory(string lpPathName);

        IntPtr LoadLibrary(string moduleFilename);
        bool FreeLibrary(IntPtr hModule);

        IntPtr GetProcAddress(IntPtr hModule, string procName);

        int CM_Get_Device_ID_List_Size(ref int pulLen, string pszFilter, uint ulFlags);

        int CM_Get_Device_ID_List(string pszFilter, [In, Out] char[] buffer, int bufferLen, uint ulFlags);

    }
}
