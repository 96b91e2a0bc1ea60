/*
 * Raw kernel32 and CfgMgr32 P/Invoke declarations, with the constants their callers pass or
 * compare: DLL search-path control, loading and freeing modules, resolving exported functions, and
 * listing device instance IDs.
 */
using System;
using System.Runtime.InteropServices;

namespace CommonUtils.Win32Api
{
    public static class Win32NativeApi
    {
        /// <summary>
        /// Also sizes the fixed szPath buffer in SHSTOCKICONINFO.
        /// </summary>
        public const int MAX_PATH = 260;

        public const int PROCESSOR_ARCHITECTURE_INTEL = 0;
        public const int PROCESSOR_ARCHITECTURE_AMD64 = 9;

        /**
         * The function completed successfully.
         */
        public const int CR_SUCCESS = 0x00000000;

        /// <summary>
        /// When passed to SetDefaultDllDirectories, later DLL loads search only the System32
        /// directory.
        /// </summary>
        public const uint LOAD_LIBRARY_SEARCH_SYSTEM32 = 0x00000800;

        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern bool SetDefaultDllDirectories(uint directoryFlags);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern bool SetDllDirectory(string lpPathName);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern IntPtr LoadLibrary(string moduleFilename);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// Export names are ANSI strings, so procName is marshalled as LPStr even though CharSet is
        /// Auto.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern IntPtr GetProcAddress(IntPtr hModule, [MarshalAs(UnmanagedType.LPStr)] string procName);

        /// <summary>
        /// Call this first to get the buffer length, in characters, needed by
        /// CM_Get_Device_ID_List; both calls return CR_SUCCESS when they succeed.
        /// </summary>
        [DllImport("CfgMgr32.dll", SetLastError = true)]
        public static extern int CM_Get_Device_ID_List_Size(ref int pulLen, [MarshalAs(UnmanagedType.LPStr)] string pszFilter, uint ulFlags);

        /// <summary>
        /// [In, Out] copies the filled buffer back into the managed array, which then holds
        /// null-terminated IDs one after another, ending with an extra null.
        /// </summary>
        [DllImport("CfgMgr32.dll", SetLastError = true)]
        public static extern int CM_Get_Device_ID_List([MarshalAs(UnmanagedType.LPStr)] string pszFilter, [In, Out] char[] buffer, int bufferLen, uint ulFlags);

    }
}
