// The program's own dialog parts that the two Module1 files call and do not hold: teardown, the
// company dialogs' selection, the user list's selection, the new-company wizard, and each
// class's static message map and runtime class.
using System;
using System.Windows.Interop;
using System.Windows.Media;
using Draravo.NET.GUI.GuidenNyttForetag;

internal partial class Module1
{
    private static IntPtr s_edisonDocMap, s_foretagMap, s_cxb, s_lockfixMap, s_cyf, s_lockfixResultMap, s_nyVersionInfoMap, s_openFilesMap, s_oppnaForetagMap, s_supportMap;
    private static IntPtr s_autoUpdateMap, s_demoInfoMap, s_demoSperMap, s_guideMap, s_autoUpdateClass;

    //-----------------------------------------------------------------------------
    internal static unsafe void* DialogScalarDeletingDestructor(CDialog* this_, uint _Flags, uint _Size)
    {
        // As CProgramInfo_ScalarDeletingDestructor: the dialog is always torn down, its window
        // with its controls, and its block is freed only when bit 0 of _Flags is set.
        CDialog_Destructor(this_);
        if ((_Flags & 0x1) != 0)
        {
            delete(this_, _Size);
        }
        return this_;
    }
    //-----------------------------------------------------------------------------
    internal static unsafe void* CForetagDlg_ScalarDeletingDestructor(CForetagDlg* this_, uint _Flags)
    {
        return DialogScalarDeletingDestructor((CDialog*) this_, _Flags, (uint) sizeof(CForetagDlg));
    }
    //-----------------------------------------------------------------------------
    internal static unsafe void* COppnaForetagDlg_ScalarDeletingDestructor(COppnaForetagDlg* this_, uint _Flags)
    {
        return DialogScalarDeletingDestructor((CDialog*) this_, _Flags, (uint) sizeof(COppnaForetagDlg));
    }
    //-----------------------------------------------------------------------------
    internal static unsafe void* CLockfixDlg_ScalarDeletingDestructor(CLockfixDlg* this_, uint _Flags)
    {
        return DialogScalarDeletingDestructor((CDialog*) this_, _Flags, (uint) sizeof(CLockfixDlg));
    }
    //-----------------------------------------------------------------------------
    internal static unsafe void* COpenFilesDlg_ScalarDeletingDestructor(COpenFilesDlg* this_, uint _Flags)
    {
        return DialogScalarDeletingDestructor((CDialog*) this_, _Flags, (uint) sizeof(COpenFilesDlg));
    }
    //-----------------------------------------------------------------------------
    internal static unsafe void* CSysteminfoDlg_ScalarDeletingDestructor(CSysteminfoDlg* this_, uint _Flags)
    {
        return DialogScalarDeletingDestructor((CDialog*) this_, _Flags, (uint) sizeof(CSysteminfoDlg));
    }
    //-----------------------------------------------------------------------------
    internal static unsafe void CForetagDlg_SelectItem(CForetagDlg* this_, uint id, CListItem* item)
    {
        // The selected company is kept at 172.
        *(CListItem**) ((byte*) this_ + 172) = item;
    }
    //-----------------------------------------------------------------------------
    internal static unsafe void COppnaForetagDlg_SelectItem(COppnaForetagDlg* this_, uint id, CListItem* item)
    {
        *(CListItem**) ((byte*) this_ + 172) = item;
    }
    //-----------------------------------------------------------------------------
    internal static unsafe void CUserListDlg_SetSelection(CUserListDlg* this_, int nFirst)
    {
        // Selects the items of the user list at 168 from nFirst to the end: LVM_SETITEMSTATE
        // (4139) with an LVITEMA whose state and state mask (at 12 and 16) are LVIS_SELECTED.
        int* _Item = stackalloc int[10];
        _Item[3] = 2;
        _Item[4] = 2;
        CWnd* _List = (CWnd*) ((byte*) this_ + 168);
        int _Count = CListCtrl_GetItemCount((CListCtrl*) _List);
        for (int _Index = nFirst; _Index < _Count; _Index++)
        {
            CWnd_SendMessageA(_List, 4139, (uint) _Index, (int) _Item);
        }
    }
    //-----------------------------------------------------------------------------
    internal static unsafe void KorGuidenNyttForetag()
    {
        // The wizard runs modally on a dialog of its own, torn down and freed when it closes.
        CGuideNyttForetagDlg* _Dlg = CGuideNyttForetagDlg_Construct((CGuideNyttForetagDlg*) @new((uint) sizeof(CGuideNyttForetagDlg)));
        CDialog_DoModal((CDialog*) _Dlg);
        CGuideNyttForetagDlg_ScalarDeletingDestructor(_Dlg, 1);
    }
    //-----------------------------------------------------------------------------
    internal static unsafe CGuideNyttForetagDlg* CGuideNyttForetagDlg_Construct(CGuideNyttForetagDlg* this_)
    {
        // The dialog keeps its HwndSource at 168 and its MainWindow at 172.
        gcroot_HwndSource_Construct((gcroot_HwndSource*) ((byte*) this_ + 168));
        gcroot_MainWindow_Construct((gcroot_MainWindow*) ((byte*) this_ + 172));
        return this_;
    }
    //-----------------------------------------------------------------------------
    internal static unsafe void* CGuideNyttForetagDlg_ScalarDeletingDestructor(CGuideNyttForetagDlg* this_, uint _Flags)
    {
        gcroot_MainWindow_Destroy((gcroot_MainWindow*) ((byte*) this_ + 172));
        gcroot_HwndSource_Destroy((gcroot_HwndSource*) ((byte*) this_ + 168));
        return DialogScalarDeletingDestructor((CDialog*) this_, _Flags, (uint) sizeof(CGuideNyttForetagDlg));
    }
    //-----------------------------------------------------------------------------
    internal static unsafe int CGuideNyttForetagDlg_OnInitDialog(CGuideNyttForetagDlg* this_)
    {
        if (CDialog_OnInitDialog((CDialog*) this_) == 0)
        {
            return 0;
        }
        // The wizard's WPF window fills the dialog: a child HwndSource the size of the client
        // area shows its content, and ChildHwndSourceHook answers for that child. WPF lets no
        // Window stand below another visual, so the content is taken out of the window.
        int* _Rect = stackalloc int[4];
        CWnd_GetClientRect((CWnd*) this_, (tagRECT*) _Rect);
        HwndSourceParameters _Parameters = new HwndSourceParameters("GuidenNyttForetag", _Rect[2], _Rect[3]);
        _Parameters.ParentWindow = (IntPtr) CWnd_GetSafeHwnd((CWnd*) this_);
        _Parameters.WindowStyle = 0x50000000; // WS_CHILD | WS_VISIBLE
        HwndSource _Source = new HwndSource(_Parameters);
        _Source.AddHook(ChildHwndSourceHook);
        MainWindow _Window = new MainWindow();
        object _Content = _Window.Content;
        _Window.Content = null;
        _Source.RootVisual = (Visual) _Content;
        gcroot_HwndSource_Assign((gcroot_HwndSource*) ((byte*) this_ + 168), _Source);
        gcroot_MainWindow_Assign((gcroot_MainWindow*) ((byte*) this_ + 172), _Window);
        return 1;
    }
    //-----------------------------------------------------------------------------
    internal static unsafe CRuntimeClass* CAutoUpdateSettingsDialog_GetThisClass()
    {
        return RuntimeClass(ref s_autoUpdateClass, "CAutoUpdateSettingsDialog", sizeof(CAutoUpdateSettingsDialog), CDialog_GetThisClass());
    }
    //-----------------------------------------------------------------------------
    // One static message map a class, linked to its base class's map.
    internal static unsafe AFX_MSGMAP* CEdisonDoc_GetThisMessageMap()
    {
        return MessageMap(ref s_edisonDocMap, CDocument_GetThisMessageMap());
    }
    internal static unsafe AFX_MSGMAP* CForetagDlg_GetThisMessageMap()
    {
        return MessageMap(ref s_foretagMap, CDialog_GetThisMessageMap());
    }
    internal static unsafe AFX_MSGMAP* cxb()
    {
        return MessageMap(ref s_cxb, CDialog_GetThisMessageMap());
    }
    internal static unsafe AFX_MSGMAP* CLockfixDlg_GetThisMessageMap()
    {
        return MessageMap(ref s_lockfixMap, CDialog_GetThisMessageMap());
    }
    internal static unsafe AFX_MSGMAP* cyf()
    {
        return MessageMap(ref s_cyf, CDialog_GetThisMessageMap());
    }
    internal static unsafe AFX_MSGMAP* CLockfixResult_GetThisMessageMap()
    {
        return MessageMap(ref s_lockfixResultMap, CDialog_GetThisMessageMap());
    }
    internal static unsafe AFX_MSGMAP* CNyVersionInfo_GetThisMessageMap()
    {
        return MessageMap(ref s_nyVersionInfoMap, CDialog_GetThisMessageMap());
    }
    internal static unsafe AFX_MSGMAP* COpenFilesDlg_GetThisMessageMap()
    {
        return MessageMap(ref s_openFilesMap, CDialog_GetThisMessageMap());
    }
    internal static unsafe AFX_MSGMAP* COppnaForetagDlg_GetThisMessageMap()
    {
        return MessageMap(ref s_oppnaForetagMap, CDialog_GetThisMessageMap());
    }
    internal static unsafe AFX_MSGMAP* CSupportDlg_GetThisMessageMap()
    {
        return MessageMap(ref s_supportMap, CDialog_GetThisMessageMap());
    }
    internal static unsafe AFX_MSGMAP* CAutoUpdateSettingsDialog_GetThisMessageMap()
    {
        return MessageMap(ref s_autoUpdateMap, CDialog_GetThisMessageMap());
    }
    internal static unsafe AFX_MSGMAP* CDemoInfo_GetThisMessageMap()
    {
        return MessageMap(ref s_demoInfoMap, CDialog_GetThisMessageMap());
    }
    internal static unsafe AFX_MSGMAP* CDemoSper_GetThisMessageMap()
    {
        return MessageMap(ref s_demoSperMap, CDialog_GetThisMessageMap());
    }
    internal static unsafe AFX_MSGMAP* CGuideNyttForetagDlg_GetThisMessageMap()
    {
        return MessageMap(ref s_guideMap, CDialog_GetThisMessageMap());
    }
}
