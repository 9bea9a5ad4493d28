// The program's own helpers that the two Module1 files call and do not hold.
using System;

internal partial class Module1
{
    // How many times the program's sets have been loaded.
    internal static int s_setsLoaded;
    // Whether a new version's information is still to be shown.
    private static bool s_nyVersionInfo;

    //-----------------------------------------------------------------------------
    internal static unsafe void CProgramInfo_Destructor(CProgramInfo* this_)
    {
        // The four CString fields at 4-16; the 4 bytes at 0 own nothing.
        CString_Destructor((ATL.CString*) ((byte*) this_ + 4));
        CString_Destructor((ATL.CString*) ((byte*) this_ + 8));
        CString_Destructor((ATL.CString*) ((byte*) this_ + 12));
        CString_Destructor((ATL.CString*) ((byte*) this_ + 16));
    }
    //-----------------------------------------------------------------------------
    internal static unsafe void dmu(CLicenseInfo* b)
    {
        // The strings that cxi shows, at 0, 4, 8, 12 and 20, then the 24-byte block.
        CString_Destructor((ATL.CString*) b);
        CString_Destructor((ATL.CString*) ((byte*) b + 4));
        CString_Destructor((ATL.CString*) ((byte*) b + 8));
        CString_Destructor((ATL.CString*) ((byte*) b + 12));
        CString_Destructor((ATL.CString*) ((byte*) b + 20));
        delete(b, 24);
    }
    //-----------------------------------------------------------------------------
    internal static unsafe void TG_legg_till_backslash(sbyte* path)
    {
        // Appends a backslash unless the path already ends with one; the buffer needs room for it.
        sbyte* _End = path;
        while (*_End != 0)
        {
            _End = _End + 1;
        }
        if (_End == path || *(_End - 1) != '\\')
        {
            *_End = (sbyte) '\\';
            *(_End + 1) = 0;
        }
    }
    //-----------------------------------------------------------------------------
    internal static void SH_ladda_sets()
    {
        s_setsLoaded++;
    }
    //-----------------------------------------------------------------------------
    internal static bool GetShowNyVersionInfo()
    {
        return s_nyVersionInfo;
    }
    //-----------------------------------------------------------------------------
    internal static void SetShowNyVersionInfo(bool show)
    {
        s_nyVersionInfo = show;
    }
}
