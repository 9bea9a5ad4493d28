// Stand-in declarations of the Windows, MFC, ATL, C++ library, C++/CLI and COM types that the
// helper layer uses: sequential structs with no fields, as C++/CLI emits a native class, sized
// for the 32-bit layout (the highest offset that the code touches).
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct HWND__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct HINSTANCE__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct HICON__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct HDC__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct HFONT__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct HDROP__ { }
/// <summary>
/// Windows' RECT names its four LONGs left, top, right and bottom; this stub names none, so code
/// reads and writes them through an int pointer in that order.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct tagRECT { }
/// <summary>
/// Windows' MSG fills these 28 bytes with hwnd, message, wParam, lParam, time and a POINT; with no
/// fields here, it is read by index through an int pointer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 28)] internal struct tagMSG { }
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _SECURITY_ATTRIBUTES { }
[StructLayout(LayoutKind.Sequential, Size = 28)] internal struct tagHELPINFO { }
/// <summary>
/// Windows' LOGFONTA fills these 60 bytes with five LONGs, eight BYTEs and a 32-character face
/// name; none of them is named here.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 60)] internal struct tagLOGFONTA { }
[StructLayout(LayoutKind.Sequential, Size = 48)] internal struct tagCREATESTRUCTA { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _GUID { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IUnknown { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IDispatch { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IDocHostUIHandler { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IDocHostUIHandler2 { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IServiceProvider { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IInternetSecurityManager { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IInternetSecurityMgrSite { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IOleCommandTarget { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IEnumString { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _tagOLECMD { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _tagOLECMDTEXT { }

[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CObject { }
[StructLayout(LayoutKind.Sequential, Size = 128)] internal struct CWnd { }
[StructLayout(LayoutKind.Sequential, Size = 168)] internal struct CDialog { }
[StructLayout(LayoutKind.Sequential, Size = 128)] internal struct CButton { }
[StructLayout(LayoutKind.Sequential, Size = 128)] internal struct CListCtrl { }
[StructLayout(LayoutKind.Sequential, Size = 128)] internal struct CMFCDesktopAlertWndButton { }
[StructLayout(LayoutKind.Sequential, Size = 176)] internal struct CMFCHeaderCtrl { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CDataExchange { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AFX_MSGMAP { }
[StructLayout(LayoutKind.Sequential, Size = 28)] internal struct CRuntimeClass { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct AFX_CLASSINIT { }
[StructLayout(LayoutKind.Sequential, Size = 28)] internal struct CArchive { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CDumpContext { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CPlex { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct CRect { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CSize { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CPoint { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CDC { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CGdiObject { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CFont { }
[StructLayout(LayoutKind.Sequential, Size = 176)] internal struct CWinApp { }
[StructLayout(LayoutKind.Sequential, Size = 176)] internal struct CWinAppEx { }
[StructLayout(LayoutKind.Sequential, Size = 76)] internal struct CDocument
{
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CDocumentAdapter { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CNoTrackObject { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct COccManager { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct COleControlSite { }
[StructLayout(LayoutKind.Sequential, Size = 168)] internal struct CMFCVisualManager { }
[StructLayout(LayoutKind.Sequential, Size = 400)] internal struct CMFCVisualManagerOffice2003 { }
[StructLayout(LayoutKind.Sequential, Size = 204)] internal struct CMFCVisualManagerOfficeXP { }
[StructLayout(LayoutKind.Sequential, Size = 49156)] internal struct CMFCVisualManagerOffice2007 { }
[StructLayout(LayoutKind.Sequential, Size = 432)] internal struct AFX_GLOBAL_DATA { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct gcroot_HwndSource { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct gcroot_MainWindow { }

namespace ATL
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CSimpleString { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CString { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CComBSTR { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CAtlReleaseManagedClassFactories { }
}

namespace ATL._ATL_SAFE_ALLOCA_IMPL
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CAtlSafeAllocBufferManager { }
}

namespace e
{
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct __clr_placement_new_t { }
}

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct exception { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct bad_alloc { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct bad_array_new_length { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct unique_ptr_CProgramInfo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct unique_ptr_CProcessService { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct unique_ptr_CProfileSettings { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Compressed_pair_CProgramInfo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Compressed_pair_CProcessService { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Compressed_pair_CProfileSettings { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CTopLevelFrame_ptr_holder { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct list_CTopLevelFrame_ptr
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _List_node_remove_op { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _List_node_CTopLevelFrame_ptr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _List_val_CTopLevelFrame_ptr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Compressed_pair_list_CTopLevelFrame_ptr { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct allocator_List_node_CTopLevelFrame_ptr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _List_node_emplace_op_CTopLevelFrame_ptr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _List_iterator_CTopLevelFrame_ptr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _List_const_iterator_CTopLevelFrame_ptr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _List_unchecked_const_iterator_CTopLevelFrame_ptr { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Container_base0 { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Iterator_base0 { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Fake_proxy_ptr_impl { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Fake_allocator { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Zero_then_variadic_args_t { }
}
