// Stand-in for MFC and ATL: the module state, the global data, runtime classes and message maps,
// dialogs and controls on the stand-in's window table (Windows.cs), GDI objects, documents and
// their views, archives, ATL's CString, the visual manager's and the control site's teardown, and
// MFC's exceptions as managed ones. No dialog template, message loop or user exists here: a
// control is made when DDX first binds it, and a modal dialog closes as soon as it is shown.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal sealed class CArchiveException : Exception
    {
        internal readonly int m_cause;

        internal CArchiveException(int cause) : base("archive exception, cause " + cause)
        {
            m_cause = cause;
        }
    }

    // The views of each document: each hears the hint of every update.
    internal static readonly Dictionary<IntPtr, List<Action<int>>> Views = new Dictionary<IntPtr, List<Action<int>>>();
    internal static readonly Dictionary<int, IntPtr> GdiObjects = new Dictionary<int, IntPtr>();
    internal static unsafe CRuntimeClass* ClassList;
    internal static IntPtr VisualManager;
    private static IntPtr s_moduleState, s_globalData, s_emptyString, s_dialogClass, s_dialogExClass, s_documentClass, s_dialogMap, s_documentMap;

    // Zeroed memory of the stand-in's own, outside the program's heap.
    internal static unsafe byte* AllocZeroed(int size)
    {
        byte* block = (byte*) Marshal.AllocHGlobal(size);
        for (int i = 0; i < size; i++)
        {
            block[i] = 0;
        }
        return block;
    }

    internal static unsafe byte* StaticBlock(ref IntPtr slot, int size)
    {
        if (slot == IntPtr.Zero)
        {
            slot = (IntPtr) AllocZeroed(size);
        }
        return (byte*) slot;
    }

    internal static unsafe void* AfxGetModuleState()
    {
        // The app at 4, the instance at 8 and the resource handle at 12; the program is module 1.
        if (s_moduleState == IntPtr.Zero)
        {
            int* state = (int*) StaticBlock(ref s_moduleState, 16);
            state[2] = 1;
            state[3] = 1;
        }
        return (void*) s_moduleState;
    }

    internal static unsafe AFX_GLOBAL_DATA* GetGlobalData()
    {
        // A display of 32 bits per pixel (at 428) without high contrast (388, 392).
        if (s_globalData == IntPtr.Zero)
        {
            *(int*) (StaticBlock(ref s_globalData, sizeof(AFX_GLOBAL_DATA)) + 428) = 32;
        }
        return (AFX_GLOBAL_DATA*) s_globalData;
    }

    // The resource module, when it holds the resource under that type, else the program's instance.
    internal static unsafe HINSTANCE__* AfxFindResourceHandle(sbyte* lpszName, int lpszType)
    {
        HINSTANCE__* resources = AfxGetResourceHandle();
        return Resources.Contains((int) resources + "/" + lpszType + "/" + ResourceName(lpszName)) ? resources : AfxGetInstanceHandle();
    }

    internal static unsafe HINSTANCE__* AfxFindResourceHandle(ushort nID, int lpszType)
    {
        return AfxFindResourceHandle((sbyte*) nID, lpszType);
    }

    // A CRuntimeClass made on first use: name, object size, schema 0xFFFF (not serializable), no
    // creator, the base class, and the next class of the module's list.
    internal static unsafe CRuntimeClass* RuntimeClass(ref IntPtr slot, string name, int size, CRuntimeClass* baseClass)
    {
        if (slot == IntPtr.Zero)
        {
            void** c = (void**) StaticBlock(ref slot, 7 * sizeof(void*));
            c[0] = (void*) Marshal.StringToHGlobalAnsi(name);
            c[1] = (void*) size;
            c[2] = (void*) 0xFFFF;
            c[4] = baseClass;
        }
        return (CRuntimeClass*) slot;
    }

    internal static unsafe CRuntimeClass* CDialog_GetThisClass()
    {
        return RuntimeClass(ref s_dialogClass, "CDialog", sizeof(CDialog), null);
    }

    internal static unsafe CRuntimeClass* CDialogEx_GetThisClass()
    {
        return RuntimeClass(ref s_dialogExClass, "CDialogEx", sizeof(CDialog), CDialog_GetThisClass());
    }

    internal static unsafe CRuntimeClass* CDocument_GetThisClass()
    {
        return RuntimeClass(ref s_documentClass, "CDocument", sizeof(CDocument), null);
    }

    internal static unsafe void AfxClassInit(CRuntimeClass* pNewClass)
    {
        ((void**) pNewClass)[5] = ClassList;
        ClassList = pNewClass;
    }

    // One static message map a class, made on first use: the base class's map, then its entries,
    // which end at a zeroed entry of 24 bytes.
    internal static unsafe AFX_MSGMAP* MessageMap(ref IntPtr slot, AFX_MSGMAP* baseMap)
    {
        if (slot == IntPtr.Zero)
        {
            void** map = (void**) StaticBlock(ref slot, 2 * sizeof(void*) + 24);
            map[0] = baseMap;
            map[1] = map + 2;
        }
        return (AFX_MSGMAP*) slot;
    }

    internal static unsafe AFX_MSGMAP* CDialog_GetThisMessageMap()
    {
        return MessageMap(ref s_dialogMap, null);
    }

    internal static unsafe AFX_MSGMAP* CDocument_GetThisMessageMap()
    {
        return MessageMap(ref s_documentMap, null);
    }

    internal static void AfxThrowArchiveException(int cause, int lpszArchiveName)
    {
        throw new CArchiveException(cause);
    }

    internal static void AfxThrowMemoryException()
    {
        throw new OutOfMemoryException();
    }

    internal static void AfxThrowOleException(int sc)
    {
        throw new COMException("OLE exception", sc);
    }

    internal static int GetDlgItem(int hDlg, int nIDDlgItem)
    {
        int found = Windows.FindIndex(w => !w.Destroyed && w.Parent == hDlg && w.Id == nIDDlgItem);
        return found + 1;
    }

    internal static unsafe void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* rControl)
    {
        // The dialog is at 4 of the exchange. Its control of that id is made the first time it
        // is bound, and the member is attached to it.
        int hDlg = (int) CWnd_GetSafeHwnd(*(CWnd**) ((byte*) pDX + 4));
        int hControl = GetDlgItem(hDlg, nIDC);
        if (hControl == 0)
        {
            CreateWindowEntry(hDlg, nIDC, "", rControl);
        }
        else
        {
            Window(hControl).Cwnd = (IntPtr) rControl;
            *(int*) ((byte*) rControl + 32) = hControl;
        }
    }

    internal static unsafe int CWnd_Default(CWnd* this_)
    {
        // What DefWindowProc answers for the messages whose handlers pass them on (WM_CREATE,
        // WM_SHOWWINDOW); it needs a live window.
        if (Window((int) CWnd_GetSafeHwnd(this_)) == null)
        {
            throw new InvalidOperationException("no window");
        }
        return 0;
    }

    internal static unsafe CWnd* CWnd_FromHandle(int hWnd)
    {
        // A window with no CWnd attached gets a temporary one, as MFC makes it.
        WindowEntry w = Window(hWnd);
        if (w == null)
        {
            return null;
        }
        if (w.Cwnd == IntPtr.Zero)
        {
            w.Cwnd = (IntPtr) AllocZeroed(sizeof(CWnd));
            *(int*) ((byte*) w.Cwnd + 32) = hWnd;
            w.Temporary = true;
        }
        return (CWnd*) w.Cwnd;
    }

    internal static unsafe CWnd* CWnd_GetDescendantWindow(int hWnd, int nID, int bOnlyPerm)
    {
        // Depth first through the children; with bOnlyPerm only a window with its own CWnd counts.
        for (int i = 0; i < Windows.Count; i++)
        {
            WindowEntry w = Windows[i];
            if (!w.Destroyed && w.Parent == hWnd)
            {
                if (w.Id == nID && (bOnlyPerm == 0 || (w.Cwnd != IntPtr.Zero && !w.Temporary)))
                {
                    return CWnd_FromHandle(i + 1);
                }
                CWnd* found = CWnd_GetDescendantWindow(i + 1, nID, bOnlyPerm);
                if (found != null)
                {
                    return found;
                }
            }
        }
        return null;
    }

    internal static unsafe void CWnd_MoveWindow(CWnd* this_, int x, int y, int nWidth, int nHeight, int bRepaint)
    {
        int[] rect = Window((int) CWnd_GetSafeHwnd(this_)).Rect;
        rect[0] = x;
        rect[1] = y;
        rect[2] = x + nWidth;
        rect[3] = y + nHeight;
    }

    internal static unsafe void dit(CWnd* this_, ATL.CString* lpszString)
    {
        Window((int) CWnd_GetSafeHwnd(this_)).Text = AnsiToString(CSimpleString_GetString((ATL.CSimpleString*) lpszString));
    }

    internal static unsafe int CListCtrl_InsertItem(CListCtrl* this_, uint nMask, int nItem, sbyte* lpszItem, uint nState, uint nStateMask, int nImage, int lParam)
    {
        // An LVITEMA: mask, item, subitem, state, state mask, text, text size, image, lParam.
        int* item = stackalloc int[10];
        item[0] = (int) nMask;
        item[1] = nItem;
        item[2] = 0;
        item[3] = (int) nState;
        item[4] = (int) nStateMask;
        item[5] = (int) lpszItem;
        item[6] = 0;
        item[7] = nImage;
        item[8] = lParam;
        return SendMessageA(*(HWND__**) ((byte*) this_ + 32), 4103, 0, (int) item);
    }

    internal static unsafe int CDialog_Create(CDialog* this_, sbyte* lpszTemplateName, CWnd* pParentWnd)
    {
        int hWnd = CreateWindowEntry((int) CWnd_GetSafeHwnd(pParentWnd), 0, "#32770", this_);
        Window(hWnd).Template = (int) lpszTemplateName;
        return 1;
    }

    internal static unsafe int CDialog_OnInitDialog(CDialog* this_)
    {
        // Initialising fails without the dialog's window.
        return Window((int) CWnd_GetSafeHwnd((CWnd*) this_)) != null ? 1 : 0;
    }

    internal static unsafe void CDialog_AssertValid(CDialog* this_)
    {
        // A CWnd holds no window or a live one.
        int hWnd = (int) CWnd_GetSafeHwnd((CWnd*) this_);
        if (hWnd != 0 && Window(hWnd) == null)
        {
            throw new InvalidOperationException("assertion failed: the dialog's window is gone");
        }
    }

    internal static unsafe void CDialog_Destructor(CDialog* this_)
    {
        DestroyWindowEntry((int) CWnd_GetSafeHwnd((CWnd*) this_));
    }

    internal static unsafe int CDialog_DoModal(CDialog* this_)
    {
        // DoModal with no user: the window is made, if the dialog has none, and closed again; the
        // result is the one EndDialog left, else IDCANCEL.
        int hWnd = (int) CWnd_GetSafeHwnd((CWnd*) this_);
        if (Window(hWnd) == null)
        {
            hWnd = CreateWindowEntry(0, 0, "#32770", this_);
        }
        int result = Window(hWnd).Result ?? 2;
        DestroyWindowEntry(hWnd);
        return result;
    }

    internal static unsafe void CDialog_EndDialog(CDialog* this_, int nResult)
    {
        Window((int) CWnd_GetSafeHwnd((CWnd*) this_)).Result = nResult;
    }

    internal static unsafe void dmw(CDialog* this_)
    {
        CDialog_EndDialog(this_, 2);
    }

    internal static unsafe void CDialog_OnOK(CDialog* this_)
    {
        CDialog_EndDialog(this_, 1);
    }

    internal static unsafe int CGdiObject_Attach(CGdiObject* this_, void* hObject)
    {
        *(void**) ((byte*) this_ + 4) = hObject;
        if (hObject == null)
        {
            return 0;
        }
        GdiObjects[(int) hObject] = (IntPtr) this_;
        return 1;
    }

    internal static unsafe CGdiObject* CGdiObject_FromHandle(void* hObject)
    {
        // A handle with no object attached gets a temporary one.
        IntPtr found;
        if (hObject == null)
        {
            return null;
        }
        if (!GdiObjects.TryGetValue((int) hObject, out found))
        {
            found = (IntPtr) AllocZeroed(sizeof(CGdiObject));
            *(void**) ((byte*) found + 4) = hObject;
        }
        return (CGdiObject*) found;
    }

    internal static unsafe void CDocument_UpdateAllViews(CDocument* this_, int pSender, int lHint, int pHint)
    {
        List<Action<int>> views;
        if (Views.TryGetValue((IntPtr) this_, out views))
        {
            foreach (Action<int> view in views)
            {
                view(lHint);
            }
        }
    }

    internal static unsafe int CDocument_OnNewDocument(CDocument* this_)
    {
        // A new document starts unmodified.
        *(int*) ((byte*) this_ + 72) = 0;
        return 1;
    }

    internal static unsafe uint CArchive_Read(CArchive* this_, void* lpBuf, uint nMax)
    {
        // The archive reads its stream through the buffer from the pointer at 0 to the one at 4.
        byte** buffer = (byte**) this_;
        uint count = Math.Min(nMax, (uint) (buffer[1] - buffer[0]));
        memmove(lpBuf, buffer[0], count);
        buffer[0] += count;
        return count;
    }

    internal static unsafe uint djb(CMFCVisualManager* this_)
    {
        // The base manager's colour is the system's, kept at 0 of the global data.
        return *(uint*) GetGlobalData();
    }

    internal static unsafe void CMFCVisualManagerOffice2007_Destructor(CMFCVisualManagerOffice2007* this_)
    {
        // The manager stops being the active one.
        if (VisualManager == (IntPtr) this_)
        {
            VisualManager = IntPtr.Zero;
        }
    }

    internal static unsafe void COleControlSite_Destructor(COleControlSite* this_)
    {
        // The site destroys its control's window, kept at 4.
        DestroyWindowEntry(((int*) this_)[1]);
        ((int*) this_)[1] = 0;
    }

    // ATL's CString as the stand-in keeps it: a pointer to its own NUL-terminated ANSI buffer on
    // the program's heap, null while it is empty.
    internal static unsafe sbyte* CSimpleString_GetString(ATL.CSimpleString* this_)
    {
        sbyte* text = *(sbyte**) this_;
        return text != null ? text : (sbyte*) StaticBlock(ref s_emptyString, 1);
    }

    internal static unsafe int CSimpleString_GetLength(ATL.CSimpleString* this_)
    {
        sbyte* text = CSimpleString_GetString(this_);
        int length = 0;
        while (text[length] != 0)
        {
            length++;
        }
        return length;
    }

    internal static unsafe sbyte CSimpleString_GetAt(ATL.CSimpleString* this_, int iChar)
    {
        return CSimpleString_GetString(this_)[iChar];
    }

    internal static unsafe ATL.CString* CString_Assign(ATL.CString* this_, ATL.CString* strSrc)
    {
        // The copy is made before the old buffer goes, so a string can be assigned to itself.
        uint size = (uint) CSimpleString_GetLength((ATL.CSimpleString*) strSrc) + 1;
        void* copy = @new(size);
        memmove(copy, CSimpleString_GetString((ATL.CSimpleString*) strSrc), size);
        delete(*(void**) this_);
        *(void**) this_ = copy;
        return this_;
    }

    internal static unsafe void CString_Destructor(ATL.CString* this_)
    {
        delete(*(void**) this_);
        *(void**) this_ = null;
    }

    internal static unsafe int CString_Compare(ATL.CString* this_, sbyte* psz)
    {
        // Byte by byte and case-sensitive, as strcmp: below 0, 0 or above 0.
        byte* text = (byte*) CSimpleString_GetString((ATL.CSimpleString*) this_);
        byte* other = (byte*) psz;
        while (*text != 0 && *text == *other)
        {
            text++;
            other++;
        }
        return *text - *other;
    }
}
