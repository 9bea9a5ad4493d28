/*
 * Most methods here are small unsafe wrappers that take a raw pointer to a native MFC, ATL or CRT
 * object and either read or write an int at a fixed byte offset or forward to a Win32 or library
 * call. Window wrappers take the window handle from offset 32 of the CWnd, and GDI wrappers take
 * it from offset 4 of the CDC or CGdiObject. The visual-manager queries build on one another:
 * IsStyleActive combines the global data with IsHighContrastMode, and IsHighlightWholeMenuItem and
 * com branch on its answer. Constructors and assignments return this_ so calls can chain, and
 * destructors delegate down the base-type chain. Apart from the global data reached through
 * GetGlobalData and the module state reached through AfxGetModuleState, the methods keep no state
 * of their own.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

internal partial class Module1
{
        /// <summary>
        /// Equal only when CString_Compare returns 0 after it is given str2's buffer from
        /// CSimpleString_GetString. The int 0 or 1 is then turned into a bool, which the U1
        /// attribute marshals as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool CString_Equals(ATL.CString* str1, ATL.CString* str2)
        {
            int result;
            if (CString_Compare(str1, CSimpleString_GetString((ATL.CSimpleString*)str2)) == 0)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result != 0;
        }

        /// <summary>
        /// Passes -3 and 0 to CRect_Offset, which changes the caller's rectangle in place. this_ is
        /// not read.
        /// </summary>
        internal static unsafe void CMFCVisualManagerOffice2007_AdjustTabTextRect(CMFCVisualManagerOffice2007* this_, CRect* rectTabText)
        {
            CRect_Offset(rectTabText, -3, 0);
        }

        /// <summary>
        /// This is the base manager's answer, and it is fixed at 0. The Office2007 override falls
        /// back to it when its style is inactive.
        /// </summary>
        internal static unsafe int CMFCVisualManager_IsHighlightWholeMenuItem(CMFCVisualManager* this_)
        {
            return 0;
        }

        /// <summary>
        /// Returns 1 while the style is active; otherwise defers to the base visual manager, which yields 0.
        /// </summary>
        internal static unsafe int CMFCVisualManagerOffice2007_IsHighlightWholeMenuItem(CMFCVisualManagerOffice2007* this_)
        {
            int result;
            if (CMFCVisualManagerOffice2007_IsStyleActive(this_) != 0)
            {
                result = 1;
            }
            else
            {
                // The cast to CMFCVisualManager* reinterprets the same address. It relies on the
                // base part starting at the beginning of the derived object.
                result = CMFCVisualManager_IsHighlightWholeMenuItem((CMFCVisualManager*)this_);
            }
            return result;
        }

        /// <summary>
        /// Fixed at 1, while the base version below is fixed at 0. Which one runs depends on the
        /// manager type the caller uses.
        /// </summary>
        internal static unsafe int CMFCVisualManagerOffice2003_IsHighlightOneNoteTabs(CMFCVisualManagerOffice2003* this_)
        {
            return 1;
        }

        internal static unsafe int CMFCVisualManager_IsHighlightOneNoteTabs(CMFCVisualManager* this_)
        {
            return 0;
        }

        /// <summary>
        /// High contrast counts as on when either of the ints at offsets 392 and 388 of the global
        /// data is nonzero. Only when both are 0 is the result 0. For example, values 0 and 1 give
        /// 1.
        /// </summary>
        internal static unsafe int AFX_GLOBAL_DATA_IsHighContrastMode(AFX_GLOBAL_DATA* this_)
        {
            int result;
            if (*((int*)((byte*)this_ + 392)) == 0 && *((int*)((byte*)this_ + 388)) == 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// Requires the global value above 8, high-contrast mode off, and the visual
        /// manager's own flag to be set; any one failing gives 0.
        /// </summary>
        internal static unsafe int CMFCVisualManagerOffice2007_IsStyleActive(CMFCVisualManagerOffice2007* this_)
        {
            int result;
            // The three tests are joined by &&, so they run left to right and stop at the first
            // failure. The int at offset 428 of the global data must exceed 8, so 9 passes and 8
            // fails. High-contrast mode must report 0, and the int at offset 524 of this manager
            // must be nonzero. GetGlobalData is called separately for the first two tests.
            if (*((int*)((byte*)GetGlobalData() + 428)) > 8 && AFX_GLOBAL_DATA_IsHighContrastMode(GetGlobalData()) == 0 && *((int*)((byte*)this_ + 524)) != 0)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Uses the colour stored in this visual manager only while the style is active, otherwise falls
        /// back to the base manager's value.
        /// </summary>
        internal static unsafe uint com(CMFCVisualManagerOffice2007* this_)
        {
            int color;
            if (CMFCVisualManagerOffice2007_IsStyleActive(this_) != 0)
            {
                // The colour is read as an int from offset 36760 of this manager. The cast to uint
                // at the return keeps its bit pattern, so a negative int comes back as a large
                // uint.
                color = *((int*)((byte*)this_ + 36760));
            }
            else
            {
                // djb receives this manager viewed as its base type. Its result is narrowed to int
                // here and widened back to uint at the return, and neither step changes any bits.
                color = (int)djb((CMFCVisualManager*)this_);
            }
            return (uint)color;
        }

        /// <summary>
        /// Returns the int at offset 200 reinterpreted as uint. Unlike com, it makes no style
        /// check.
        /// </summary>
        internal static unsafe uint con(CMFCVisualManagerOfficeXP* this_)
        {
            return (uint)(*((int*)((byte*)this_ + 200)));
        }

        /// <summary>
        /// Returns the int at offset 364 reinterpreted as uint, with no style check and no
        /// fallback.
        /// </summary>
        internal static unsafe uint coo(CMFCVisualManagerOffice2003* this_)
        {
            return (uint)(*((int*)((byte*)this_ + 364)));
        }

        /// <summary>
        /// Normalises the int at offset 4 to 0 or 1, so any nonzero value, such as 7 or -1, gives
        /// 1.
        /// </summary>
        internal static unsafe int coq(CMFCVisualManagerOffice2003* this_)
        {
            int result;
            if (*((int*)((byte*)this_ + 4)) != 0)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// PreLoadState, LoadCustomState, PreSaveState and SaveCustomState all have empty bodies.
        /// Callers may invoke them in any order without effect.
        /// </summary>
        internal static unsafe void CWinAppEx_PreLoadState(CWinAppEx* this_)
        {
        }

        internal static unsafe void CWinAppEx_LoadCustomState(CWinAppEx* this_)
        {
        }

        internal static unsafe void CWinAppEx_PreSaveState(CWinAppEx* this_)
        {
        }

        internal static unsafe void CWinAppEx_SaveCustomState(CWinAppEx* this_)
        {
        }

        /// <summary>
        /// Returns 0 without inspecting this_ or pWnd.
        /// </summary>
        internal static unsafe int CWinAppEx_OnWorkspaceIdle(CWinAppEx* this_, CWnd* pWnd)
        {
            return 0;
        }

        /// <summary>
        /// The ping interval is fixed at 5000. The recovery parameter and the restart flags below
        /// are likewise fixed, at null and 0.
        /// </summary>
        internal static unsafe uint CWinApp_GetApplicationRecoveryPingInterval(CWinApp* this_)
        {
            return 5000u;
        }

        internal static unsafe void* CWinApp_GetApplicationRecoveryParameter(CWinApp* this_)
        {
            return null;
        }

        internal static unsafe uint CWinApp_GetApplicationRestartFlags(CWinApp* this_)
        {
            return 0u;
        }

        /// <summary>
        /// These six queries each mask one bit of the same int at offset 172: 32, 16, 8, 4, 2 and
        /// 1, in that order. Each returns the masked bit itself, not 0 or 1. For example, a field
        /// of 36 makes this call yield 32 and SupportsAutosaveAtRestart yield 4, so callers must
        /// test for nonzero rather than compare with 1.
        /// </summary>
        internal static unsafe int CWinApp_RestoreAutosavedFilesAtRestart(CWinApp* this_)
        {
            return (*((int*)((byte*)this_ + 172))) & 32;
        }

        internal static unsafe int CWinApp_ReopenPreviousFilesAtRestart(CWinApp* this_)
        {
            return (*((int*)((byte*)this_ + 172))) & 16;
        }

        internal static unsafe int CWinApp_SupportsAutosaveAtInterval(CWinApp* this_)
        {
            return (*((int*)((byte*)this_ + 172))) & 8;
        }

        internal static unsafe int CWinApp_SupportsAutosaveAtRestart(CWinApp* this_)
        {
            return (*((int*)((byte*)this_ + 172))) & 4;
        }

        internal static unsafe int CWinApp_SupportsApplicationRecovery(CWinApp* this_)
        {
            return (*((int*)((byte*)this_ + 172))) & 2;
        }

        internal static unsafe int CWinApp_SupportsRestartManager(CWinApp* this_)
        {
            return (*((int*)((byte*)this_ + 172))) & 1;
        }

        /// <summary>
        /// Returns int.MaxValue, which is 2147483647.
        /// </summary>
        internal static int NumericLimitsInt_Max()
        {
            return int.MaxValue;
        }

        internal static unsafe void* AllocateBytes(uint _Bytes)
        {
            return @new(_Bytes);
        }

        /// <summary>
        /// Destruction runs down the base chain, from bad_array_new_length to bad_alloc to
        /// exception. Each step casts the same pointer.
        /// </summary>
        internal static unsafe void BadArrayNewLength_Destructor(std.bad_array_new_length* this_)
        {
            BadAlloc_Destructor((std.bad_alloc*)this_);
        }

        internal static unsafe void BadAlloc_Destructor(std.bad_alloc* this_)
        {
            Exception_Destructor((std.exception*)this_);
        }

        /// <summary>
        /// *_Bytes grows by 35 first, before any checking happens. The int stored 4 bytes before
        /// the address held in *_Ptr is then read as the address of the underlying block.
        /// </summary>
        internal static unsafe void AdjustManuallyVectorAligned(void** _Ptr, uint* _Bytes)
        {
            *_Bytes += 35;
            uint _Ptr_container = (uint)(*((int*)((byte*)*((int*)_Ptr) - 4)));
            // This is the distance back from *_Ptr to that block. For example, *_Ptr at 0x1020
            // with 0x1008 stored at 0x101C gives a shift of 24; that passes, and *_Ptr becomes
            // 0x1008.
            uint _Back_shift = (uint)(*((int*)_Ptr)) - _Ptr_container;
            // Shifts from 4 through 35 fall through the empty branch. Anything else, including the
            // huge unsigned value produced when the stored address lies above *_Ptr, goes to
            // _invalid_parameter_noinfo_noreturn.
            if (_Back_shift >= 4u && _Back_shift <= 35u)
            {
            }
            else
            {
                _invalid_parameter_noinfo_noreturn();
            }
            *((int*)_Ptr) = (int)_Ptr_container;
        }

        /// <summary>
        /// This is the placement form. It allocates nothing, ignores _Size and returns _Where
        /// unchanged.
        /// </summary>
        internal static unsafe void* @new(uint _Size, void* _Where)
        {
            return _Where;
        }

        /// <summary>
        /// The container and iterator helpers from here down to Iterator_base0_Adopt are either
        /// empty or just return this_. Orphaning, proxy construction, release and adoption
        /// therefore change no memory.
        /// </summary>
        internal static unsafe void Container_base0_OrphanAll(std._Container_base0* this_)
        {
        }

        internal static unsafe void Fake_proxy_ptr_impl_Release(std._Fake_proxy_ptr_impl* this_)
        {
        }

        internal static unsafe std._Fake_proxy_ptr_impl* Fake_proxy_ptr_impl_Construct(std._Fake_proxy_ptr_impl* this_, std._Fake_allocator* _Al, std._Container_base0* _Cont)
        {
            return this_;
        }

        internal static unsafe void Iterator_base0_Adopt(std._Iterator_base0* this_, void* _Parent)
        {
        }

        /// <summary>
        /// All CWnd wrappers in this file that need a window handle read it as the int at offset
        /// 32. A CWnd whose handle is still 0 passes 0 to the API.
        /// </summary>
        internal static unsafe int CWnd_PostMessage(CWnd* this_, uint message, uint wParam, int lParam)
        {
            return PostMessageA(*((int*)((byte*)this_ + 32)), message, wParam, lParam);
        }

        /// <summary>
        /// Forwards to the ANSI entry point of the Win32 call, as CreateDirectory does below.
        /// </summary>
        internal static unsafe int DispatchMessage(tagMSG* lpMsg)
        {
            return DispatchMessageA(lpMsg);
        }

        internal static unsafe int CreateDirectory(sbyte* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
        {
            return CreateDirectoryA(lpPathName, lpSecurityAttributes);
        }

        /// <summary>
        /// The application pointer is the int at offset 4 of the module state, read again on each
        /// call. AfxGetInstanceHandle reads offset 8 of the same state.
        /// </summary>
        internal static unsafe CWinApp* AfxGetApp()
        {
            return (CWinApp*)(*((int*)((byte*)AfxGetModuleState() + 4)));
        }

        internal static unsafe int CWnd_SetForegroundWindow(CWnd* this_)
        {
            return SetForegroundWindow(*((int*)((byte*)this_ + 32)));
        }

        internal static unsafe int CWnd_IsIconic(CWnd* this_)
        {
            return IsIconic(*((int*)((byte*)this_ + 32)));
        }

        internal static unsafe CWnd* CWnd_GetLastActivePopup(CWnd* this_)
        {
            // The raw handle from GetLastActivePopup is wrapped by CWnd_FromHandle.
            // CWnd_FindWindow below wraps the result of FindWindowA the same way.
            return CWnd_FromHandle(GetLastActivePopup(*((int*)((byte*)this_ + 32))));
        }

        internal static unsafe CWnd* CWnd_FindWindow(sbyte* lpszClassName, sbyte* lpszWindowName)
        {
            return CWnd_FromHandle(FindWindowA(lpszClassName, lpszWindowName));
        }

        internal static unsafe HICON__* CWinApp_LoadCursor(CWinApp* this_, sbyte* lpszResourceName)
        {
            // The resource module is looked up with type 12, and the cursor is then loaded from it
            // by name. LoadIcon below uses type 14.
            return LoadCursorA(AfxFindResourceHandle(lpszResourceName, 12), lpszResourceName);
        }

        internal static unsafe HICON__* CWinApp_LoadIcon(CWinApp* this_, uint nIDResource)
        {
            // The ID is narrowed to ushort for both calls, so an ID above 65535 keeps only its low
            // 16 bits.
            return LoadIconW(AfxFindResourceHandle((ushort)nIDResource, 14), (ushort)nIDResource);
        }

        internal static unsafe HINSTANCE__* AfxGetInstanceHandle()
        {
            return (HINSTANCE__*)(*((int*)((byte*)AfxGetModuleState() + 8)));
        }

        /// <summary>
        /// A CPoint stores x at offset 0 and y at offset 4. The method returns this_ so calls can
        /// chain.
        /// </summary>
        internal static unsafe CPoint* CPoint_Construct(CPoint* this_, int initX, int initY)
        {
            *((int*)this_) = initX;
            *((int*)((byte*)this_ + 4)) = initY;
            return this_;
        }

        internal static unsafe CPoint* CRect_CenterPoint(CRect* this_, CPoint* c)
        {
            // Each coordinate of the centre is the sum of opposite edges divided by 2, with
            // integer division truncating toward zero. For example, left 0 and right 5 give x 2,
            // while left -5 and right 0 give x -2.
            CPoint_Construct(c, (*((int*)this_) + *((int*)((byte*)this_ + 8))) / 2, (*((int*)((byte*)this_ + 4)) + *((int*)((byte*)this_ + 12))) / 2);
            return c;
        }

        internal static unsafe void CObject_Destructor(CObject* this_)
        {
        }

        /// <summary>
        /// Returns the int at offset 172 of the header control unchanged.
        /// </summary>
        internal static unsafe int cql(CMFCHeaderCtrl* this_)
        {
            return *((int*)((byte*)this_ + 172));
        }

        /// <summary>
        /// CEdisonDoc reports CDocument's runtime class as its base.
        /// </summary>
        internal static unsafe CRuntimeClass* CEdisonDoc_GetBaseClass()
        {
            return CDocument_GetThisClass();
        }

        internal static unsafe AFX_MSGMAP* CEdisonDoc_GetMessageMap(CEdisonDoc* this_)
        {
            return CEdisonDoc_GetThisMessageMap();
        }

        /// <summary>
        /// Normalises the result of CDocument_OnNewDocument, so 0 stays 0 and any nonzero value
        /// becomes 1. No further setup follows.
        /// </summary>
        internal static unsafe int CEdisonDoc_OnNewDocument(CEdisonDoc* this_)
        {
            int result;
            if (CDocument_OnNewDocument((CDocument*)this_) == 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// Reports success (1) without reading lpszPathName or touching the document.
        /// </summary>
        internal static unsafe int CEdisonDoc_OnOpenDocument(CEdisonDoc* this_, sbyte* lpszPathName)
        {
            return 1;
        }

        internal static unsafe void CEdisonDoc_Serialize(CEdisonDoc* this_, CArchive* ar)
        {
            CArchive_IsStoring(ar);
        }

        internal static unsafe void CEdisonDoc_LoadSets(CEdisonDoc* this_)
        {
            SH_ladda_sets();
        }

        /// <summary>
        /// Hint 3 skips reloading the sets; any other hint reloads them first.
        /// CDocument_UpdateAllViews then gets sender 0, the hint and hint object 0. For example,
        /// hint 1 reloads and then updates, while hint 3 only updates.
        /// </summary>
        internal static unsafe void CEdisonDoc_UpdateViews(CEdisonDoc* this_, int hint)
        {
            if (hint != 3)
            {
                CEdisonDoc_LoadSets(this_);
            }
            CDocument_UpdateAllViews((CDocument*)this_, 0, hint, 0);
        }

        /// <summary>
        /// pObject is cast straight to CEdisonDoc, so it must be that document. p and c are
        /// ignored, and the enum hint is passed on as its int value.
        /// </summary>
        internal static unsafe void CEdisonDoc_RedrawCallback(CObject* pObject, ushort p, sbyte* c, OMRITNINGSHINT hint)
        {
            CEdisonDoc* pDoc = (CEdisonDoc*)pObject;
            CEdisonDoc_UpdateViews(pDoc, (int)hint);
        }

        /// <summary>
        /// The body is identical to CEdisonDoc_RedrawCallback, so both callback routes end in
        /// CEdisonDoc_UpdateViews.
        /// </summary>
        internal static unsafe void CEdisonDoc_RedrawCallbackAlt(CObject* pObject, ushort p, sbyte* c, OMRITNINGSHINT hint)
        {
            CEdisonDoc* pDoc = (CEdisonDoc*)pObject;
            CEdisonDoc_UpdateViews(pDoc, (int)hint);
        }

        /// <summary>
        /// crd, cre, crf, crg, crh and crr all have empty bodies, so calling them changes nothing.
        /// </summary>
        internal static unsafe void crd(CDocument* this_)
        {
        }

        internal static unsafe void cre(CDocument* this_)
        {
        }

        internal static unsafe void crf(CDocument* this_)
        {
        }

        internal static unsafe void crg(CDocument* this_)
        {
        }

        internal static unsafe void crh(CDocument* this_)
        {
        }

        /// <summary>
        /// The modified flag is the int at offset 72. It is stored as given, not normalised to 0 or
        /// 1, and CDocument_IsModified returns that same value.
        /// </summary>
        internal static unsafe void CDocument_SetModifiedFlag(CDocument* this_, int bModified)
        {
            *((int*)((byte*)this_ + 72)) = bModified;
        }

        internal static unsafe int CDocument_IsModified(CDocument* this_)
        {
            return *((int*)((byte*)this_ + 72));
        }

        internal static unsafe void crr(CDocument* this_)
        {
        }

        /// <summary>
        /// Returns the int at offset 8 of the adapter as a pointer.
        /// </summary>
        internal static unsafe void* csa(CDocument.CDocumentAdapter* this_)
        {
            return (void*)(*((int*)((byte*)this_ + 8)));
        }

        internal static unsafe int CArchive_IsStoring(CArchive* this_)
        {
            int result;
            // Only bit 0 of the int at offset 24 decides the result: clear gives 1 and set gives
            // 0. For example, a field of 2 gives 1 and a field of 3 gives 0.
            if (((*((int*)((byte*)this_ + 24))) & 1) == 0)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result;
        }

        internal static int abs(int _X)
        {
            // Math.Abs throws an OverflowException for int.MinValue instead of returning a value.
            return System.Math.Abs(_X);
        }

        /// <summary>
        /// A null CDC gives a null handle rather than a fault; the same pattern appears in CGdiObject_GetSafeHandle for
        /// GDI objects.
        /// </summary>
        internal static unsafe HDC__* CDC_GetSafeHdc(CDC* this_)
        {
            int handle;
            if (this_ == null)
            {
                handle = 0;
            }
            else
            {
                // The device-context handle is the int at offset 4. CDC_DrawIcon reads the same
                // field directly.
                handle = *((int*)((byte*)this_ + 4));
            }
            return (HDC__*)handle;
        }

        /// <summary>
        /// Zeroes cx at offset 0 and cy at offset 4, then returns this_.
        /// </summary>
        internal static unsafe CSize* CSize_Construct(CSize* this_)
        {
            *((int*)this_) = 0;
            *((int*)((byte*)this_ + 4)) = 0;
            return this_;
        }

        internal static unsafe void CWnd_UpdateWindow(CWnd* this_)
        {
            UpdateWindow(*((int*)((byte*)this_ + 32)));
        }

        /// <summary>
        /// Sets the first two bytes to 1 and leaves the rest untouched.
        /// </summary>
        internal static unsafe CPBPreviewViewOptions* CPBPreviewViewOptions_Construct(CPBPreviewViewOptions* this_)
        {
            *((sbyte*)this_) = 1;
            *((sbyte*)((byte*)this_ + 1)) = 1;
            return this_;
        }

        internal static unsafe void CSysteminfoDlg_Destructor(CSysteminfoDlg* this_)
        {
            // Calls the scalar deleting destructor with flag 0. The CForetagDlg, CLockfixDlg,
            // COpenFilesDlg and COppnaForetagDlg destructors make the same call.
            CSysteminfoDlg_ScalarDeletingDestructor(this_, 0);
        }

        internal static unsafe void CCustomOccManager_Destructor(CCustomOccManager* this_)
        {
            // Destruction runs from CCustomOccManager to COccManager to CNoTrackObject.
            // CNoTrackObject's destructor is empty, so nothing is released along the chain.
            COccManager_Destructor((COccManager*)this_);
        }

        /// <summary>
        /// This copy-construct form ignores _Right and returns this_.
        /// </summary>
        [SpecialName]
        internal static unsafe CNoTrackObject* CNoTrackObject_Construct(CNoTrackObject* this_, CNoTrackObject* _Right)
        {
            return this_;
        }

        internal static unsafe CCustomOccManager* CCustomOccManager_Assign(CCustomOccManager* this_, CCustomOccManager* _Right)
        {
            // Assignment walks the base chain down to CNoTrackObject_Assign, which copies nothing,
            // so _Right is never read. The AssignAlt methods follow the same path.
            COccManager_Assign((COccManager*)this_, (COccManager*)_Right);
            return this_;
        }

        internal static unsafe COccManager* COccManager_Assign(COccManager* this_, COccManager* _Right)
        {
            CNoTrackObject_Assign((CNoTrackObject*)this_, (CNoTrackObject*)_Right);
            return this_;
        }

        internal static unsafe CNoTrackObject* CNoTrackObject_Assign(CNoTrackObject* this_, CNoTrackObject* _Right)
        {
            return this_;
        }

        internal static unsafe CCustomOccManager* CCustomOccManager_AssignAlt(CCustomOccManager* this_, CCustomOccManager* _Right)
        {
            COccManager_AssignAlt((COccManager*)this_, (COccManager*)_Right);
            return this_;
        }

        internal static unsafe COccManager* COccManager_AssignAlt(COccManager* this_, COccManager* _Right)
        {
            CNoTrackObject_Assign((CNoTrackObject*)this_, (CNoTrackObject*)_Right);
            return this_;
        }

        internal static unsafe CNoTrackObject* CNoTrackObject_Construct(CNoTrackObject* this_)
        {
            return this_;
        }

        internal static unsafe void COccManager_Destructor(COccManager* this_)
        {
            CNoTrackObject_Destructor((CNoTrackObject*)this_);
        }

        internal static unsafe void CCustomControlSite_Destructor(CCustomControlSite* this_)
        {
            COleControlSite_Destructor((COleControlSite*)this_);
        }

        internal static unsafe IDocHostUIHandler2* IDocHostUIHandler2_Construct(IDocHostUIHandler2* this_)
        {
            // The interface constructors cascade down to IUnknown_Construct, which only returns
            // this_, so no memory is written.
            IDocHostUIHandler_Construct((IDocHostUIHandler*)this_);
            return this_;
        }

        internal static unsafe IDocHostUIHandler* IDocHostUIHandler_Construct(IDocHostUIHandler* this_)
        {
            IUnknown_Construct((IUnknown*)this_);
            return this_;
        }

        internal static unsafe IServiceProvider* IServiceProvider_Construct(IServiceProvider* this_)
        {
            IUnknown_Construct((IUnknown*)this_);
            return this_;
        }

        internal static unsafe IInternetSecurityManager* IInternetSecurityManager_Construct(IInternetSecurityManager* this_)
        {
            IUnknown_Construct((IUnknown*)this_);
            return this_;
        }

        internal static unsafe IOleCommandTarget* IOleCommandTarget_Construct(IOleCommandTarget* this_)
        {
            IUnknown_Construct((IUnknown*)this_);
            return this_;
        }

        /// <summary>
        /// Writes 0 as an int into *ppDispatch and returns 1.
        /// </summary>
        internal static unsafe int XDocHostUIHandler_GetExternal(CCustomControlSite.XDocHostUIHandler* this_, IDispatch** ppDispatch)
        {
            *((int*)ppDispatch) = 0;
            return 1;
        }

        /// <summary>
        /// All six security-manager methods return the same fixed value, -2146697199. None of them
        /// reads its arguments or writes any output.
        /// </summary>
        internal static unsafe int XInternetSecurityManager_GetSecurityId(CCustomControlSite.XInternetSecurityManager* this_, char* pwszUrl, byte* pbSecurityId, uint* pcbSecurityId, uint dwReserved)
        {
            return -2146697199;
        }

        internal static unsafe int XInternetSecurityManager_GetSecuritySite(CCustomControlSite.XInternetSecurityManager* this_, IInternetSecurityMgrSite** ppSite)
        {
            return -2146697199;
        }

        internal static unsafe int XInternetSecurityManager_GetZoneMappings(CCustomControlSite.XInternetSecurityManager* this_, uint dwZone, IEnumString** ppenumString, uint dwFlags)
        {
            return -2146697199;
        }

        internal static unsafe int XInternetSecurityManager_QueryCustomPolicy(CCustomControlSite.XInternetSecurityManager* this_, char* pwszUrl, _GUID* guidKey, byte** ppPolicy, uint* pcbPolicy, byte* pContext, uint cbContext, uint dwReserved)
        {
            return -2146697199;
        }

        internal static unsafe int XInternetSecurityManager_SetSecuritySite(CCustomControlSite.XInternetSecurityManager* this_, IInternetSecurityMgrSite* pSite)
        {
            return -2146697199;
        }

        internal static unsafe int XInternetSecurityManager_SetZoneMapping(CCustomControlSite.XInternetSecurityManager* this_, uint dwZone, char* lpszPattern, uint dwFlags)
        {
            return -2146697199;
        }

        /// <summary>
        /// Returns 0 without filling in prgCmds or pCmdText.
        /// </summary>
        internal static unsafe int XOleCommandTarget_QueryStatus(CCustomControlSite.XOleCommandTarget* this_, _GUID* pguidCmdGroup, uint cCmds, _tagOLECMD* prgCmds, _tagOLECMDTEXT* pCmdText)
        {
            return 0;
        }

        internal static unsafe int IsEqualGUID(_GUID* rguid1, _GUID* rguid2)
        {
            // Compares 16 bytes, the size of a GUID, one at a time. The comparison stops at the
            // first byte that differs.
            uint remaining = 16u;
            int difference;
            _GUID* left;
            _GUID* right = rguid2;
            left = rguid1;
            difference = 0;
            byte leftByte;
            byte rightByte;
            // remaining was just set to 16, so this guard always passes. The loop ends through the
            // remaining == 1 check on the sixteenth byte, not through a loop condition.
            if (remaining != 0u)
            {
                while (true)
                {
                    leftByte = *((byte*)left);
                    rightByte = *((byte*)right);
                    if (leftByte < rightByte)
                    {
                        difference = -1;
                        break;
                    }
                    if (leftByte > rightByte)
                    {
                        difference = 1;
                        break;
                    }
                    // For example, if two GUIDs differ first at byte 3, bytes 0 to 2 match while
                    // remaining counts 16, 15, 14. Byte 3 then sets difference and breaks, giving
                    // a result of 0.
                    if (remaining == 1u)
                    {
                        break;
                    }
                    remaining -= 1u;
                    left = (_GUID*)((byte*)left + 1);
                    right = (_GUID*)((byte*)right + 1);
                }
            }
            int result;
            // The direction recorded as -1 or 1 is discarded here. Only whether all 16 bytes
            // matched decides the result.
            if (difference == 0)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Wraps the 0 or 1 from IsEqualGUID as a bool, marshalled as one byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool GUID_Equals(_GUID* guidOne, _GUID* guidOther)
        {
            int result;
            if (IsEqualGUID(guidOne, guidOther) != 0)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result != 0;
        }

        internal static unsafe uint CComBSTR_Length(ATL.CComBSTR* this_)
        {
            // The BSTR is the int at offset 0 of the CComBSTR. SysStringLen returns 0 for a null
            // BSTR, and the destructor below frees the same value.
            return SysStringLen(*((int*)this_));
        }

        internal static unsafe void CComBSTR_Destructor(ATL.CComBSTR* this_)
        {
            SysFreeString(*((int*)this_));
        }

        internal static uint _AtlGetConversionACP()
        {
            // Fixed at 3; no setting is consulted.
            return 3u;
        }

        /// <summary>
        /// Clears only the first int and returns this_.
        /// </summary>
        internal static unsafe ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager* CAtlSafeAllocBufferManager_Construct(ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager* this_)
        {
            *((int*)this_) = 0;
            return this_;
        }

        internal static unsafe void CCRTAllocator_Free(void* p)
        {
            // Forwards to the CRT free, which does nothing for a null pointer.
            free(p);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool CComBSTR_IsNull(ATL.CComBSTR* this_)
        {
            int result;
            // The result is true when the stored BSTR at offset 0 is 0.
            if (*((int*)this_) == 0)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result != 0;
        }

        internal static void AtlThrowImpl(int hr)
        {
            // hr -2147024882 leads to AfxThrowMemoryException. Any other value, success codes
            // included, goes to AfxThrowOleException.
            if (hr == -2147024882)
            {
                AfxThrowMemoryException();
            }
            else
            {
                AfxThrowOleException(hr);
            }
        }

        internal static unsafe ATL.CComBSTR* CComBSTR_Construct(ATL.CComBSTR* this_, sbyte* pSrc)
        {
            // A null source yields a null BSTR without error. Otherwise A2WBSTR converts the text
            // with length -1, and a null result is raised with the value that AtlThrowImpl maps to
            // the memory exception.
            if (pSrc != null)
            {
                *((int*)this_) = A2WBSTR(pSrc, -1);
                if (CComBSTR_IsNull(this_))
                {
                    AtlThrowImpl(-2147024882);
                }
            }
            else
            {
                *((int*)this_) = 0;
            }
            return this_;
        }

        internal static int _AfxInitManaged()
        {
            return 0;
        }

        internal static unsafe IUnknown* IUnknown_Construct(IUnknown* this_)
        {
            return this_;
        }

        internal static unsafe void CNoTrackObject_Destructor(CNoTrackObject* this_)
        {
        }

        /// <summary>
        /// Paste does nothing for any pastemode. COppnaForetagDlg_Paste is empty as well.
        /// </summary>
        internal static unsafe void CForetagDlg_Paste(CForetagDlg* this_, PASTE_MODE pastemode)
        {
        }

        internal static unsafe void CForetagDlg_Destructor(CForetagDlg* this_)
        {
            CForetagDlg_ScalarDeletingDestructor(this_, 0);
        }

        internal static unsafe CRuntimeClass* CForetagDlg_GetBaseClass()
        {
            return CDialog_GetThisClass();
        }

        internal static unsafe AFX_MSGMAP* CForetagDlg_GetMessageMap(CForetagDlg* this_)
        {
            return CForetagDlg_GetThisMessageMap();
        }

        internal static unsafe void CForetagDlg_DropFiles(CForetagDlg* this_, PASTE_MODE pastemode, HDROP__* hDropInfo)
        {
            // Ignores pastemode and hDropInfo and runs KorGuidenNyttForetag.
            KorGuidenNyttForetag();
        }

        internal static unsafe void CForetagDlg_OnListSelection(CForetagDlg* this_, uint id, CListItem* item)
        {
            if (id != 0u)
            {
            }
            else
            {
                // Only id 0 reaches this line. this_ is moved back 168 bytes to the start of the
                // dialog object before SelectItem is called, so 0x20A8 becomes 0x2000.
                CForetagDlg_SelectItem((CForetagDlg*)((byte*)this_ - 168), id, item);
            }
        }

        internal static unsafe AFX_CLASSINIT* AFX_CLASSINIT_Construct(AFX_CLASSINIT* this_, CRuntimeClass* pNewClass)
        {
            // Registers pNewClass through AfxClassInit as a side effect. this_ itself is not
            // written.
            AfxClassInit(pNewClass);
            return this_;
        }

        /// <summary>
        /// After the base exchange, fifteen control IDs are bound to CWnd members spaced 128 bytes
        /// apart from offset 208 to offset 2000. IDs 1179, 1180 and 1181 go to offsets 1616, 1360
        /// and 1488, so ID order and offset order differ there.
        /// </summary>
        internal static unsafe void cwz(CInstallationsNyckelDlg* b, CDataExchange* pDX)
        {
            CDialog_DoDataExchange((CWnd*)b, pDX);
            DDX_Control(pDX, 1073, ((CWnd*)((long)((ulong)b) + 208L)));
            DDX_Control(pDX, 1074, ((CWnd*)((long)((ulong)b) + 336L)));
            DDX_Control(pDX, 1075, ((CWnd*)((long)((ulong)b) + 464L)));
            DDX_Control(pDX, 1076, ((CWnd*)((long)((ulong)b) + 592L)));
            DDX_Control(pDX, 1079, ((CWnd*)((long)((ulong)b) + 720L)));
            DDX_Control(pDX, 1173, ((CWnd*)((long)((ulong)b) + 848L)));
            DDX_Control(pDX, 1174, ((CWnd*)((long)((ulong)b) + 976L)));
            DDX_Control(pDX, 1175, ((CWnd*)((long)((ulong)b) + 1104L)));
            DDX_Control(pDX, 1176, ((CWnd*)((long)((ulong)b) + 1232L)));
            DDX_Control(pDX, 1179, ((CWnd*)((long)((ulong)b) + 1616L)));
            DDX_Control(pDX, 1180, ((CWnd*)((long)((ulong)b) + 1360L)));
            DDX_Control(pDX, 1181, ((CWnd*)((long)((ulong)b) + 1488L)));
            DDX_Control(pDX, 1, ((CWnd*)((long)((ulong)b) + 1744L)));
            DDX_Control(pDX, 2, ((CWnd*)((long)((ulong)b) + 1872L)));
            DDX_Control(pDX, 1182, ((CWnd*)((long)((ulong)b) + 2000L)));
        }

        internal static unsafe AFX_MSGMAP* cxa(CInstallationsNyckelDlg* b)
        {
            // Returns the result of cxb unchanged.
            AFX_MSGMAP* result = cxb();
            return result;
        }

        /// <summary>
        /// Clears the byte at offset 2132, which dbd reads back as a bool, and then calls dmw on
        /// the dialog.
        /// </summary>
        internal static unsafe void cxg(CInstallationsNyckelDlg* b)
        {
            *((sbyte*)((long)((ulong)b) + 2132L)) = 0;
            dmw((CDialog*)b);
        }

        internal static unsafe int SetSelProc(HWND__* hWnd, uint uMsg, int lParam, int lpData)
        {
            // Only uMsg 1 sends message 1126 to hWnd, with wParam 1 and lpData as lParam. Every
            // uMsg returns 0.
            if (uMsg == 1u)
            {
                SendMessage(hWnd, 1126u, 1u, lpData);
            }
            return 0;
        }

        /// <summary>
        /// Fields at offsets 8, 12, 0, 4 and 20 of ny_info go to the controls at 208, 336, 464, 592
        /// and 720, which cwz binds to IDs 1073 to 1076 and 1079. ny_info is then passed to dmu.
        /// </summary>
        internal static unsafe void cxi(CInstallationsNyckelDlg* b, CLicenseInfo* ny_info)
        {
            dit((CWnd*)((long)((ulong)b) + 208L), (ATL.CString*)((long)((ulong)ny_info) + 8L));
            dit((CWnd*)((long)((ulong)b) + 336L), (ATL.CString*)((long)((ulong)ny_info) + 12L));
            dit((CWnd*)((long)((ulong)b) + 464L), (ATL.CString*)ny_info);
            dit((CWnd*)((long)((ulong)b) + 592L), (ATL.CString*)((long)((ulong)ny_info) + 4L));
            dit((CWnd*)((long)((ulong)b) + 720L), (ATL.CString*)((long)((ulong)ny_info) + 20L));
            dmu(ny_info);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool CString_NotEquals(ATL.CString* str1, sbyte ch2)
        {
            int result;
            // The result is false only when str1 has exactly one character and it equals ch2. An
            // empty string never reaches CSimpleString_GetAt because && stops first. For example,
            // "a" against 'a' gives false, and "ab" against 'a' gives true.
            if (CSimpleString_GetLength((ATL.CSimpleString*)str1) == 1 && CSimpleString_GetAt((ATL.CSimpleString*)str1, 0) == ch2)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return result != 0;
        }

        internal static unsafe void CLockfixDlg_Destructor(CLockfixDlg* this_)
        {
            CLockfixDlg_ScalarDeletingDestructor(this_, 0);
        }

        internal static unsafe CRuntimeClass* CLockfixDlg_GetBaseClass()
        {
            return CDialog_GetThisClass();
        }

        internal static unsafe void CLockfixDlg_DoDataExchange(CLockfixDlg* this_, CDataExchange* pDX)
        {
            CDialog_DoDataExchange((CWnd*)this_, pDX);
            // Binds control ID 1068 to the member at offset 168.
            DDX_Control(pDX, 1068, ((CWnd*)((byte*)this_ + 168)));
        }

        internal static unsafe AFX_MSGMAP* CLockfixDlg_GetMessageMap(CLockfixDlg* this_)
        {
            return CLockfixDlg_GetThisMessageMap();
        }

        internal static unsafe void cyd(CLicensKontroll* b, CDataExchange* pDX)
        {
            // Runs only the base exchange and binds no controls.
            CDialog_DoDataExchange((CWnd*)b, pDX);
        }

        internal static unsafe AFX_MSGMAP* cye(CLicensKontroll* b)
        {
            AFX_MSGMAP* result = cyf();
            return result;
        }

        internal static unsafe CWnd* CWnd_GetDescendantWindow(CWnd* this_, int nID, int bOnlyPerm)
        {
            // Forwards to the handle-based overload, passing the int at offset 32 as the window.
            return CWnd_GetDescendantWindow(*((int*)((byte*)this_ + 32)), nID, bOnlyPerm);
        }

        internal static unsafe CRuntimeClass* CLockfixResult_GetBaseClass()
        {
            // CLockfixResult reports CDialogEx as its base, while the other dialogs here report
            // CDialog.
            return CDialogEx_GetThisClass();
        }

        internal static unsafe AFX_MSGMAP* CLockfixResult_GetMessageMap(CLockfixResult* this_)
        {
            return CLockfixResult_GetThisMessageMap();
        }

        internal static unsafe AFX_MSGMAP* CNyVersionInfo_GetMessageMap(CNyVersionInfo* this_)
        {
            return CNyVersionInfo_GetThisMessageMap();
        }

        /// <summary>
        /// The dialog is shown only when GetShowNyVersionInfo holds; otherwise returns 0 without showing it.
        /// </summary>
        internal static unsafe int CNyVersionInfo_DoModal(CNyVersionInfo* this_)
        {
            int result;
            if (GetShowNyVersionInfo())
            {
                result = CDialog_DoModal((CDialog*)this_);
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Asserts the dialog valid before clearing the flag, then closes with result 1; OnCancel
        /// clears it without asserting and closes with 0.
        /// </summary>
        internal static unsafe void CNyVersionInfo_OnOK(CNyVersionInfo* this_)
        {
            CNyVersionInfo_AssertValid(this_);
            SetShowNyVersionInfo(false);
            CDialog_EndDialog((CDialog*)this_, 1);
        }

        internal static unsafe void CNyVersionInfo_OnCancel(CNyVersionInfo* this_)
        {
            SetShowNyVersionInfo(false);
            CDialog_EndDialog((CDialog*)this_, 0);
        }

        internal static unsafe void CNyVersionInfo_OnClose(CNyVersionInfo* this_)
        {
            // Ends with result 0 but, unlike OnCancel, leaves the show flag set.
            // CNyVersionInfo_DoModal can therefore show the dialog again next time.
            CDialog_EndDialog((CDialog*)this_, 0);
        }

        internal static unsafe void COpenFilesDlg_Destructor(COpenFilesDlg* this_)
        {
            COpenFilesDlg_ScalarDeletingDestructor(this_, 0);
        }

        internal static unsafe void COpenFilesDlg_DoDataExchange(COpenFilesDlg* this_, CDataExchange* pDX)
        {
            CDialog_DoDataExchange((CWnd*)this_, pDX);
            // Binds ID 1000 to the member at offset 168, the same offset CLockfixDlg binds.
            DDX_Control(pDX, 1000, ((CWnd*)((byte*)this_ + 168)));
        }

        internal static unsafe AFX_MSGMAP* COpenFilesDlg_GetMessageMap(COpenFilesDlg* this_)
        {
            return COpenFilesDlg_GetThisMessageMap();
        }

        internal static unsafe HICON__* COpenFilesDlg_GetIcon(COpenFilesDlg* this_)
        {
            // The icon handle is the int at offset 296.
            return (HICON__*)(*((int*)((byte*)this_ + 296)));
        }

        internal static unsafe int COpenFilesDlg_OnHelpInfo(COpenFilesDlg* this_, tagHELPINFO* pHelpInfo)
        {
            // Returns 1 without reading pHelpInfo.
            return 1;
        }

        internal static unsafe int CListCtrl_InsertItem(CListCtrl* this_, int nItem, sbyte* lpszItem)
        {
            // This short form passes 1 ahead of the index and text to the full overload, and zeros
            // after them.
            return CListCtrl_InsertItem(this_, 1u, nItem, lpszItem, 0u, 0u, 0, 0);
        }

        internal static unsafe int CListCtrl_GetItemCount(CListCtrl* this_)
        {
            // The item count is the result of sending message 4105 with wParam and lParam both 0.
            return SendMessage((HWND__*)*((int*)((byte*)this_ + 32)), 4105u, 0u, 0);
        }

        internal static unsafe int CDC_DrawIcon(CDC* this_, int x, int y, HICON__* hIcon)
        {
            // Uses the device-context handle at offset 4 without a null check on this_.
            return DrawIcon(*((int*)((byte*)this_ + 4)), x, y, hIcon);
        }

        internal static unsafe void CWnd_GetClientRect(CWnd* this_, tagRECT* lpRect)
        {
            GetClientRect(*((int*)((byte*)this_ + 32)), lpRect);
        }

        /// <summary>
        /// Zeroes left, top, right and bottom at byte offsets 0, 4, 8 and 12. This is the layout
        /// CRect_ToLPRECT relies on.
        /// </summary>
        internal static unsafe CRect* CRect_Construct(CRect* this_)
        {
            *((int*)this_) = 0;
            *((int*)((byte*)this_ + 4)) = 0;
            *((int*)((byte*)this_ + 8)) = 0;
            *((int*)((byte*)this_ + 12)) = 0;
            return this_;
        }

        internal static unsafe int CWnd_SendMessageA(CWnd* this_, uint message, uint wParam, int lParam)
        {
            return SendMessage((HWND__*)*((int*)((byte*)this_ + 32)), message, wParam, lParam);
        }

        internal static unsafe int CWnd_SendMessage(CWnd* this_, uint message, uint wParam, int lParam)
        {
            // Both send wrappers end in the same SendMessage call with the handle from offset 32.
            return CWnd_SendMessageA(this_, message, wParam, lParam);
        }

        internal static unsafe void COppnaForetagDlg_Paste(COppnaForetagDlg* this_, PASTE_MODE pastemode)
        {
        }

        internal static unsafe void COppnaForetagDlg_Destructor(COppnaForetagDlg* this_)
        {
            COppnaForetagDlg_ScalarDeletingDestructor(this_, 0);
        }

        internal static unsafe CRuntimeClass* COppnaForetagDlg_GetBaseClass()
        {
            return CDialog_GetThisClass();
        }

        internal static unsafe AFX_MSGMAP* COppnaForetagDlg_GetMessageMap(COppnaForetagDlg* this_)
        {
            return COppnaForetagDlg_GetThisMessageMap();
        }

        internal static unsafe void COppnaForetagDlg_DropFiles(COppnaForetagDlg* this_, PASTE_MODE pastemode, HDROP__* hDropInfo)
        {
            // Like the CForetagDlg version, it ignores both arguments and runs
            // KorGuidenNyttForetag.
            KorGuidenNyttForetag();
        }

        /// <summary>
        /// Same as CForetagDlg_OnListSelection: only id 0 is forwarded, after adjusting back 168 bytes to the dialog
        /// object.
        /// </summary>
        internal static unsafe void COppnaForetagDlg_OnListSelection(COppnaForetagDlg* this_, uint id, CListItem* item)
        {
            if (id != 0u)
            {
            }
            else
            {
                COppnaForetagDlg_SelectItem((COppnaForetagDlg*)((byte*)this_ - 168), id, item);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool dbd(CInstallationsNyckelDlg* b)
        {
            // Reads back the byte at offset 2132 that cxg sets to 0. Any nonzero byte gives true.
            bool result = (*((byte*)((long)((ulong)b) + 2132L))) != 0;
            return result;
        }

        /// <summary>
        /// Placement new with the CLR tag returns _Where. The matching delete below is empty, so
        /// neither of them allocates or frees anything.
        /// </summary>
        internal static unsafe void* @new(uint _Size, void* _Where, e.__clr_placement_new_t _Tag)
        {
            return _Where;
        }

        internal static unsafe void delete(void* _Block, void* _Where, e.__clr_placement_new_t _Tag)
        {
        }

        internal static unsafe CObject* CObject_Construct(CObject* this_)
        {
            return this_;
        }

        internal static unsafe void CArchive_EnsureRead(CArchive* this_, void* lpBuf, uint nCount)
        {
            // Reads up to nCount bytes through CArchive_Read. Any short count, including 0, throws
            // an archive exception with code 3. For example, asking for 8 and getting 5 throws.
            uint read = CArchive_Read(this_, lpBuf, nCount);
            if (read != nCount)
            {
                AfxThrowArchiveException(3, 0);
            }
        }

        internal static unsafe ATL.CAtlReleaseManagedClassFactories* CAtlReleaseManagedClassFactories_Construct(ATL.CAtlReleaseManagedClassFactories* this_)
        {
            return this_;
        }

        internal static unsafe void* CPlex_Data(CPlex* this_)
        {
            // The payload starts 8 bytes past the start of the CPlex.
            return (void*)((byte*)this_ + 8);
        }

        internal static unsafe CEdisonExtraInfo* CEdisonExtraInfo_Assign(CEdisonExtraInfo* this_, CEdisonExtraInfo* _Right)
        {
            // Assignment ends in IErrorExtraInfo_Assign, which returns this_ without copying. The
            // AssignAlt pair behaves the same way.
            IErrorExtraInfo_Assign((Felhantering.IErrorExtraInfo*)this_, (Felhantering.IErrorExtraInfo*)_Right);
            return this_;
        }

        internal static unsafe Felhantering.IErrorExtraInfo* IErrorExtraInfo_Assign(Felhantering.IErrorExtraInfo* this_, Felhantering.IErrorExtraInfo* _Right)
        {
            return this_;
        }

        internal static unsafe CEdisonExtraInfo* CEdisonExtraInfo_AssignAlt(CEdisonExtraInfo* this_, CEdisonExtraInfo* _Right)
        {
            IErrorExtraInfo_AssignAlt((Felhantering.IErrorExtraInfo*)this_, (Felhantering.IErrorExtraInfo*)_Right);
            return this_;
        }

        internal static unsafe Felhantering.IErrorExtraInfo* IErrorExtraInfo_AssignAlt(Felhantering.IErrorExtraInfo* this_, Felhantering.IErrorExtraInfo* _Right)
        {
            return this_;
        }

        internal static unsafe void CSupportDlg_DoDataExchange(CSupportDlg* this_, CDataExchange* pDX)
        {
            CDialog_DoDataExchange((CWnd*)this_, pDX);
            // IDs 1053 and 1054 bind to the members at offsets 176 and 304, which are 128 bytes
            // apart.
            DDX_Control(pDX, 1053, ((CWnd*)((byte*)this_ + 176)));
            DDX_Control(pDX, 1054, ((CWnd*)((byte*)this_ + 304)));
        }

        internal static unsafe AFX_MSGMAP* CSupportDlg_GetMessageMap(CSupportDlg* this_)
        {
            return CSupportDlg_GetThisMessageMap();
        }

        internal static unsafe void* CGdiObject_GetSafeHandle(CGdiObject* this_)
        {
            int handle;
            if (this_ == null)
            {
                handle = 0;
            }
            else
            {
                // The GDI handle is the int at offset 4. CFont_GetLogFont reads this field
                // directly.
                handle = *((int*)((byte*)this_ + 4));
            }
            return (void*)handle;
        }

        /// <summary>
        /// Message 48 sets the font; a null CFont passes a null handle through CGdiObject_GetSafeHandle.
        /// </summary>
        internal static unsafe void CWnd_SetFont(CWnd* this_, CFont* pFont, int bRedraw)
        {
            // The handle is cast to uint for wParam, and bRedraw is passed as lParam.
            SendMessage((HWND__*)*((int*)((byte*)this_ + 32)), 48u, (uint)CGdiObject_GetSafeHandle((CGdiObject*)pFont), bRedraw);
        }

        internal static unsafe void CWnd_MoveWindow(CWnd* this_, tagRECT* lpRect, int bRepaint)
        {
            // Converts edges to position and size: x is left, y is top, width is right minus left,
            // and height is bottom minus top. For example, (10, 20, 110, 70) gives width 100 and
            // height 50.
            CWnd_MoveWindow(this_, *((int*)lpRect), *((int*)((byte*)lpRect + 4)), (*((int*)((byte*)lpRect + 8))) - (*((int*)lpRect)), (*((int*)((byte*)lpRect + 12))) - (*((int*)((byte*)lpRect + 4))), bRepaint);
        }

        internal static unsafe int CFont_CreateFontIndirect(CFont* this_, tagLOGFONTA* lpLogFont)
        {
            // The handle from CreateFontIndirectA is attached to this font, and the result of
            // CGdiObject_Attach is returned.
            return CGdiObject_Attach((CGdiObject*)this_, (void*)CreateFontIndirectA(lpLogFont));
        }

        internal static unsafe tagRECT* CRect_ToLPRECT(CRect* this_)
        {
            // This is a pure pointer cast, so it relies on CRect having the tagRECT layout.
            return (tagRECT*)this_;
        }

        internal static unsafe void CWnd_GetWindowRect(CWnd* this_, tagRECT* lpRect)
        {
            GetWindowRect(*((int*)((byte*)this_ + 32)), lpRect);
        }

        internal static unsafe int GetObject(void* h, int c, void* pv)
        {
            // Forwards to the ANSI GetObjectA, passing the handle, buffer size and buffer through
            // unchanged.
            return GetObjectA(h, c, pv);
        }

        internal static unsafe int CFont_GetLogFont(CFont* this_, tagLOGFONTA* pLogFont)
        {
            // Requests sizeof(tagLOGFONTA) bytes describing the handle at offset 4, written into
            // pLogFont. It returns the byte count from GetObjectA.
            return GetObject((void*)(*((int*)((byte*)this_ + 4))), sizeof(tagLOGFONTA), pLogFont);
        }

        internal static unsafe CFont* CFont_FromHandle(HFONT__* hFont)
        {
            // Looks the handle up through CGdiObject_FromHandle and casts the result to CFont*.
            return (CFont*)CGdiObject_FromHandle((void*)hFont);
        }
}
