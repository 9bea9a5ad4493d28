/*
 * Helper routines for native MFC and Win32 objects, run as unsafe C# over raw pointers and fixed
 * byte offsets. Three owning pointer slots, for settings, process service and program info
 * objects, hand objects over with Release then Reset, so the source is emptied before the target
 * disposes of its old object. An auto-update settings dialog moves a flag between a byte field and
 * a check box control. GCHandle-backed slots let native structures keep WPF objects alive. A
 * doubly linked list of top-level frame pointers uses 12-byte nodes, with its own allocation
 * helpers. Thin wrappers over ANSI Win32 calls and fixed-value visual manager queries complete the
 * set, and every window object here keeps its handle at offset 32.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Interop;

internal partial class Module1
{
	//-----------------------------------------------------------------------------
	internal static unsafe CProgramInfo* CProgramInfo_Assign(CProgramInfo* this_, CProgramInfo* _Right)
	{
	    // Copies the four string members at offsets 4, 8, 12 and 16 from _Right into this_ through
	    // CString_Assign. The 4 bytes at offset 0 are not copied, so the target keeps its own
	    // value there. Offset 16 plus one 4-byte member gives the 20-byte size that
	    // CProgramInfo_ScalarDeletingDestructor frees.
	    CString_Assign((ATL.CString*) ((byte*) this_ + 4), (ATL.CString*) ((byte*) _Right + 4));
	    CString_Assign((ATL.CString*) ((byte*) this_ + 8), (ATL.CString*) ((byte*) _Right + 8));
	    CString_Assign((ATL.CString*) ((byte*) this_ + 12), (ATL.CString*) ((byte*) _Right + 12));
	    CString_Assign((ATL.CString*) ((byte*) this_ + 16), (ATL.CString*) ((byte*) _Right + 16));
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CProgramInfo* CProgramInfo_AssignAlt(CProgramInfo* this_, CProgramInfo* _Right)
	{
	    // Makes the same four string copies as CProgramInfo_Assign, in the same order, and also
	    // leaves offset 0 of the target as it was.
	    CString_Assign((ATL.CString*) ((byte*) this_ + 4), (ATL.CString*) ((byte*) _Right + 4));
	    CString_Assign((ATL.CString*) ((byte*) this_ + 8), (ATL.CString*) ((byte*) _Right + 8));
	    CString_Assign((ATL.CString*) ((byte*) this_ + 12), (ATL.CString*) ((byte*) _Right + 12));
	    CString_Assign((ATL.CString*) ((byte*) this_ + 16), (ATL.CString*) ((byte*) _Right + 16));
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CProfileSettings* CProfileSettings_Assign(CProfileSettings* this_, CProfileSettings* _Right)
	{
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CProfileSettings* CProfileSettings_AssignAlt(CProfileSettings* this_, CProfileSettings* _Right)
	{
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CProcessService* CProcessService_Assign(CProcessService* this_, CProcessService* _Right)
	{
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CProcessService* CProcessService_AssignAlt(CProcessService* this_, CProcessService* _Right)
	{
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CAutoUpdate* CAutoUpdate_Assign(CAutoUpdate* this_, CAutoUpdate* _Right)
	{
	    // Moves all three owned pointers in turn: settings at 0, process service at 4 and program
	    // info at 8. Afterwards _Right holds none of them, and what this held before is disposed of by
	    // each Reset.
	    ProfileSettingsPtr_MoveAssign((std.unique_ptr_CProfileSettings*) this_, (std.unique_ptr_CProfileSettings*) _Right);
	    ProcessServicePtr_MoveAssign((std.unique_ptr_CProcessService*) ((byte*) this_ + 4), (std.unique_ptr_CProcessService*) ((byte*) _Right + 4));
	    ProgramInfoPtr_MoveAssign((std.unique_ptr_CProgramInfo*) ((byte*) this_ + 8), (std.unique_ptr_CProgramInfo*) ((byte*) _Right + 8));
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CProgramInfo* ProgramInfoPtr_Myptr(std.unique_ptr_CProgramInfo* this_)
	{
	    // Each owning slot here is a single pointer at offset 0, so reading it is one dereference.
	    // The slot keeps ownership and still frees the object later.
	    CProgramInfo* _1 = *(CProgramInfo**) this_;
	    return _1;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CProgramInfo* ProgramInfoPtr_Get(std.unique_ptr_CProgramInfo* this_)
	{
	    // Returns the same pointer Myptr reads. The caller only borrows it; the slot's Destroy or
	    // Reset still decides when the object goes away.
	    CProgramInfo* _0 = ProgramInfoPtr_Myptr(this_);
	    return _0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void ProgramInfoPtr_Destroy(std.unique_ptr_CProgramInfo* this_)
	{
	    // An empty slot is skipped. Otherwise the object is handed to the scalar deleting
	    // destructor with flag 1, which runs the destructor and then frees the 20-byte block. The
	    // slot is not cleared afterwards, so nothing may read it after this call.
	    CProgramInfo* _0 = *(CProgramInfo**) this_;
	    void* _1;
	    if (_0 != null)
	    {
	        _1 = CProgramInfo_ScalarDeletingDestructor(_0, 1);
	    }
	    else
	    {
	        _1 = null;
	    }
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std.unique_ptr_CProgramInfo* ProgramInfoPtr_MoveAssign(std.unique_ptr_CProgramInfo* this_,
	                                                                              std.unique_ptr_CProgramInfo* _Right)
	{
	    // Release runs first, so _Right is already empty when this_ disposes of its old object.
	    // Self-move trace: with this_ == _Right holding p, Release writes null and returns p.
	    // Reset then sees p differ from the now-null slot, finds no old object to destroy, and
	    // stores p back, so the object survives.
	    ProgramInfoPtr_Reset(this_, ProgramInfoPtr_Release(_Right));
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std.unique_ptr_CProgramInfo* ProgramInfoPtr_SetPointer(std.unique_ptr_CProgramInfo* this_,
	                                                                              std.unique_ptr_CProgramInfo* _Right)
	{
	    *(CProgramInfo**) this_ = ProgramInfoPtr_Release(_Right);
	    // The slot now holds the pointer released from _Right, and _Right is empty. Whatever this_
	    // held before was overwritten without being destroyed; MoveAssign goes through Reset,
	    // which does destroy it.
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std.unique_ptr_CProgramInfo* ProgramInfoPtr_SetPointer(std.unique_ptr_CProgramInfo* this_,
	                                                                              CProgramInfo* _Ptr)
	{
	    *(CProgramInfo**) this_ = _Ptr;
	    // _Ptr replaces the slot's content as is and is owned by the slot from here on. The
	    // previous pointee is not destroyed.
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CProcessService* ProcessServicePtr_Myptr(std.unique_ptr_CProcessService* this_)
	{
	    // A single dereference of the pointer at offset 0; ownership stays with the slot.
	    CProcessService* _1 = *(CProcessService**) this_;
	    return _1;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CProcessService* ProcessServicePtr_Get(std.unique_ptr_CProcessService* this_)
	{
	    // Borrowing access only, as with ProgramInfoPtr_Get.
	    CProcessService* _0 = ProcessServicePtr_Myptr(this_);
	    return _0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void ProcessServicePtr_Destroy(std.unique_ptr_CProcessService* this_)
	{
	    // CProcessService is released by delete with a size of 4 bytes, with no separate
	    // destructor routine, unlike the CProgramInfo slot. The slot value is left in place
	    // afterwards.
	    delete(*(CProcessService**) this_, 0x00000004);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std.unique_ptr_CProcessService* ProcessServicePtr_MoveAssign(std.unique_ptr_CProcessService* this_,
	                                                                                    std.unique_ptr_CProcessService* _Right)
	{
	    // Uses the same Release-then-Reset order as ProgramInfoPtr_MoveAssign, so _Right is empty
	    // by the time this_ takes the pointer.
	    ProcessServicePtr_Reset(this_, ProcessServicePtr_Release(_Right));
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std.unique_ptr_CProcessService* ProcessServicePtr_SetPointer(std.unique_ptr_CProcessService* this_,
	                                                                                    std.unique_ptr_CProcessService* _Right)
	{
	    *(CProcessService**) this_ = ProcessServicePtr_Release(_Right);
	    // The slot takes _Right's released pointer without disposing of its own previous one.
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std.unique_ptr_CProcessService* ProcessServicePtr_SetPointer(std.unique_ptr_CProcessService* this_,
	                                                                                    CProcessService* _Ptr)
	{
	    *(CProcessService**) this_ = _Ptr;
	    // Stores _Ptr directly. Only Reset, not this overload, disposes of what was there.
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CProfileSettings* ProfileSettingsPtr_Myptr(std.unique_ptr_CProfileSettings* this_)
	{
	    // The same single-pointer layout as the other two owning slots.
	    CProfileSettings* _1 = *(CProfileSettings**) this_;
	    return _1;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CProfileSettings* ProfileSettingsPtr_Get(std.unique_ptr_CProfileSettings* this_)
	{
	    CProfileSettings* _0 = ProfileSettingsPtr_Myptr(this_);
	    return _0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void ProfileSettingsPtr_Destroy(std.unique_ptr_CProfileSettings* this_)
	{
	    // Releases the settings object with delete and a size of 4, the same way as the process
	    // service slot.
	    delete(*(CProfileSettings**) this_, 0x00000004);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std.unique_ptr_CProfileSettings* ProfileSettingsPtr_MoveAssign(std.unique_ptr_CProfileSettings* this_,
	                                                                                      std.unique_ptr_CProfileSettings* _Right)
	{
	    // Release empties _Right before Reset disposes of this_'s previous object and stores the
	    // moved pointer.
	    ProfileSettingsPtr_Reset(this_, ProfileSettingsPtr_Release(_Right));
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std.unique_ptr_CProfileSettings* ProfileSettingsPtr_SetPointer(std.unique_ptr_CProfileSettings* this_,
	                                                                                      std.unique_ptr_CProfileSettings* _Right)
	{
	    *(CProfileSettings**) this_ = ProfileSettingsPtr_Release(_Right);
	    // Takes over _Right's pointer while leaving the old one in this_ undisposed.
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std.unique_ptr_CProfileSettings* ProfileSettingsPtr_SetPointer(std.unique_ptr_CProfileSettings* this_,
	                                                                                      CProfileSettings* _Ptr)
	{
	    *(CProfileSettings**) this_ = _Ptr;
	    // Overwrites the slot with _Ptr and frees nothing.
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void* CProgramInfo_ScalarDeletingDestructor(CProgramInfo* this_,
	                                                                  uint _Flags)
	{
	    // Runs the destructor every time, then frees the 20-byte block only when bit 0 of _Flags
	    // is set. Destroy and Reset both pass 1, so for them the object is destroyed and its
	    // memory returned. The pointer returned is this_ in both cases and is no longer usable
	    // once the block has been freed.
	    CProgramInfo_Destructor(this_);
	    if ((_Flags & 0x1) != 0)
	    {
	        delete(this_, 0x00000014);
	    }
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void ProgramInfoPtr_Reset(std.unique_ptr_CProgramInfo* this_,
	                                                 CProgramInfo* _Ptr)
	{
	    // The old object is destroyed only when _Ptr is a different pointer. Resetting to the
	    // pointer already held keeps that object alive and just writes the same value back. A null
	    // old pointer is skipped, and the new pointer is stored only after any destruction.
	    if (!(_Ptr == *(CProgramInfo**) this_))
	    {
	        CProgramInfo* _0 = *(CProgramInfo**) this_;
	        void* _1;
	        if (_0 != null)
	        {
	            _1 = CProgramInfo_ScalarDeletingDestructor(_0, 1);
	        }
	        else
	        {
	            _1 = null;
	        }
	    }
	    *(CProgramInfo**) this_ = _Ptr;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CProgramInfo* ProgramInfoPtr_Release(std.unique_ptr_CProgramInfo* this_)
	{
	    CProgramInfo* _0;
	    // Hands ownership to the caller by returning the held pointer and writing null into the
	    // slot, so a later Destroy or Reset on this slot frees nothing. An empty slot yields null.
	    CProgramInfo* _Ans = *(CProgramInfo**) this_;
	    *(CProgramInfo**) this_ = null;
	    _0 = _Ans;
	    return _0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void ProcessServicePtr_Reset(std.unique_ptr_CProcessService* this_,
	                                                    CProcessService* _Ptr)
	{
	    // Skips the delete when _Ptr is already the held pointer. Otherwise the old object is
	    // released with delete and size 4 before _Ptr is stored.
	    if (!(_Ptr == *(CProcessService**) this_))
	    {
	        delete(*(CProcessService**) this_, 0x00000004);
	    }
	    *(CProcessService**) this_ = _Ptr;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CProcessService* ProcessServicePtr_Release(std.unique_ptr_CProcessService* this_)
	{
	    CProcessService* _0;
	    // The caller now owns the returned process service pointer and the slot is null.
	    CProcessService* _Ans = *(CProcessService**) this_;
	    *(CProcessService**) this_ = null;
	    _0 = _Ans;
	    return _0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void ProfileSettingsPtr_Reset(std.unique_ptr_CProfileSettings* this_,
	                                                     CProfileSettings* _Ptr)
	{
	    // Same rule as the other Reset routines: a different pointer makes the old one get deleted
	    // first, and an identical pointer is just rewritten.
	    if (!(_Ptr == *(CProfileSettings**) this_))
	    {
	        delete(*(CProfileSettings**) this_, 0x00000004);
	    }
	    *(CProfileSettings**) this_ = _Ptr;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CProfileSettings* ProfileSettingsPtr_Release(std.unique_ptr_CProfileSettings* this_)
	{
	    CProfileSettings* _0;
	    // Returns the settings pointer and empties the slot, moving ownership to the caller.
	    CProfileSettings* _Ans = *(CProfileSettings**) this_;
	    *(CProfileSettings**) this_ = null;
	    _0 = _Ans;
	    return _0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std._Compressed_pair_CProgramInfo* ProgramInfoPair_Assign(std._Compressed_pair_CProgramInfo* this_,
	                                                                                 CProgramInfo* _Right)
	{
	    *(CProgramInfo**) this_ = _Right;
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std._Compressed_pair_CProcessService* ProcessServicePair_Assign(std._Compressed_pair_CProcessService* this_,
	                                                                                       CProcessService* _Right)
	{
	    *(CProcessService**) this_ = _Right;
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std._Compressed_pair_CProfileSettings* ProfileSettingsPair_Assign(std._Compressed_pair_CProfileSettings* this_,
	                                                                                         CProfileSettings* _Right)
	{
	    *(CProfileSettings**) this_ = _Right;
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe HWND__* CWnd_GetSafeHwnd(CWnd* this_)
	{
	    HWND__* _Result;
	    // A null object gives a null handle instead of a read through a null pointer. Otherwise
	    // the handle is the pointer at offset 32, the same field the button and enable helpers
	    // send to.
	    if (this_ == null)
	    {
	        _Result = null;
	    }
	    else
	    {
	        _Result = *(HWND__**) ((byte*) this_ + 32);
	    }
	    return _Result;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int MessageBox(HWND__* hWnd,
	                                      sbyte* lpText,
	                                      sbyte* lpCaption,
	                                      uint uType)
	{
	    // Forwards to the ANSI MessageBoxA, which matches the narrow sbyte* strings. The result is
	    // the id of the button chosen, or 0 on failure.
	    return MessageBoxA(hWnd, lpText, lpCaption, uType);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe uint FormatMessage(uint dwFlags,
	                                          void* lpSource,
	                                          uint dwMessageId,
	                                          uint dwLanguageId,
	                                          sbyte* lpBuffer,
	                                          uint nSize,
	                                          sbyte** Arguments)
	{
	    // Passes every argument unchanged to the ANSI FormatMessageA. The result is the number of
	    // characters stored, or 0 on failure.
	    return FormatMessageA(dwFlags, lpSource, dwMessageId, dwLanguageId, lpBuffer, nSize, Arguments);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe bool CAutoUpdateSettingsDialog_GetAutoUpdate(CAutoUpdateSettingsDialog* this_)
	{
	    // Any nonzero byte at offset 296 counts as true. OnOK writes 0 or 1 here, and OnInitDialog
	    // shows this value in the check box.
	    return *((byte*) this_ + 296) != 0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CRuntimeClass* CAutoUpdateSettingsDialog_GetRuntimeClass()
	{
	    // Every instance reports the one static class record returned by GetThisClass.
	    return CAutoUpdateSettingsDialog_GetThisClass();
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void CAutoUpdateSettingsDialog_DoDataExchange(CAutoUpdateSettingsDialog* this_, CDataExchange* pDX)
	{
	    // The base exchange runs first, then DDX_Control binds dialog item 1065 to the button
	    // object at offset 168. OnOK and OnInitDialog reach the check box only through that
	    // object.
	    CDialog_DoDataExchange((CWnd*) this_, pDX);
	    DDX_Control(pDX, 1065, (CWnd*) ((byte*) this_ + 168));
	}
	//-----------------------------------------------------------------------------
	internal static unsafe AFX_MSGMAP* CAutoUpdateSettingsDialog_GetMessageMap(CAutoUpdateSettingsDialog* this_)
	{
	    // All instances share the single message map from GetThisMessageMap.
	    return CAutoUpdateSettingsDialog_GetThisMessageMap();
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void CAutoUpdateSettingsDialog_OnOK(CAutoUpdateSettingsDialog* this_)
	{
	    int _Checked;
	    // Any nonzero check state, including the indeterminate one, is stored as 1 in the byte at
	    // 296 that GetAutoUpdate reads; the base OK handling then ends the dialog with IDOK.
	    if (CButton_GetCheck((CButton*) ((byte*) this_ + 168)) != 0)
	    {
	        _Checked = 1;
	    }
	    else
	    {
	        _Checked = 0;
	    }
	    *(sbyte*) ((byte*) this_ + 296) = (sbyte) _Checked;
	    // The flag is stored before CDialog_OnOK runs. Once the dialog has closed, GetAutoUpdate
	    // returns the state just read from the check box.
	    CDialog_OnOK((CDialog*) this_);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int CAutoUpdateSettingsDialog_OnInitDialog(CAutoUpdateSettingsDialog* this_)
	{
	    int _Result;
	    // The base initialisation runs first, so the button object at 168 already holds the window
	    // handle SetCheck sends to. If the base reports 0, the check box is left alone and 0 is
	    // returned. Otherwise the byte at 296 is passed straight in as the check state, so 1
	    // checks the box and 0 clears it, and 1 is returned.
	    if (CDialog_OnInitDialog((CDialog*) this_) == 0)
	    {
	        _Result = 0;
	    }
	    else
	    {
	        CButton_SetCheck((CButton*) ((byte*) this_ + 168), *((byte*) this_ + 296));
	        _Result = 1;
	    }
	    return _Result;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int CDialog_Create(CDialog* this_, uint nIDTemplate, CWnd* pParentWnd)
	{
	    // Turns the numeric template id into the pointer form Win32 uses for integer resource
	    // names. The id is cut to 16 bits and then widened, so 101 becomes the pointer value 101,
	    // while 65541 would become 5.
	    return CDialog_Create(this_, (sbyte*) (ushort) nIDTemplate, pParentWnd);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void CButton_SetCheck(CButton* this_,
	                                             int nCheck)
	{
	    // Sends message 241 to the handle at offset 32 with nCheck in wParam and 0 in lParam. The
	    // reply is discarded.
	    SendMessage(*(HWND__**) ((byte*) this_ + 32), 241, (uint) nCheck, 0);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int SendMessage(HWND__* hWnd,
	                                       uint Msg,
	                                       uint wParam,
	                                       int lParam)
	{
	    // Forwards to the ANSI SendMessageA. With 32-bit parameters the int reply is the message
	    // result unchanged.
	    return SendMessageA(hWnd, Msg, wParam, lParam);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int CButton_GetCheck(CButton* this_)
	{
	    // Sends message 240 with both parameters 0 and returns the reply. OnOK treats any nonzero
	    // reply as checked.
	    return SendMessage(*(HWND__**) ((byte*) this_ + 32), 240, 0, 0);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int CAutoUpdateSettingsDialog_OnCreate(CWnd* this_,
	                                                              tagCREATESTRUCTA* lpCreateStruct)
	{
	    // Returns whatever the default processing of the current message returns, so creation
	    // behaves as if the dialog had no handler for it.
	    return CWnd_Default(this_);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void CObject_Serialize(CObject* this_, CArchive* ar)
	{
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void CObject_AssertValid(CObject* this_)
	{
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void CObject_Dump(CObject* this_, CDumpContext* dc)
	{
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void CDialog_DoDataExchange(CWnd* this_, CDataExchange* pDX)
	{
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void CWnd_DisableWindow(CWnd* this_)
	{
	    // Passes 0 to EnableWindow for the handle at offset 32, so the window stops taking mouse
	    // and keyboard input.
	    EnableWindow(*(HWND__**) ((byte*) this_ + 32), 0);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void CWnd_EnableWindow(CWnd* this_)
	{
	    // Passes 1 to EnableWindow for the same handle field, which enables the window again.
	    EnableWindow(*(HWND__**) ((byte*) this_ + 32), 1);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void OperatorDelete(void* p)
	{
	    // Forwards p to delete without any size or null handling of its own.
	    delete(p);
	}
	//-----------------------------------------------------------------------------
	internal static IntPtr ChildHwndSourceHook(IntPtr hwnd,
	                                           int msg,
	                                           IntPtr wParam,
	                                           IntPtr lParam,
	                                           ref bool handled)
	{
	    IntPtr _Result;
	    // Matches the WPF HwndSourceHook signature. For message 135 it sets handled, so WPF stops
	    // processing the message and returns 134 to Windows. For any other message handled is left
	    // as it came in and the message goes on to further processing.
	    if (msg == 135)
	    {
	        handled = true;
	        _Result = new IntPtr(134);
	    }
	    else
	    {
	        _Result = new IntPtr(0);
	    }
	    return _Result;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe AFX_MSGMAP* CGuideNyttForetagDlg_GetMessageMap(CGuideNyttForetagDlg* this_)
	{
	    // Every instance shares the one message map from GetThisMessageMap.
	    return CGuideNyttForetagDlg_GetThisMessageMap();
	}
	//-----------------------------------------------------------------------------
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe gcroot_MainWindow* gcroot_MainWindow_Assign(gcroot_MainWindow* this_,
	                                                                   Draravo.NET.GUI.GuidenNyttForetag.MainWindow t)
	{
	    // The native slot holds the raw value of a GCHandle made by gcroot_MainWindow_Construct.
	    // Converting it back and setting Target points that handle at t, so the garbage collector
	    // keeps t alive while the slot exists. Construct must have run first, because a null slot
	    // is not a valid handle.
	    IntPtr _0 = new IntPtr(*(void**) this_);
	    GCHandle _1 = (GCHandle) _0;
	    _1.Target = t;
	    return this_;
	}
	//-----------------------------------------------------------------------------
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void gcroot_MainWindow_Destroy(gcroot_MainWindow* this_)
	{
	    // Frees the handle, so the MainWindow is no longer kept alive through this slot. The slot
	    // is then nulled so the freed handle value is not left behind.
	    IntPtr _2 = new IntPtr(*(void**) this_);
	    GCHandle _3 = (GCHandle) _2;
	    _3.Free();
	    *(void**) this_ = null;
	}
	//-----------------------------------------------------------------------------
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe gcroot_MainWindow* gcroot_MainWindow_Construct(gcroot_MainWindow* this_)
	{
	    // GCHandle.Alloc(null) creates a normal handle with no target yet, and its IntPtr is
	    // stored as a raw pointer that native memory can hold. Each Construct needs a matching
	    // Destroy; without one the handle stays allocated.
	    IntPtr _2 = (IntPtr) GCHandle.Alloc(null);
	    *(void**) this_ = _2.ToPointer();
	    return this_;
	}
	//-----------------------------------------------------------------------------
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe gcroot_HwndSource* gcroot_HwndSource_Assign(gcroot_HwndSource* this_,
	                                                                   HwndSource t)
	{
	    // Points the existing handle at the HwndSource t, in the same way as
	    // gcroot_MainWindow_Assign. The slot's handle value itself does not change.
	    IntPtr _0 = new IntPtr(*(void**) this_);
	    GCHandle _1 = (GCHandle) _0;
	    _1.Target = t;
	    return this_;
	}
	//-----------------------------------------------------------------------------
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void gcroot_HwndSource_Destroy(gcroot_HwndSource* this_)
	{
	    // Frees the handle so the HwndSource is no longer rooted here, then clears the slot.
	    IntPtr _2 = new IntPtr(*(void**) this_);
	    GCHandle _3 = (GCHandle) _2;
	    _3.Free();
	    *(void**) this_ = null;
	}
	//-----------------------------------------------------------------------------
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe gcroot_HwndSource* gcroot_HwndSource_Construct(gcroot_HwndSource* this_)
	{
	    // Allocates an empty normal handle for a later Assign. Its lifetime ends only at
	    // gcroot_HwndSource_Destroy.
	    IntPtr _2 = (IntPtr) GCHandle.Alloc(null);
	    *(void**) this_ = _2.ToPointer();
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int CRect_Width(CRect* this_)
	{
	    // Right at offset 8 minus left at offset 0. For left 10, top 20, right 110, bottom 70 this
	    // gives 100. A rectangle with right less than left gives a negative width.
	    return *(int*) ((byte*) this_ + 8) - *(int*) this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int CRect_Height(CRect* this_)
	{
	    // Bottom at offset 12 minus top at offset 4. The same rectangle, with top 20 and bottom
	    // 70, gives 50.
	    return *(int*) ((byte*) this_ + 12) - *(int*) ((byte*) this_ + 4);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CRect* CRect_SetRect(CRect* this_,
	                                            int l,
	                                            int t,
	                                            int r,
	                                            int b)
	{
	    *(int*) this_ = l;
	    *(int*) ((byte*) this_ + 4) = t;
	    *(int*) ((byte*) this_ + 8) = r;
	    *(int*) ((byte*) this_ + 12) = b;
	    // The four ints are written in the left, top, right, bottom order of a Win32 RECT. That
	    // shared layout is what lets CRect_Offset pass this_ to OffsetRect.
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void AfxSetResourceHandle(HINSTANCE__* hInstResource)
	{
	    *(HINSTANCE__**) ((byte*) AfxGetModuleState() + 12) = hInstResource;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe HINSTANCE__* AfxGetResourceHandle()
	{
	    // Reads the module-state field at offset 12 that AfxSetResourceHandle writes, so a set
	    // followed by a get returns the same handle. The module state is fetched again on each
	    // call.
	    return *(HINSTANCE__**) ((byte*) AfxGetModuleState() + 12);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe PROGID CDraravoCommandLineInfo_Get_draravoProgIdFieldsSelected(CDraravoCommandLineInfo* this_)
	{
	    // Reads the int at offset 48 and reinterprets it as a PROGID value, without any range
	    // check.
	    return (PROGID) (*(int*) ((byte*) this_ + 48));
	}
	//-----------------------------------------------------------------------------
	internal static unsafe bool CDraravoCommandLineInfo_Get_bSearchPidFieldsSelected(CDraravoCommandLineInfo* this_)
	{
	    return *((byte*) this_ + 52) != 0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe bool CDraravoCommandLineInfo_Get_bIsOptionXbrlSelected(CDraravoCommandLineInfo* this_)
	{
	    // Offsets 44, 45 and 46 are adjacent one-byte flags read by this getter and the two below.
	    // The getter above reads a fourth flag at offset 52. Any nonzero byte reads as true.
	    return *((byte*) this_ + 44) != 0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe bool CDraravoCommandLineInfo_Get_bXMLControlloSather(CDraravoCommandLineInfo* this_)
	{
	    return *((byte*) this_ + 46) != 0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe bool CDraravoCommandLineInfo_Get_bOptionAbolFinished(CDraravoCommandLineInfo* this_)
	{
	    return *((byte*) this_ + 45) != 0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe bool CString_Equals(ATL.CString* str1,
	                                           sbyte* psz2)
	{
	    int _Result;
	    // CString_Compare returns 0 only for equal text, so any nonzero result, of either sign,
	    // makes this false.
	    if (CString_Compare(str1, psz2) == 0)
	    {
	        _Result = 1;
	    }
	    else
	    {
	        _Result = 0;
	    }
	    return _Result != 0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe bool CDemoInfo_GetAskAutomatically(CDemoInfo* this_)
	{
	    // The flag is the byte at offset 176; any nonzero value is true.
	    bool _0 = *((byte*) this_ + 176) != 0;
	    return _0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void CDemoInfo_DoDataExchange(CDemoInfo* this_, CDataExchange* pDX)
	{
	    CDialog_DoDataExchange((CWnd*) this_, pDX);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe AFX_MSGMAP* CDemoInfo_GetMessageMap(CDemoInfo* this_)
	{
	    AFX_MSGMAP* _13 = CDemoInfo_GetThisMessageMap();
	    return _13;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void CDemoInfo_OnShowWindow(CWnd* this_,
	                                                   int bShow,
	                                                   uint nStatus)
	{
	    // bShow and nStatus are ignored. Only the default processing of the message runs.
	    CWnd_Default(this_);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void CDemoSper_DoDataExchange(CDemoSper* this_, CDataExchange* pDX)
	{
	    CDialog_DoDataExchange((CWnd*) this_, pDX);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe AFX_MSGMAP* CDemoSper_GetMessageMap(CDemoSper* this_)
	{
	    AFX_MSGMAP* _33 = CDemoSper_GetThisMessageMap();
	    return _33;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void* CObject_New(uint nSize)
	{
	    // Forwards nSize unchanged to @new.
	    return @new(nSize);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe bool CDemoSper_GetAutoMation(CDemoSper* this_)
	{
	    // The flag is the byte at offset 172; any nonzero value is true.
	    bool _0 = *((byte*) this_ + 172) != 0;
	    return _0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void CUserListDlg_OnSelectAll(CUserListDlg* this_)
	{
	    // The handler does nothing but call CUserListDlg_SetSelection with 0.
	    CUserListDlg_SetSelection(this_, 0);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void CNyVersionInfo_AssertValid(CNyVersionInfo* this_)
	{
	    // Delegates the whole validity check to the CDialog base.
	    CDialog_AssertValid((CDialog*) this_);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void CSollaVioBase_UnregisterWindowClass(CSollaVioBase* this_)
	{
	    // Unregisters only when the int at offset 304 is nonzero. The class name is the string at
	    // offset 308 and the instance is the module's own handle. Win32 identifies a class by both
	    // its name and its instance, so these must be the values that were used to register it.
	    if (*(int*) ((byte*) this_ + 304) != 0)
	    {
	        UnregisterClassA(CSimpleString_GetString((ATL.CSimpleString*) ((byte*) this_ + 308)), AfxGetInstanceHandle());
	    }
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void CMyVisualManager_Destructor(CMyVisualManager* this_)
	{
	    // The destructor only delegates to the Office 2007 visual manager base destructor.
	    CMFCVisualManagerOffice2007_Destructor((CMFCVisualManagerOffice2007*) this_);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void CSollaVioBase_StartDocument(CSollaVioBase* this_, CRuntimeClass* rtc, ISetItem* setitem)
	{
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std.CTopLevelFrame_ptr_holder* FrameHolder_Assign(std.CTopLevelFrame_ptr_holder* this_,
	                                                                         CTopLevelFrame** _Val)
	{
	    *(CTopLevelFrame***) this_ = _Val;
	    // Stores the address _Val itself, not the frame pointer it points to, so the holder refers
	    // to the caller's slot and sees later changes to it.
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void komplettera_path(sbyte* path,
	                                             sbyte device)
	{
	    // A path that starts with two backslashes is left unprefixed. A path with a single leading
	    // backslash gets a drive prefix: the whole string moves two bytes right and the device
	    // letter and a colon fill the gap, so with device 'C' the path \data becomes C:\data. An
	    // empty path starts with its terminator, not a backslash, and gets no prefix. The buffer
	    // needs two spare bytes past the terminator for the prefixed case.
	    if (*path != '\\' || *(path + 1) != '\\')
	    {
	        if (*path == '\\')
	        {
	            sbyte* _End = path;
	            while (*_End != 0)
	            {
	                _End = _End + 1;
	            }
	            // _Length counts the characters before the terminator, so _Length + 1 bytes move,
	            // terminator included. memmove is used because the source and destination overlap.
	            uint _Length = (uint) (_End - path);
	            memmove(path + 2, path, _Length + 1);
	            *path = device;
	            *(path + 1) = (sbyte) ':';
	        }
	    }
	    // Every path, prefixed or not, is then passed to TG_legg_till_backslash.
	    TG_legg_till_backslash(path);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void List_node_remove_op_Destroy(std.list_CTopLevelFrame_ptr._List_node_remove_op* this_)
	{
	    std._List_node_CTopLevelFrame_ptr* _Pnode;
	    // The operation holds the list at offset 0 and, at offset 4, the head of a null-terminated
	    // chain of detached nodes. Each one is released here.
	    std.allocator_List_node_CTopLevelFrame_ptr* _Al = List_GetAllocator(*(std.list_CTopLevelFrame_ptr**) this_);
	    _Pnode = *(std._List_node_CTopLevelFrame_ptr**) ((byte*) this_ + 4);
	    while (_Pnode != null)
	    {
	        // The next pointer at offset 0 is read before the node is freed, because the 12-byte
	        // block cannot be read afterwards.
	        std._List_node_CTopLevelFrame_ptr* _Next = *(std._List_node_CTopLevelFrame_ptr**) _Pnode;
	        List_val_OrphanPtr((std._List_val_CTopLevelFrame_ptr*) *(std.list_CTopLevelFrame_ptr**) this_, _Pnode);
	        NodeAllocator_DestroyNodePtr(_Al, AddressOfNodePtr((std._List_node_CTopLevelFrame_ptr**) _Pnode));
	        NodeAllocator_DestroyNodePtr(_Al, AddressOfNodePtr((std._List_node_CTopLevelFrame_ptr**) ((byte*) _Pnode + 4)));
	        NodeAllocator_DestroyFramePtr(_Al, AddressOfFramePtr((CTopLevelFrame**) ((byte*) _Pnode + 8)));
	        // The orphan and per-slot destroy calls do nothing for these pointer types, so this
	        // deallocation of one 12-byte node is the only step that frees memory.
	        NodeAllocator_Deallocate(_Al, _Pnode, 1);
	        _Pnode = _Next;
	    }
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std.list_CTopLevelFrame_ptr._List_node_remove_op* List_node_remove_op_Construct(std.list_CTopLevelFrame_ptr._List_node_remove_op* this_,
	                                                                                                        std.list_CTopLevelFrame_ptr* _List_)
	{
	    *(std.list_CTopLevelFrame_ptr**) this_ = _List_;
	    *(std._List_node_CTopLevelFrame_ptr**) ((byte*) this_ + 4) = null;
	    *(std._List_node_CTopLevelFrame_ptr***) ((byte*) this_ + 8) = AddressOfNodePtr((std._List_node_CTopLevelFrame_ptr**) ((byte*) this_ + 4));
	    // The tail field at offset 8 starts out pointing at this object's own chain head at offset
	    // 4, so the first detached node is linked in through it. For that reason the object must
	    // stay at the same address while it is in use.
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CTopLevelFrame** List_iterator_Dereference(std._List_iterator_CTopLevelFrame_ptr* this_)
	{
	    // A mutable iterator shares its layout with the const one, so it uses the same dereference
	    // and returns the address of the node's value.
	    CTopLevelFrame** _0 = List_const_iterator_Dereference((std._List_const_iterator_CTopLevelFrame_ptr*) this_);
	    return _0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe bool List_const_iterator_NotEquals(std._List_const_iterator_CTopLevelFrame_ptr* this_,
	                                                          std._List_const_iterator_CTopLevelFrame_ptr* _Right)
	{
	    int _2;
	    // Simply the negation of List_const_iterator_Equals.
	    if (!List_const_iterator_Equals(this_, _Right))
	    {
	        _2 = 1;
	    }
	    else
	    {
	        _2 = 0;
	    }
	    bool _0 = _2 != 0;
	    return _0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void List_PushBack(std.list_CTopLevelFrame_ptr* this_, CTopLevelFrame** _Val)
	{
	    // Passes the head node, which List_End also wraps as end(), as the insert position, so the
	    // value is added at the back.
	    List_Insert(this_, *(std._List_node_CTopLevelFrame_ptr**) this_, _Val);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std._List_iterator_CTopLevelFrame_ptr* List_End(std.list_CTopLevelFrame_ptr* this_,
	                                                                       std._List_iterator_CTopLevelFrame_ptr* _Result)
	{
	    // The end iterator is the head node paired with the list that owns it. It is not a null
	    // node.
	    List_iterator_Construct(_Result, *(std._List_node_CTopLevelFrame_ptr**) this_, AddressOfListVal((std._List_val_CTopLevelFrame_ptr*) this_));
	    return _Result;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void List_Destroy(std.list_CTopLevelFrame_ptr* this_)
	{
	    // Destruction is the same as a full tidy, which frees every node including the head.
	    List_Tidy(this_);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std.list_CTopLevelFrame_ptr* List_Construct(std.list_CTopLevelFrame_ptr* this_)
	{
	    std._Zero_then_variadic_args_t _0 = default(std._Zero_then_variadic_args_t);
	    // The pair first sets up the allocator and zeroes the head and size. Only then is the head
	    // node allocated.
	    ListPair_Construct((std._Compressed_pair_list_CTopLevelFrame_ptr*) this_, _0);
	    List_AllocSentinelAndProxy(this_);
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe bool CString_NotEquals(ATL.CString* str1,
	                                              sbyte* psz2)
	{
	    int _Result;
	    // True for any nonzero CString_Compare result, the exact opposite of CString_Equals.
	    if (CString_Compare(str1, psz2) != 0)
	    {
	        _Result = 1;
	    }
	    else
	    {
	        _Result = 0;
	    }
	    return _Result != 0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe bool CString_NotEquals(ATL.CString* str1,
	                                              ATL.CString* str2)
	{
	    int _Result;
	    // str2 is converted to its C string first, so both overloads compare through the same
	    // CString_Compare call.
	    if (CString_Compare(str1, CSimpleString_GetString((ATL.CSimpleString*) str2)) != 0)
	    {
	        _Result = 1;
	    }
	    else
	    {
	        _Result = 0;
	    }
	    return _Result != 0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std._List_iterator_CTopLevelFrame_ptr* List_iterator_Construct(std._List_iterator_CTopLevelFrame_ptr* this_,
	                                                                                      std._List_node_CTopLevelFrame_ptr* _Pnode,
	                                                                                      std._List_val_CTopLevelFrame_ptr* _Plist)
	{
	    // Construction is layered: the mutable iterator builds a const iterator, which in turn
	    // builds the unchecked one.
	    List_const_iterator_Construct((std._List_const_iterator_CTopLevelFrame_ptr*) this_, _Pnode, _Plist);
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std._List_const_iterator_CTopLevelFrame_ptr* List_const_iterator_Construct(std._List_const_iterator_CTopLevelFrame_ptr* this_,
	                                                                                                  std._List_node_CTopLevelFrame_ptr* _Pnode,
	                                                                                                  std._List_val_CTopLevelFrame_ptr* _Plist)
	{
	    // Only forwards to the unchecked constructor, which sets both the node and the owner.
	    List_unchecked_const_iterator_Construct((std._List_unchecked_const_iterator_CTopLevelFrame_ptr*) this_, _Pnode, _Plist);
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe bool List_const_iterator_Equals(std._List_const_iterator_CTopLevelFrame_ptr* this_,
	                                                       std._List_const_iterator_CTopLevelFrame_ptr* _Right)
	{
	    int _2;
	    // Two iterators are equal when they point at the same node. The owning list is not
	    // compared.
	    if (*(std._List_node_CTopLevelFrame_ptr**) this_ == *(std._List_node_CTopLevelFrame_ptr**) _Right)
	    {
	        _2 = 1;
	    }
	    else
	    {
	        _2 = 0;
	    }
	    bool _0 = _2 != 0;
	    return _0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CTopLevelFrame** List_const_iterator_Dereference(std._List_const_iterator_CTopLevelFrame_ptr* this_)
	{
	    // A node holds its next pointer at offset 0, its previous pointer at 4 and the stored
	    // CTopLevelFrame pointer at 8. This returns the address of that value, not a copy of it.
	    CTopLevelFrame** _0 = (CTopLevelFrame**) (*(byte**) this_ + 8);
	    return _0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std._List_unchecked_const_iterator_CTopLevelFrame_ptr* List_unchecked_const_iterator_Construct(std._List_unchecked_const_iterator_CTopLevelFrame_ptr* this_,
	                                                                                                                      std._List_node_CTopLevelFrame_ptr* _Pnode,
	                                                                                                                      std._List_val_CTopLevelFrame_ptr* _Plist)
	{
	    *(std._List_node_CTopLevelFrame_ptr**) this_ = _Pnode;
	    // The node pointer goes into offset 0 first; Adopt then records the owning list.
	    Iterator_base0_Adopt((std._Iterator_base0*) this_, _Plist);
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void List_val_OrphanPtr(std._List_val_CTopLevelFrame_ptr* this_, std._List_node_CTopLevelFrame_ptr* _Ptr)
	{
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std.allocator_List_node_CTopLevelFrame_ptr* List_GetAllocator(std.list_CTopLevelFrame_ptr* this_)
	{
	    // The allocator has no state of its own and shares offset 0 with the list, so getting it
	    // is only a pointer cast.
	    std.allocator_List_node_CTopLevelFrame_ptr* _0 = ListPair_GetFirst((std._Compressed_pair_list_CTopLevelFrame_ptr*) this_);
	    return _0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void List_Tidy(std.list_CTopLevelFrame_ptr* this_)
	{
	    std._List_val_CTopLevelFrame_ptr* _Mycont;
	    // The nodes after the head are freed first, because they are reached from the head, and
	    // the head itself goes last. The list fields are not reset afterwards, so nothing may use
	    // the list after Tidy.
	    std.allocator_List_node_CTopLevelFrame_ptr* _Al = List_GetAllocator(this_);
	    _Mycont = (std._List_val_CTopLevelFrame_ptr*) this_;
	    Container_base0_OrphanAll((std._Container_base0*) _Mycont);
	    ListNode_FreeNonHead(_Al, *(std._List_node_CTopLevelFrame_ptr**) _Mycont);
	    ListNode_FreeNode0(_Al, *(std._List_node_CTopLevelFrame_ptr**) _Mycont);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void NodeAllocator_Deallocate(std.allocator_List_node_CTopLevelFrame_ptr* this_, std._List_node_CTopLevelFrame_ptr* _Ptr, uint _Count)
	{
	    // The node size is 12 bytes, so a count of 1 returns 12 bytes to Deallocate.
	    Deallocate(_Ptr, _Count * 12);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std.allocator_List_node_CTopLevelFrame_ptr* ListPair_GetFirst(std._Compressed_pair_list_CTopLevelFrame_ptr* this_)
	{
	    std.allocator_List_node_CTopLevelFrame_ptr* _0 = (std.allocator_List_node_CTopLevelFrame_ptr*) this_;
	    return _0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std._List_node_CTopLevelFrame_ptr* NodeAllocator_Allocate(std.allocator_List_node_CTopLevelFrame_ptr* this_, uint _Count)
	{
	    // GetNodeByteSize checks the count and converts it to bytes; AllocateNodeBytes then
	    // chooses the allocation path by size.
	    std._List_node_CTopLevelFrame_ptr* _3 = (std._List_node_CTopLevelFrame_ptr*) AllocateNodeBytes(GetNodeByteSize(_Count));
	    return _3;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std._List_node_CTopLevelFrame_ptr** AddressOfNodePtr(std._List_node_CTopLevelFrame_ptr** _Val)
	{
	    return _Val;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void NodeAllocator_DestroyNodePtr(std.allocator_List_node_CTopLevelFrame_ptr* _Al, std._List_node_CTopLevelFrame_ptr** _Ptr)
	{
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CTopLevelFrame** AddressOfFramePtr(CTopLevelFrame** _Val)
	{
	    return _Val;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void NodeAllocator_DestroyFramePtr(std.allocator_List_node_CTopLevelFrame_ptr* _Al, CTopLevelFrame** _Ptr)
	{
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std._List_node_CTopLevelFrame_ptr* ExchangeNodePtr(std._List_node_CTopLevelFrame_ptr** _Val, std._List_node_CTopLevelFrame_ptr** _New_val)
	{
	    std._List_node_CTopLevelFrame_ptr* _3;
	    // Returns the old node pointer after replacing it with *_New_val, so the caller gets back
	    // what was overwritten.
	    std._List_node_CTopLevelFrame_ptr* _Ans = *_Val;
	    *_Val = *_New_val;
	    _3 = _Ans;
	    return _3;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std._List_val_CTopLevelFrame_ptr* AddressOfListVal(std._List_val_CTopLevelFrame_ptr* _Val)
	{
	    return _Val;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std._Compressed_pair_list_CTopLevelFrame_ptr* ListPair_Construct(std._Compressed_pair_list_CTopLevelFrame_ptr* this_, std._Zero_then_variadic_args_t _Tag)
	{
	    // The allocator is set up before the list fields, in layout order, since both start at
	    // offset 0.
	    NodeAllocator_Construct((std.allocator_List_node_CTopLevelFrame_ptr*) this_);
	    List_val_Construct((std._List_val_CTopLevelFrame_ptr*) this_);
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void ConstructNodePtr(std._List_node_CTopLevelFrame_ptr** _Obj, std._List_node_CTopLevelFrame_ptr** _Val)
	{
	    *(std._List_node_CTopLevelFrame_ptr**) @new(4, VoidifyNodePtr(AddressOfNodePtr(_Obj))) = *ForwardNodePtr(_Val);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void ListNode_FreeNode0(std.allocator_List_node_CTopLevelFrame_ptr* _Al, std._List_node_CTopLevelFrame_ptr* _Ptr)
	{
	    // The two link slots are destroyed, which does nothing here, and then the 12-byte block is
	    // freed. The value slot at offset 8 is left alone; callers that hold a value, such as
	    // ListNode_Destroy, destroy it first.
	    DestroyNodePtr((std._List_node_CTopLevelFrame_ptr**) _Ptr);
	    DestroyNodePtr((std._List_node_CTopLevelFrame_ptr**) ((byte*) _Ptr + 4));
	    ListNode_FreeNode(_Al, _Ptr, 1);
	}
	//-----------------------------------------------------------------------------
	internal static uint GetNodeByteSize(uint _Count)
	{
	    uint _0;
	    // 357913941 is the largest count whose byte size fits in 32 bits: 357913941 * 12 =
	    // 4294967292. One more node would give 4294967304, which wraps, so larger counts throw
	    // bad_alloc before the multiplication.
	    uint _1 = 357913941;
	    if (_Count > _1)
	    {
	        ThrowBadAlloc();
	    }
	    _0 = _Count * 12;
	    return _0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void* AllocateNodeBytes(uint _Bytes)
	{
	    void* _Result;
	    // Requests of 4096 bytes or more go through the aligned path, which keeps the real block
	    // address just below the pointer it returns. A request of 0 bytes allocates nothing and
	    // returns null.
	    if (_Bytes >= 4096)
	    {
	        _Result = AllocateManuallyVectorAligned(_Bytes);
	    }
	    else if (_Bytes != 0)
	    {
	        _Result = AllocateBytes(_Bytes);
	    }
	    else
	    {
	        _Result = null;
	    }
	    return _Result;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std._List_val_CTopLevelFrame_ptr* List_val_Construct(std._List_val_CTopLevelFrame_ptr* this_)
	{
	    *(std._List_node_CTopLevelFrame_ptr**) this_ = null;
	    *(uint*) ((byte*) this_ + 4) = 0;
	    // Leaves an empty list with no head node yet and a size of 0 at offset 4.
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void ListNode_FreeNode(std.allocator_List_node_CTopLevelFrame_ptr* _Al, std._List_node_CTopLevelFrame_ptr* _Ptr, uint _Count)
	{
	    // Frees _Count nodes of 12 bytes each, the same size NodeAllocator_Deallocate uses.
	    Deallocate(_Ptr, _Count * 12);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std.allocator_List_node_CTopLevelFrame_ptr* NodeAllocator_Construct(std.allocator_List_node_CTopLevelFrame_ptr* this_)
	{
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void List_node_emplace_op_Destroy(std._List_node_emplace_op_CTopLevelFrame_ptr* this_)
	{
	    // The node slot at offset 4 is still set only when the node was not handed on, and then
	    // its 12 bytes are freed here. No value is destroyed in the node.
	    if (*(std._List_node_CTopLevelFrame_ptr**) ((byte*) this_ + 4) != null)
	    {
	        NodeAllocator_Deallocate(*(std.allocator_List_node_CTopLevelFrame_ptr**) this_, *(std._List_node_CTopLevelFrame_ptr**) ((byte*) this_ + 4), 1);
	    }
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std.allocator_List_node_CTopLevelFrame_ptr* List_GetAllocatorAlt(std.list_CTopLevelFrame_ptr* this_)
	{
	    std.allocator_List_node_CTopLevelFrame_ptr* _0 = ListPair_GetFirstAlt((std._Compressed_pair_list_CTopLevelFrame_ptr*) this_);
	    return _0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe uint NodeAllocator_MaxSize(std.allocator_List_node_CTopLevelFrame_ptr* _Al)
	{
	    // Reports the same 357913941-node limit that GetNodeByteSize enforces.
	    return 357913941;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std.allocator_List_node_CTopLevelFrame_ptr* ListPair_GetFirstAlt(std._Compressed_pair_list_CTopLevelFrame_ptr* this_)
	{
	    std.allocator_List_node_CTopLevelFrame_ptr* _0 = (std.allocator_List_node_CTopLevelFrame_ptr*) this_;
	    return _0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CTopLevelFrame** ForwardFramePtr(CTopLevelFrame** _Arg)
	{
	    return _Arg;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void* VoidifyNodePtr(std._List_node_CTopLevelFrame_ptr** _It)
	{
	    return _It;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std._List_node_CTopLevelFrame_ptr** ForwardNodePtr(std._List_node_CTopLevelFrame_ptr** _Arg)
	{
	    return _Arg;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void ListNode_Destroy(std.allocator_List_node_CTopLevelFrame_ptr* _Al, std._List_node_CTopLevelFrame_ptr* _Ptr)
	{
	    // The value slot at offset 8 is destroyed first, which does nothing for a raw pointer;
	    // FreeNode0 then frees the link slots and the block.
	    NodeAllocator_DestroyFramePtr(_Al, AddressOfFramePtr((CTopLevelFrame**) ((byte*) _Ptr + 8)));
	    ListNode_FreeNode0(_Al, _Ptr);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void DestroyNodePtr(std._List_node_CTopLevelFrame_ptr** _Obj)
	{
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void* AllocateManuallyVectorAligned(uint _Bytes)
	{
	    // 35 extra bytes cover up to 31 bytes of alignment slack plus the 4-byte pointer that is
	    // stored just below the result. The layout offsets here all treat pointers as 4 bytes. If
	    // the addition wraps, the sum is no larger than _Bytes and bad_alloc is thrown.
	    uint _Block_size = _Bytes + 35;
	    if (_Block_size <= _Bytes)
	    {
	        ThrowBadAlloc();
	    }
	    void* _Ptr_container = AllocateBytes(_Block_size);
	    if (_Ptr_container == null)
	    {
	        _invalid_parameter_noinfo_noreturn();
	    }
	    // Adding 35 and clearing the low 5 bits gives a 32-byte boundary at least 4 bytes into the
	    // block. For a block at address 1000 that is 1035 & ~31 = 1024, with the original 1000
	    // written at 1020.
	    void* _Ptr = (void*) (((nuint) _Ptr_container + 35) & ~(nuint) 31);
	    *((void**) _Ptr - 1) = _Ptr_container;
	    return _Ptr;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void ConstructNodePtrAlt(std._List_node_CTopLevelFrame_ptr** _Obj, std._List_node_CTopLevelFrame_ptr** _Val)
	{
	    *(std._List_node_CTopLevelFrame_ptr**) @new(4, VoidifyNodePtr(AddressOfNodePtr(_Obj))) = *ForwardNodePtrAlt(_Val);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe uint* MinUInt(uint* _Left, uint* _Right)
	{
	    uint* _Result;
	    // Takes _Right only when it is strictly smaller, so on a tie such as 5 and 5 the pointer
	    // _Left is returned.
	    if (*_Right < *_Left)
	    {
	        _Result = _Right;
	    }
	    else
	    {
	        _Result = _Left;
	    }
	    return _Result;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void List_node_emplace_op_AllocateNode(std._List_node_emplace_op_CTopLevelFrame_ptr* this_)
	{
	    *(std._List_node_CTopLevelFrame_ptr**) ((byte*) this_ + 4) = null;
	    *(std._List_node_CTopLevelFrame_ptr**) ((byte*) this_ + 4) = NodeAllocator_Allocate(*(std.allocator_List_node_CTopLevelFrame_ptr**) this_, 1);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std._List_node_emplace_op_CTopLevelFrame_ptr* List_node_emplace_op_Construct(std._List_node_emplace_op_CTopLevelFrame_ptr* this_,
	                                                                                                    std.allocator_List_node_CTopLevelFrame_ptr* _Al_)
	{
	    *(std.allocator_List_node_CTopLevelFrame_ptr**) this_ = _Al_;
	    *(std._List_node_CTopLevelFrame_ptr**) ((byte*) this_ + 4) = null;
	    // An operation that never allocates keeps a null node at offset 4, so its Destroy frees
	    // nothing.
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void NodeAllocator_ConstructFramePtr(std.allocator_List_node_CTopLevelFrame_ptr* _Al, CTopLevelFrame** _Ptr, CTopLevelFrame** _Val)
	{
	    *(CTopLevelFrame**) @new(4, VoidifyFramePtr(_Ptr)) = *ForwardFramePtr(_Val);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe std._List_node_CTopLevelFrame_ptr** ForwardNodePtrAlt(std._List_node_CTopLevelFrame_ptr** _Arg)
	{
	    return _Arg;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void* VoidifyFramePtr(CTopLevelFrame** _It)
	{
	    return _It;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe uint CMFCVisualManagerOffice2003_GetThemeColor(CMFCVisualManagerOffice2003* this_)
	{
	    // Reinterprets the int stored at offset 396 as an unsigned color value, bit for bit.
	    return (uint) (*(int*) ((byte*) this_ + 396));
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int CMFCVisualManager_GetShowPrefixAlways(CMFCVisualManager* this_)
	{
	    // Returns the int field at offset 164 as it is stored.
	    return *(int*) ((byte*) this_ + 164);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int CMFCVisualManager_GetMenuBorderSize(CMFCVisualManager* this_)
	{
	    // Returns the int field at offset 112 as it is stored.
	    return *(int*) ((byte*) this_ + 112);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int CMFCVisualManagerOffice2003_IsSelected(CMFCVisualManagerOffice2003* this_)
	{
	    return 0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int CMFCVisualManagerOffice2003_IsPressed(CMFCVisualManagerOffice2003* this_)
	{
	    return 1;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CRect* CMFCVisualManager_GetMenuItemBorders(CMFCVisualManager* this_, CRect* _Result)
	{
	    // Writes a fixed left 2, top 1, right 0, bottom 2 into the caller's _Result, whatever the
	    // manager's state, and returns _Result so calls can be chained.
	    CRect_SetRect(_Result, 2, 1, 0, 2);
	    return _Result;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int CMFCVisualManagerOfficeXP_IsSelected(CMFCVisualManagerOfficeXP* this_)
	{
	    return 0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int CMFCVisualManagerOfficeXP_IsPressed(CMFCVisualManagerOfficeXP* this_)
	{
	    return 3;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int CMFCVisualManagerOffice2007_IsSelected(CMFCVisualManagerOffice2007* this_)
	{
	    // The answer depends only on whether the style is active.
	    return CMFCVisualManagerOffice2007_IsStyleActive(this_);
	}
	//-----------------------------------------------------------------------------
	internal static unsafe uint CMFCVisualManagerOffice2007_GetMenuItemTextColor(CMFCVisualManagerOffice2007* this_,
	                                                                             int bDisabled)
	{
	    int _Color;
	    // The disabled and enabled colors come from two separate int fields, at 37004 and 36996,
	    // and each is reinterpreted as unsigned.
	    if (bDisabled != 0)
	    {
	        _Color = *(int*) ((byte*) this_ + 37004);
	    }
	    else
	    {
	        _Color = *(int*) ((byte*) this_ + 36996);
	    }
	    return (uint) _Color;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int CMFCVisualManagerOffice2007_IsDlgControl(CMFCVisualManagerOffice2007* this_)
	{
	    int _Result;
	    // True only when the int at offset 49152 is exactly 10; every other value gives 0.
	    if (*(int*) ((byte*) this_ + 49152) == 10)
	    {
	        _Result = 1;
	    }
	    else
	    {
	        _Result = 0;
	    }
	    return _Result;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int CMFCVisualManagerOffice2007_IsDrawDlgStaticControl(CMFCVisualManagerOffice2007* this_)
	{
	    int _Result;
	    // Returns 0 for a dialog control and 13 otherwise, so callers that test for nonzero treat
	    // every other control as drawn.
	    if (CMFCVisualManagerOffice2007_IsDlgControl(this_) != 0)
	    {
	        _Result = 0;
	    }
	    else
	    {
	        _Result = 13;
	    }
	    return _Result;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int CMFCVisualManagerOffice2007_IsDrawDialogEdge(CMFCVisualManagerOffice2007* this_)
	{
	    int _Result;
	    // Both conditions must hold. Because of short-circuiting, the global data is not queried
	    // at all when the style is inactive.
	    if (CMFCVisualManagerOffice2007_IsStyleActive(this_) != 0 && AFX_GLOBAL_DATA_IsHighContrastMode(GetGlobalData()) == 0)
	    {
	        _Result = 1;
	    }
	    else
	    {
	        _Result = 0;
	    }
	    return _Result;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int CMFCVisualManager_GetDesktopAlertCaptionBtnTextColor(CMFCVisualManager* this_,
	                                                                                CMFCDesktopAlertWndButton* pButton)
	{
	    return 0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int CMFCVisualManager_GetSmoothingMode16(CMFCVisualManager* this_)
	{
	    return 0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CSize* CMFCVisualManager_GetMenuImageMargin(CMFCVisualManager* this_, CSize* _Result)
	{
	    // A zero margin in both directions, written into the caller's _Result.
	    CSize_Construct(_Result, 0, 0);
	    return _Result;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CSize* CSize_Construct(CSize* this_, int initCX, int initCY)
	{
	    *(int*) this_ = initCX;
	    *(int*) ((byte*) this_ + 4) = initCY;
	    // cx goes at offset 0 and cy at offset 4, the same order as a Win32 SIZE.
	    return this_;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe CSize* CMFCVisualManager_GetMenuPopupMargins(CMFCVisualManager* this_, CSize* _Result)
	{
	    // As with the image margin, the popup margins are zero in both directions.
	    CSize_Construct(_Result, 0, 0);
	    return _Result;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int CMFCVisualManagerOffice2003_GetMinImageWidth(CMFCVisualManagerOffice2003* this_)
	{
	    return 0;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int CMFCVisualManager_GetSeparatorColor(CMFCVisualManager* this_)
	{
	    // The same constant -1 is returned whatever the manager's state.
	    return -1;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe int CMFCVisualManager_GetCaptionBarTextColor(CMFCVisualManager* this_)
	{
	    return -1;
	}
	//-----------------------------------------------------------------------------
	internal static unsafe void CRect_Offset(CRect* this_, int x, int y)
	{
	    // OffsetRect adds x to left and right and y to top and bottom. For left 10, top 20, right
	    // 110, bottom 70, offsetting by 5 and -5 gives 15, 15, 115, 65, and the width and height
	    // stay the same.
	    OffsetRect((tagRECT*) this_, x, y);
	}
}
