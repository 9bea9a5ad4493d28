// The program's own types that the helper layer uses, declared as C++/CLI emits a native class: a
// sequential struct with no fields whose size covers the highest offset that the code touches
// (32-bit layout).
using System.Runtime.InteropServices;

/// <summary>
/// Size 20 ends at the last CString that CProgramInfo_Destructor frees, the one at 16; the four
/// bytes at 0 hold no string.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct CProgramInfo { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CProfileSettings { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CProcessService { }
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CAutoUpdate { }
/// <summary>
/// RuntimeClass records this 300 as the object size in CAutoUpdateSettingsDialog's runtime class,
/// so a change here shows up there too.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 300)] internal struct CAutoUpdateSettingsDialog { }
[StructLayout(LayoutKind.Sequential, Size = 56)] internal struct CDraravoCommandLineInfo { }
[StructLayout(LayoutKind.Sequential, Size = 180)] internal struct CDemoInfo { }
[StructLayout(LayoutKind.Sequential, Size = 176)] internal struct CDemoSper { }
/// <summary>
/// The list control that CUserListDlg_SetSelection counts and selects through starts at 168 of
/// these 296 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 296)] internal struct CUserListDlg { }
[StructLayout(LayoutKind.Sequential, Size = 168)] internal struct CNyVersionInfo { }
[StructLayout(LayoutKind.Sequential, Size = 312)] internal struct CSollaVioBase { }
[StructLayout(LayoutKind.Sequential, Size = 49156)] internal struct CMyVisualManager { }
[StructLayout(LayoutKind.Sequential, Size = 128)] internal struct CTopLevelFrame { }
/// <summary>
/// KorGuidenNyttForetag allocates sizeof(CGuideNyttForetagDlg) bytes, and the destructor hands the
/// same size to sized delete, which throws when the two differ. The HwndSource and MainWindow
/// handles sit at 168 and 172, so 176 is the least size that covers both.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 176)] internal struct CGuideNyttForetagDlg { }
[StructLayout(LayoutKind.Sequential, Size = 76)] internal struct CEdisonDoc { }
/// <summary>
/// The selected list item is kept at 172, so 176 just holds that pointer; COppnaForetagDlg uses the
/// same offset and size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 176)] internal struct CForetagDlg { }
[StructLayout(LayoutKind.Sequential, Size = 176)] internal struct COppnaForetagDlg { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CListItem { }
[StructLayout(LayoutKind.Sequential, Size = 2136)] internal struct CInstallationsNyckelDlg { }
/// <summary>
/// dmu frees the CStrings at 0, 4, 8, 12 and 20, leaves 16 alone, then deletes 24 bytes, so this
/// Size must stay 24 or sized delete throws.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CLicenseInfo { }
[StructLayout(LayoutKind.Sequential, Size = 296)] internal struct CLockfixDlg { }
[StructLayout(LayoutKind.Sequential, Size = 168)] internal struct CLicensKontroll { }
[StructLayout(LayoutKind.Sequential, Size = 168)] internal struct CLockfixResult { }
[StructLayout(LayoutKind.Sequential, Size = 300)] internal struct COpenFilesDlg { }
[StructLayout(LayoutKind.Sequential, Size = 432)] internal struct CSupportDlg { }
[StructLayout(LayoutKind.Sequential, Size = 168)] internal struct CSysteminfoDlg { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CCustomOccManager { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CCustomControlSite
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct XOleCommandTarget { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct XDocHostUIHandler { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct XInternetSecurityManager { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CEdisonExtraInfo { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ISetItem { }
[StructLayout(LayoutKind.Sequential, Size = 2)] internal struct CPBPreviewViewOptions { }
/// <summary>
/// These three enums declare no members, so each value is only its underlying int.
/// </summary>
internal enum OMRITNINGSHINT { }
internal enum PASTE_MODE { }
internal enum PROGID { }

namespace Felhantering
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IErrorExtraInfo { }
}

namespace Draravo.NET.GUI.GuidenNyttForetag
{
    // The new-company wizard's WPF window, hosted by CGuideNyttForetagDlg.
    internal class MainWindow : System.Windows.Window { }
}
