using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

internal partial class Module1
{
        /// <summary>
        /// True when the two strings compare equal, meaning the comparison helper returned 0.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool cim(ATL.CString* str1, ATL.CString* str2)
        {
            int num;
            if (CString_Compare(str1, CSimpleString_GetString((ATL.CSimpleString*)str2)) == 0)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            bool result = num != 0;
            return result;
        }

        internal static unsafe void cof(CMFCVisualManagerOffice2007* b, CRect* rectTabText)
        {
            CRect_Offset(rectTabText, -3, 0);
        }

        internal static unsafe int cog(CMFCVisualManager* b)
        {
            int result = 0;
            return result;
        }

        /// <summary>
        /// Returns 1 when col holds; otherwise defers to the base visual manager, which yields 0.
        /// </summary>
        internal static unsafe int coh(CMFCVisualManagerOffice2007* b)
        {
            int num;
            if (col(b) != 0)
            {
                num = 1;
            }
            else
            {
                num = cog((CMFCVisualManager*)b);
            }
            int result = num;
            return result;
        }

        internal static unsafe int coi(CMFCVisualManagerOffice2003* b)
        {
            int result = 1;
            return result;
        }

        internal static unsafe int coj(CMFCVisualManager* b)
        {
            int result = 0;
            return result;
        }

        /// <summary>
        /// Nonzero when either of the two global-data flags is set; both must be zero for 0.
        /// </summary>
        internal static unsafe int cok(AFX_GLOBAL_DATA* b)
        {
            int num;
            if (*((int*)((long)((ulong)b) + 392L)) == 0 && *((int*)((long)((ulong)b) + 388L)) == 0)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            int result = num;
            return result;
        }

        /// <summary>
        /// Requires the global value above 8, the global check in cok to be zero, and the visual
        /// manager's own flag to be set; any one failing gives 0.
        /// </summary>
        internal static unsafe int col(CMFCVisualManagerOffice2007* b)
        {
            int num;
            if (*((int*)((long)((ulong)GetGlobalData()) + 428L)) > 8 && cok(GetGlobalData()) == 0 && *((int*)((long)((ulong)b) + 524L)) != 0)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            int result = num;
            return result;
        }

        /// <summary>
        /// Uses the colour stored in this visual manager only when col allows it, otherwise falls
        /// back to the base manager's value.
        /// </summary>
        internal static unsafe uint com(CMFCVisualManagerOffice2007* b)
        {
            int num;
            if (col(b) != 0)
            {
                num = *((int*)((long)((ulong)b) + 36760L));
            }
            else
            {
                num = (int)djb((CMFCVisualManager*)b);
            }
            uint result = (uint)num;
            return result;
        }

        internal static unsafe uint con(CMFCVisualManagerOfficeXP* b)
        {
            uint result = (uint)(*((int*)((long)((ulong)b) + 200L)));
            return result;
        }

        internal static unsafe uint coo(CMFCVisualManagerOffice2003* b)
        {
            uint result = (uint)(*((int*)((long)((ulong)b) + 364L)));
            return result;
        }

        internal static unsafe int coq(CMFCVisualManagerOffice2003* b)
        {
            int num;
            if (*((int*)((long)((ulong)b) + 4L)) != 0)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            int result = num;
            return result;
        }

        internal static unsafe void cor(CWinAppEx* b)
        {
        }

        internal static unsafe void cos(CWinAppEx* b)
        {
        }

        internal static unsafe void cot(CWinAppEx* b)
        {
        }

        internal static unsafe void cou(CWinAppEx* b)
        {
        }

        internal static unsafe int cov(CWinAppEx* b, CWnd* A_0)
        {
            int result = 0;
            return result;
        }

        /// <summary>
        /// Fixed value of 5000 returned for every app.
        /// </summary>
        internal static unsafe uint cow(CWinApp* b)
        {
            uint result = 5000u;
            return result;
        }

        internal static unsafe void* cox(CWinApp* b)
        {
            void* result = null;
            return result;
        }

        internal static unsafe uint coy(CWinApp* b)
        {
            uint result = 0u;
            return result;
        }

        internal static unsafe int coz(CWinApp* b)
        {
            // Each of these six accessors tests one bit of the same flags word: 32, 16, 8, 4, 2
            // and 1 in turn, returning the masked bit rather than 0 or 1.
            int result = (*((int*)((long)((ulong)b) + 172L))) & 32;
            return result;
        }

        internal static unsafe int cpa(CWinApp* b)
        {
            int result = (*((int*)((long)((ulong)b) + 172L))) & 16;
            return result;
        }

        internal static unsafe int cpb(CWinApp* b)
        {
            int result = (*((int*)((long)((ulong)b) + 172L))) & 8;
            return result;
        }

        internal static unsafe int cpc(CWinApp* b)
        {
            int result = (*((int*)((long)((ulong)b) + 172L))) & 4;
            return result;
        }

        internal static unsafe int cpd(CWinApp* b)
        {
            int result = (*((int*)((long)((ulong)b) + 172L))) & 2;
            return result;
        }

        internal static unsafe int cpe(CWinApp* b)
        {
            int result = (*((int*)((long)((ulong)b) + 172L))) & 1;
            return result;
        }

        internal static int cpf()
        {
            int result = int.MaxValue;
            return result;
        }

        internal static unsafe void* AllocateBytes(uint _Bytes)
        {
            void* result = @new(_Bytes);
            return result;
        }

        internal static unsafe void cpk(std.bad_array_new_length* b)
        {
            cpm((std.bad_alloc*)b);
        }

        internal static unsafe void cpm(std.bad_alloc* b)
        {
            cpo((std.exception*)b);
        }

        /// <summary>
        /// Widens the requested size by 35 bytes, which must match the padding added when the block
        /// was allocated for over-alignment.
        /// </summary>
        internal static unsafe void cpr(void** _Ptr, uint* _Bytes)
        {
            *((int*)_Bytes) += 35;
            // The int just below the user pointer holds the address of the real allocation start;
            // it is read before the pointer is replaced.
            uint num2 = (uint)(*((int*)((long)((ulong)(*((int*)_Ptr))) + (long)unchecked(4 * -1))));
            uint num3 = (uint)(*((int*)_Ptr)) - num2;
            // The gap between user pointer and real start must be 4 to 35 bytes; any other gap
            // means the pointer did not come from the padded allocator, so the process stops.
            if (num3 >= 4u && num3 <= 35u)
            {
            }
            else
            {
                _invalid_parameter_noinfo_noreturn();
            }
            *((int*)_Ptr) = (int)num2;
        }

        internal static unsafe void* @new(uint _Size, void* _Where)
        {
            void* result = _Where;
            return result;
        }

        internal static unsafe void cps(std._Container_base0* b)
        {
        }

        internal static unsafe void cpt(std._Fake_proxy_ptr_impl* b)
        {
        }

        internal static unsafe std._Fake_proxy_ptr_impl* cpu(std._Fake_proxy_ptr_impl* b, std._Fake_allocator* A_0, std._Container_base0* A_1)
        {
            return b;
        }

        internal static unsafe void cpv(std._Iterator_base0* b, void* A_0)
        {
        }

        internal static unsafe int cpw(CWnd* b, uint message, uint wParam, int lParam)
        {
            int result = PostMessageA(*((int*)((long)((ulong)b) + 32L)), message, wParam, lParam);
            return result;
        }

        internal static unsafe int DispatchMessage(tagMSG* lpMsg)
        {
            int result = DispatchMessageA(lpMsg);
            return result;
        }

        internal static unsafe int CreateDirectory(sbyte* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
        {
            int result = CreateDirectoryA(lpPathName, lpSecurityAttributes);
            return result;
        }

        internal static unsafe CWinApp* AfxGetApp()
        {
            CWinApp* result = (CWinApp*)(*((int*)((long)((ulong)(AfxGetModuleState())) + 4L)));
            return result;
        }

        internal static unsafe int cpx(CWnd* b)
        {
            int result = SetForegroundWindow(*((int*)((long)((ulong)b) + 32L)));
            return result;
        }

        internal static unsafe int cpy(CWnd* b)
        {
            int result = IsIconic(*((int*)((long)((ulong)b) + 32L)));
            return result;
        }

        internal static unsafe CWnd* cpz(CWnd* b)
        {
            CWnd* result = djz(GetLastActivePopup(*((int*)((long)((ulong)b) + 32L))));
            return result;
        }

        internal static unsafe CWnd* cqa(sbyte* lpszClassName, sbyte* lpszWindowName)
        {
            CWnd* result = djz(FindWindowA(lpszClassName, lpszWindowName));
            return result;
        }

        internal static unsafe HICON__* cqb(CWinApp* b, sbyte* lpszResourceName)
        {
            HICON__* result = LoadCursorA(AfxFindResourceHandle(lpszResourceName, 12), lpszResourceName);
            return result;
        }

        internal static unsafe HICON__* cqc(CWinApp* b, uint nIDResource)
        {
            // Icons are found through resource type 14 and cursors through type 12, so the
            // resource lookup must name the same type as the loader.
            HICON__* result = LoadIconW(AfxFindResourceHandle((ushort)nIDResource, 14), (ushort)nIDResource);
            return result;
        }

        internal static unsafe HINSTANCE__* AfxGetInstanceHandle()
        {
            HINSTANCE__* result = (HINSTANCE__*)(*((int*)((long)((ulong)(AfxGetModuleState())) + 8L)));
            return result;
        }

        internal static unsafe CPoint* cqe(CPoint* b, int initX, int initY)
        {
            *((int*)b) = initX;
            *((int*)((long)((ulong)b) + 4L)) = initY;
            return b;
        }

        /// <summary>
        /// Centre point by integer division, truncating toward zero: a rect from (10,20) to (31,41)
        /// gives (20,30).
        /// </summary>
        internal static unsafe CPoint* cqf(CRect* b, CPoint* c)
        {
            cqe(c, (*((int*)b) + *((int*)((long)((ulong)b) + 8L))) / 2, (*((int*)((long)((ulong)b) + 4L)) + *((int*)((long)((ulong)b) + 12L))) / 2);
            CPoint* result = c;
            return result;
        }

        internal static unsafe void cqi(CObject* b)
        {
        }

        internal static unsafe int cql(CMFCHeaderCtrl* b)
        {
            int result = *((int*)((long)((ulong)b) + 172L));
            return result;
        }

        internal static unsafe CRuntimeClass* cqo()
        {
            CRuntimeClass* result = dkq();
            return result;
        }

        internal static unsafe AFX_MSGMAP* cqr(CEdisonDoc* b)
        {
            AFX_MSGMAP* result = cqs();
            return result;
        }

        internal static unsafe int cqv(CEdisonDoc* b)
        {
            int num;
            if (dkl((CDocument*)b) == 0)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            return num;
        }

        internal static unsafe int cqw(CEdisonDoc* b, sbyte* lpszPathName)
        {
            int result = 1;
            return result;
        }

        internal static unsafe void cqx(CEdisonDoc* b, CArchive* ar)
        {
            cse(ar);
        }

        internal static unsafe void cqy(CEdisonDoc* b)
        {
            SH_ladda_sets();
        }

        /// <summary>
        /// Hint 3 skips reloading the sets before views are told to update; every other hint
        /// reloads first.
        /// </summary>
        internal static unsafe void cqz(CEdisonDoc* b, int hint)
        {
            if (hint != 3)
            {
                cqy(b);
            }
            // Views are notified after any reload, so they always see the refreshed data.
            dkk((CDocument*)b, 0, hint, 0);
        }

        /// <summary>
        /// Callback form: the object must really be a CEdisonDoc, as it is cast without a check.
        /// </summary>
        internal static unsafe void cra(CObject* s, ushort p, sbyte* c, OMRITNINGSHINT hint)
        {
            CEdisonDoc* b = (CEdisonDoc*)s;
            cqz(b, (int)hint);
        }

        internal static unsafe void crb(CObject* s, ushort p, sbyte* c, OMRITNINGSHINT hint)
        {
            CEdisonDoc* b = (CEdisonDoc*)s;
            cqz(b, (int)hint);
        }

        internal static unsafe void crd(CDocument* b)
        {
        }

        internal static unsafe void cre(CDocument* b)
        {
        }

        internal static unsafe void crf(CDocument* b)
        {
        }

        internal static unsafe void crg(CDocument* b)
        {
        }

        internal static unsafe void crh(CDocument* b)
        {
        }

        internal static unsafe void cri(CDocument* b, int bModified)
        {
            *((int*)((long)((ulong)b) + 72L)) = bModified;
        }

        internal static unsafe int crj(CDocument* b)
        {
            int result = *((int*)((long)((ulong)b) + 72L));
            return result;
        }

        internal static unsafe void crr(CDocument* b)
        {
        }

        internal static unsafe void* csa(CDocument.CDocumentAdapter* b)
        {
            void* result = (void*)(*((int*)((long)((ulong)b) + 8L)));
            return result;
        }

        /// <summary>
        /// Returns 1 when bit 1 of the archive mode is clear, which is the storing direction; 0
        /// when loading.
        /// </summary>
        internal static unsafe int cse(CArchive* b)
        {
            int num;
            if (((*((int*)((long)((ulong)b) + 24L))) & 1) == 0)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            int result = num;
            return result;
        }

        internal static int abs(int _X)
        {
            int result = System.Math.Abs(_X);
            return result;
        }

        /// <summary>
        /// A null CDC gives a null handle rather than a fault; the same pattern appears in dcb for
        /// GDI objects.
        /// </summary>
        internal static unsafe HDC__* csl(CDC* b)
        {
            int num;
            if (b == null)
            {
                num = 0;
            }
            else
            {
                num = *((int*)((long)((ulong)b) + 4L));
            }
            HDC__* result = (HDC__*)num;
            return result;
        }

        internal static unsafe CSize* cnz(CSize* b)
        {
            *((int*)b) = 0;
            *((int*)((long)((ulong)b) + 4L)) = 0;
            return b;
        }

        internal static unsafe void csn(CWnd* b)
        {
            UpdateWindow(*((int*)((long)((ulong)b) + 32L)));
        }

        internal static unsafe CPBPreviewViewOptions* cso(CPBPreviewViewOptions* b)
        {
            *((sbyte*)b) = 1;
            *((sbyte*)((long)((ulong)b) + 1L)) = 1;
            return b;
        }

        internal static unsafe void csq(CSysteminfoDlg* b)
        {
            dcp(b, 0);
        }

        internal static unsafe void csv(CCustomOccManager* b)
        {
            ctc((COccManager*)b);
        }

        [SpecialName]
        internal static unsafe CNoTrackObject* csx(CNoTrackObject* b, CNoTrackObject* A_0)
        {
            return b;
        }

        internal static unsafe CCustomOccManager* csy(CCustomOccManager* b, CCustomOccManager* A_0)
        {
            csz((COccManager*)b, (COccManager*)A_0);
            CCustomOccManager* result = b;
            return result;
        }

        internal static unsafe COccManager* csz(COccManager* b, COccManager* A_0)
        {
            cta((CNoTrackObject*)b, (CNoTrackObject*)A_0);
            COccManager* result = b;
            return result;
        }

        internal static unsafe CNoTrackObject* cta(CNoTrackObject* b, CNoTrackObject* A_0)
        {
            CNoTrackObject* result = b;
            return result;
        }

        internal static unsafe CCustomOccManager* dqg(CCustomOccManager* b, CCustomOccManager* A_0)
        {
            dqh((COccManager*)b, (COccManager*)A_0);
            CCustomOccManager* result = b;
            return result;
        }

        internal static unsafe COccManager* dqh(COccManager* b, COccManager* A_0)
        {
            cta((CNoTrackObject*)b, (CNoTrackObject*)A_0);
            COccManager* result = b;
            return result;
        }

        internal static unsafe CNoTrackObject* csx(CNoTrackObject* b)
        {
            return b;
        }

        internal static unsafe void ctc(COccManager* b)
        {
            cvs((CNoTrackObject*)b);
        }

        internal static unsafe void ctf(CCustomControlSite* b)
        {
            dlq((COleControlSite*)b);
        }

        internal static unsafe IDocHostUIHandler2* cti(IDocHostUIHandler2* b)
        {
            ctj((IDocHostUIHandler*)b);
            return b;
        }

        internal static unsafe IDocHostUIHandler* ctj(IDocHostUIHandler* b)
        {
            cvr((IUnknown*)b);
            return b;
        }

        internal static unsafe IServiceProvider* ctl(IServiceProvider* b)
        {
            cvr((IUnknown*)b);
            return b;
        }

        internal static unsafe IInternetSecurityManager* ctn(IInternetSecurityManager* b)
        {
            cvr((IUnknown*)b);
            return b;
        }

        internal static unsafe IOleCommandTarget* ctp(IOleCommandTarget* b)
        {
            cvr((IUnknown*)b);
            return b;
        }

        /// <summary>
        /// Clears the out pointer and returns S_FALSE (1), so the host gets no external dispatch
        /// object.
        /// </summary>
        internal static unsafe int cuj(CCustomControlSite.XDocHostUIHandler* b, IDispatch** ppDispatch)
        {
            *((int*)ppDispatch) = 0;
            int result = 1;
            return result;
        }

        /// <summary>
        /// These security-manager methods all return the same HRESULT, which tells the browser to
        /// fall back to its default handling for that call.
        /// </summary>
        internal static unsafe int cuu(CCustomControlSite.XInternetSecurityManager* b, char* pwszUrl, byte* pbSecurityId, uint* pcbSecurityId, uint dwReserved)
        {
            int result = -2146697199;
            return result;
        }

        internal static unsafe int cuv(CCustomControlSite.XInternetSecurityManager* b, IInternetSecurityMgrSite** ppSite)
        {
            int result = -2146697199;
            return result;
        }

        internal static unsafe int cuw(CCustomControlSite.XInternetSecurityManager* b, uint dwZone, IEnumString** ppenumString, uint dwFlags)
        {
            int result = -2146697199;
            return result;
        }

        internal static unsafe int cuz(CCustomControlSite.XInternetSecurityManager* b, char* pwszUrl, _GUID* guidKey, byte** ppPolicy, uint* pcbPolicy, byte* pContext, uint cbContext, uint dwReserved)
        {
            int result = -2146697199;
            return result;
        }

        internal static unsafe int cva(CCustomControlSite.XInternetSecurityManager* b, IInternetSecurityMgrSite* pSite)
        {
            int result = -2146697199;
            return result;
        }

        internal static unsafe int cvb(CCustomControlSite.XInternetSecurityManager* b, uint dwZone, char* lpszPattern, uint dwFlags)
        {
            int result = -2146697199;
            return result;
        }

        /// <summary>
        /// Returns S_OK without touching prgCmds, so command states keep whatever the caller put
        /// there.
        /// </summary>
        internal static unsafe int cvf(CCustomControlSite.XOleCommandTarget* b, _GUID* pguidCmdGroup, uint cCmds, _tagOLECMD* prgCmds, _tagOLECMDTEXT* pCmdText)
        {
            int result = 0;
            return result;
        }

        /// <summary>
        /// Byte-wise comparison of all 16 bytes, in the manner of memcmp; returns 1 only when every
        /// byte matches.
        /// </summary>
        internal static unsafe int IsEqualGUID(_GUID* rguid1, _GUID* rguid2)
        {
            uint num = 16u;
            int num2;
            _GUID* ptr;
            _GUID* ptr2 = rguid2;
            ptr = rguid1;
            num2 = 0;
            byte b;
            byte b2;
            // The counter starts at 16, so this test always passes; the loop ends on the first
            // differing byte or after the last one.
            if (num != 0u)
            {
                while (true)
                {
                    b = *((byte*)ptr);
                    b2 = *((byte*)ptr2);
                    if (((uint)b) < (uint)b2)
                    {
                        num2 = -1;
                        break;
                    }
                    if (((uint)b) > (uint)b2)
                    {
                        num2 = 1;
                        break;
                    }
                    // Stopping at 1 rather than 0 keeps the pointers from stepping past the 16th
                    // byte.
                    if (num == 1u)
                    {
                        break;
                    }
                    num -= 1u;
                    ptr = (_GUID*)((long)((ulong)ptr) + 1L);
                    ptr2 = (_GUID*)((long)((ulong)ptr2) + 1L);
                }
            }
            int num3;
            if (num2 == 0)
            {
                num3 = 1;
            }
            else
            {
                num3 = 0;
            }
            int result = num3;
            return result;
        }

        /// <summary>
        /// Boolean form of IsEqualGUID for callers that need a one-byte bool across the native
        /// boundary.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool cvh(_GUID* guidOne, _GUID* guidOther)
        {
            int num;
            if (IsEqualGUID(guidOne, guidOther) != 0)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            bool result = num != 0;
            return result;
        }

        internal static unsafe uint cvi(ATL.CComBSTR* b)
        {
            uint result = SysStringLen(*((int*)b));
            return result;
        }

        internal static unsafe void cvj(ATL.CComBSTR* b)
        {
            SysFreeString(*((int*)b));
        }

        internal static uint cvk()
        {
            uint result = 3u;
            return result;
        }

        internal static unsafe ATL._ATL_SAFE_ALLOCA_IMPL.fj* cvl(ATL._ATL_SAFE_ALLOCA_IMPL.fj* b)
        {
            *((int*)b) = 0;
            return b;
        }

        internal static unsafe void cvm(void* p)
        {
            free(p);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool cvo(ATL.CComBSTR* b)
        {
            int num;
            if (*((int*)b) == 0)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            bool result = num != 0;
            return result;
        }

        /// <summary>
        /// E_OUTOFMEMORY (-2147024882) becomes an MFC memory exception; any other failure becomes
        /// an OLE exception carrying hr.
        /// </summary>
        internal static void cvp(int hr)
        {
            if (hr == -2147024882)
            {
                AfxThrowMemoryException();
            }
            else
            {
                AfxThrowOleException(hr);
            }
        }

        /// <summary>
        /// A null source yields a null BSTR; a non-null source that fails to convert raises out of
        /// memory instead of leaving a null string.
        /// </summary>
        internal static unsafe ATL.CComBSTR* cvq(ATL.CComBSTR* b, sbyte* pSrc)
        {
            if (pSrc != null)
            {
                *((int*)b) = A2WBSTR(pSrc, -1);
                if (cvo(b))
                {
                    cvp(-2147024882);
                }
            }
            else
            {
                *((int*)b) = 0;
            }
            ATL.CComBSTR* result = b;
            return result;
        }

        internal static int _AfxInitManaged()
        {
            int result = 0;
            return result;
        }

        internal static unsafe IUnknown* cvr(IUnknown* b)
        {
            return b;
        }

        internal static unsafe void cvs(CNoTrackObject* b)
        {
        }

        internal static unsafe void cvv(CForetagDlg* b, PASTE_MODE pastemode)
        {
        }

        internal static unsafe void cvw(CForetagDlg* b)
        {
            cwd(b, 0);
        }

        internal static unsafe CRuntimeClass* cvz()
        {
            CRuntimeClass* result = dic();
            return result;
        }

        internal static unsafe AFX_MSGMAP* cwg(CForetagDlg* b)
        {
            AFX_MSGMAP* result = cwh();
            return result;
        }

        internal static unsafe void cwn(CForetagDlg* b, PASTE_MODE pastemode, HDROP__* hDropInfo)
        {
            KorGuidenNyttForetag();
        }

        /// <summary>
        /// Only id 0 is forwarded; the 168-byte step back converts this interface pointer to the
        /// containing dialog before the call.
        /// </summary>
        internal static unsafe void cwq(CForetagDlg* b, uint id, CListItem* item)
        {
            if (id != 0u)
            {
            }
            else
            {
                cwr((CForetagDlg*)((long)((ulong)b) - 168L), id, item);
            }
        }

        internal static unsafe AFX_CLASSINIT* cwu(AFX_CLASSINIT* b, CRuntimeClass* pNewClass)
        {
            AfxClassInit(pNewClass);
            return b;
        }

        /// <summary>
        /// Each control ID is bound to a fixed member at its own offset; an ID and its offset must
        /// be changed together. Control 1179 sits after 1180 and 1181 in memory.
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
            AFX_MSGMAP* result = cxb();
            return result;
        }

        /// <summary>
        /// Clears the flag read by dbd before ending the dialog, so the flag stays false after this
        /// path.
        /// </summary>
        internal static unsafe void cxg(CInstallationsNyckelDlg* b)
        {
            *((sbyte*)((long)((ulong)b) + 2132L)) = 0;
            dmw((CDialog*)b);
        }

        /// <summary>
        /// On the browse-dialog initialised message (1), sends 1126 with lpData to preselect a
        /// folder; other messages are ignored and 0 is returned.
        /// </summary>
        internal static unsafe int SetSelProc(HWND__* hWnd, uint uMsg, int lParam, int lpData)
        {
            if (uMsg == 1u)
            {
                SendMessage(hWnd, 1126u, 1u, lpData);
            }
            int result = 0;
            return result;
        }

        /// <summary>
        /// Copies five license fields into the edit controls; field offsets 8, 12, 0, 4 and 20 map
        /// to the first five controls in order. ny_info is released afterwards and must not be used
        /// again.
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

        /// <summary>
        /// Returns false only for a string of exactly one character equal to ch2; empty, longer or
        /// different strings give true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool cli(ATL.CString* str1, sbyte ch2)
        {
            int num;
            if (dhs((ATL.CSimpleString*)str1) == 1 && dmq((ATL.CSimpleString*)str1, 0) == ch2)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            bool result = num != 0;
            return result;
        }

        internal static unsafe void cxq(CLockfixDlg* b)
        {
            cxv(b, 0);
        }

        internal static unsafe CRuntimeClass* cxs()
        {
            CRuntimeClass* result = dic();
            return result;
        }

        internal static unsafe void cxx(CLockfixDlg* b, CDataExchange* pDX)
        {
            CDialog_DoDataExchange((CWnd*)b, pDX);
            DDX_Control(pDX, 1068, ((CWnd*)((long)((ulong)b) + 168L)));
        }

        internal static unsafe AFX_MSGMAP* cxy(CLockfixDlg* b)
        {
            AFX_MSGMAP* result = cxz();
            return result;
        }

        internal static unsafe void cyd(CLicensKontroll* b, CDataExchange* pDX)
        {
            CDialog_DoDataExchange((CWnd*)b, pDX);
        }

        internal static unsafe AFX_MSGMAP* cye(CLicensKontroll* b)
        {
            AFX_MSGMAP* result = cyf();
            return result;
        }

        internal static unsafe CWnd* cyi(CWnd* b, int nID, int bOnlyPerm)
        {
            CWnd* result = cyi(*((int*)((long)((ulong)b) + 32L)), nID, bOnlyPerm);
            return result;
        }

        internal static unsafe CRuntimeClass* cyj()
        {
            CRuntimeClass* result = dni();
            return result;
        }

        internal static unsafe AFX_MSGMAP* cyp(CLockfixResult* b)
        {
            AFX_MSGMAP* result = cyq();
            return result;
        }

        internal static unsafe AFX_MSGMAP* cys(CNyVersionInfo* b)
        {
            AFX_MSGMAP* result = cyt();
            return result;
        }

        /// <summary>
        /// The dialog is shown only when cza holds; otherwise returns 0 without showing it.
        /// </summary>
        internal static unsafe int cyv(CNyVersionInfo* b)
        {
            int num;
            if (cza())
            {
                num = dij((CDialog*)b);
            }
            else
            {
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// Runs CNyVersionInfo_AssertValid before clearing the state with czb(false), then closes with result 1; cyx
        /// clears without cyz and closes with 0.
        /// </summary>
        internal static unsafe void cyw(CNyVersionInfo* b)
        {
            CNyVersionInfo_AssertValid(b);
            czb(false);
            dly((CDialog*)b, 1);
        }

        internal static unsafe void cyx(CNyVersionInfo* b)
        {
            czb(false);
            dly((CDialog*)b, 0);
        }

        internal static unsafe void cyy(CNyVersionInfo* b)
        {
            dly((CDialog*)b, 0);
        }

        internal static unsafe void czc(COpenFilesDlg* b)
        {
            cze(b, 0);
        }

        internal static unsafe void czg(COpenFilesDlg* b, CDataExchange* pDX)
        {
            CDialog_DoDataExchange((CWnd*)b, pDX);
            DDX_Control(pDX, 1000, ((CWnd*)((long)((ulong)b) + 168L)));
        }

        internal static unsafe AFX_MSGMAP* czh(COpenFilesDlg* b)
        {
            AFX_MSGMAP* result = czi();
            return result;
        }

        internal static unsafe HICON__* czl(COpenFilesDlg* b)
        {
            HICON__* result = (HICON__*)(*((int*)((long)((ulong)b) + 296L)));
            return result;
        }

        /// <summary>
        /// Returning 1 marks help requests as handled, so none are passed on from this dialog.
        /// </summary>
        internal static unsafe int czn(COpenFilesDlg* b, tagHELPINFO* A_0)
        {
            int result = 1;
            return result;
        }

        /// <summary>
        /// Inserts with mask 1 (text only), leaving state, image and lParam at zero.
        /// </summary>
        internal static unsafe int czo(CListCtrl* b, int nItem, sbyte* lpszItem)
        {
            int result = czo(b, 1u, nItem, lpszItem, 0u, 0u, 0, 0);
            return result;
        }

        /// <summary>
        /// Sends message 4105 with no arguments and returns the list's reply, which is the item
        /// count.
        /// </summary>
        internal static unsafe int czp(CListCtrl* b)
        {
            int result = SendMessage((HWND__*)*((int*)((long)((ulong)b) + 32L)), 4105u, 0u, 0);
            return result;
        }

        internal static unsafe int czq(CDC* b, int x, int y, HICON__* hIcon)
        {
            int result = DrawIcon(*((int*)((long)((ulong)b) + 4L)), x, y, hIcon);
            return result;
        }

        internal static unsafe void czr(CWnd* b, tagRECT* lpRect)
        {
            GetClientRect(*((int*)((long)((ulong)b) + 32L)), lpRect);
        }

        internal static unsafe CRect* cib(CRect* b)
        {
            *((int*)b) = 0;
            *((int*)((long)((ulong)b) + 4L)) = 0;
            *((int*)((long)((ulong)b) + 8L)) = 0;
            *((int*)((long)((ulong)b) + 12L)) = 0;
            return b;
        }

        internal static unsafe int czs(CWnd* b, uint message, uint wParam, int lParam)
        {
            int result = SendMessage((HWND__*)*((int*)((long)((ulong)b) + 32L)), message, wParam, lParam);
            return result;
        }

        internal static unsafe int czt(CWnd* b, uint message, uint wParam, int lParam)
        {
            int result = czs(b, message, wParam, lParam);
            return result;
        }

        internal static unsafe void czz(COppnaForetagDlg* b, PASTE_MODE pastemode)
        {
        }

        internal static unsafe void daa(COppnaForetagDlg* b)
        {
            dah(b, 0);
        }

        internal static unsafe CRuntimeClass* dad()
        {
            CRuntimeClass* result = dic();
            return result;
        }

        internal static unsafe AFX_MSGMAP* dak(COppnaForetagDlg* b)
        {
            AFX_MSGMAP* result = dal();
            return result;
        }

        internal static unsafe void dar(COppnaForetagDlg* b, PASTE_MODE pastemode, HDROP__* hDropInfo)
        {
            KorGuidenNyttForetag();
        }

        /// <summary>
        /// Same as cwq: only id 0 is forwarded, after adjusting back 168 bytes to the dialog
        /// object.
        /// </summary>
        internal static unsafe void dau(COppnaForetagDlg* b, uint id, CListItem* item)
        {
            if (id != 0u)
            {
            }
            else
            {
                dav((COppnaForetagDlg*)((long)((ulong)b) - 168L), id, item);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool dbd(CInstallationsNyckelDlg* b)
        {
            bool result = (*((byte*)((long)((ulong)b) + 2132L))) != 0;
            return result;
        }

        internal static unsafe void* @new(uint __unnamed000, void* _Where, e.__clr_placement_new_t __unnamed002)
        {
            void* result = _Where;
            return result;
        }

        internal static unsafe void delete(void* A_0, void* A_1, e.__clr_placement_new_t A_2)
        {
        }

        internal static unsafe CObject* dbe(CObject* b)
        {
            return b;
        }

        /// <summary>
        /// A short read is not tolerated: fewer bytes than nCount throws an archive exception with
        /// cause 3.
        /// </summary>
        internal static unsafe void dbf(CArchive* b, void* lpBuf, uint nCount)
        {
            uint num = dop(b, lpBuf, nCount);
            if (num != nCount)
            {
                AfxThrowArchiveException(3, 0);
            }
        }

        internal static unsafe ATL.CAtlReleaseManagedClassFactories* dbi(ATL.CAtlReleaseManagedClassFactories* b)
        {
            return b;
        }

        /// <summary>
        /// Data in a plex block starts 8 bytes past its header.
        /// </summary>
        internal static unsafe void* dbm(CPlex* b)
        {
            void* result = (void*)((long)((ulong)b) + 8L);
            return result;
        }

        internal static unsafe CEdisonExtraInfo* dbp(CEdisonExtraInfo* b, CEdisonExtraInfo* A_0)
        {
            dbq((Felhantering.IErrorExtraInfo*)b, (Felhantering.IErrorExtraInfo*)A_0);
            CEdisonExtraInfo* result = b;
            return result;
        }

        internal static unsafe Felhantering.IErrorExtraInfo* dbq(Felhantering.IErrorExtraInfo* b, Felhantering.IErrorExtraInfo* A_0)
        {
            Felhantering.IErrorExtraInfo* result = b;
            return result;
        }

        internal static unsafe CEdisonExtraInfo* dqk(CEdisonExtraInfo* b, CEdisonExtraInfo* A_0)
        {
            dql((Felhantering.IErrorExtraInfo*)b, (Felhantering.IErrorExtraInfo*)A_0);
            CEdisonExtraInfo* result = b;
            return result;
        }

        internal static unsafe Felhantering.IErrorExtraInfo* dql(Felhantering.IErrorExtraInfo* b, Felhantering.IErrorExtraInfo* A_0)
        {
            Felhantering.IErrorExtraInfo* result = b;
            return result;
        }

        internal static unsafe void dbt(CSupportDlg* b, CDataExchange* pDX)
        {
            CDialog_DoDataExchange((CWnd*)b, pDX);
            DDX_Control(pDX, 1053, ((CWnd*)((long)((ulong)b) + 176L)));
            DDX_Control(pDX, 1054, ((CWnd*)((long)((ulong)b) + 304L)));
        }

        internal static unsafe AFX_MSGMAP* dbu(CSupportDlg* b)
        {
            AFX_MSGMAP* result = dbv();
            return result;
        }

        internal static unsafe void* dcb(CGdiObject* b)
        {
            int num;
            if (b == null)
            {
                num = 0;
            }
            else
            {
                num = *((int*)((long)((ulong)b) + 4L));
            }
            void* result = (void*)num;
            return result;
        }

        /// <summary>
        /// Message 48 sets the font; a null CFont passes a null handle through dcb.
        /// </summary>
        internal static unsafe void dcc(CWnd* b, CFont* pFont, int bRedraw)
        {
            SendMessage((HWND__*)*((int*)((long)((ulong)b) + 32L)), 48u, (uint)dcb((CGdiObject*)pFont), bRedraw);
        }

        /// <summary>
        /// Converts the rect's corners to position plus size: (10,20)-(110,70) moves to (10,20)
        /// with width 100, height 50.
        /// </summary>
        internal static unsafe void dcd(CWnd* b, tagRECT* lpRect, int bRepaint)
        {
            dcd(b, *((int*)lpRect), *((int*)((long)((ulong)lpRect) + 4L)), (*((int*)((long)((ulong)lpRect) + 8L))) - (*((int*)lpRect)), (*((int*)((long)((ulong)lpRect) + 12L))) - (*((int*)((long)((ulong)lpRect) + 4L))), bRepaint);
        }

        internal static unsafe int dce(CFont* b, tagLOGFONTA* lpLogFont)
        {
            int result = dov((CGdiObject*)b, (void*)CreateFontIndirectA(lpLogFont));
            return result;
        }

        internal static unsafe tagRECT* dcj(CRect* b)
        {
            tagRECT* result = (tagRECT*)b;
            return result;
        }

        internal static unsafe void dck(CWnd* b, tagRECT* lpRect)
        {
            GetWindowRect(*((int*)((long)((ulong)b) + 32L)), lpRect);
        }

        internal static unsafe int GetObject(void* h, int c, void* pv)
        {
            int result = GetObjectA(h, c, pv);
            return result;
        }

        /// <summary>
        /// Fills the whole LOGFONT from the held font handle; the return is bytes written, 0 on
        /// failure.
        /// </summary>
        internal static unsafe int dcl(CFont* b, tagLOGFONTA* pLogFont)
        {
            int result = GetObject((void*)((IntPtr)(*((int*)((long)((ulong)b) + 4L)))), sizeof(tagLOGFONTA), pLogFont);
            return result;
        }

        internal static unsafe CFont* dcm(HFONT__* hFont)
        {
            CFont* result = (CFont*)dox((void*)hFont);
            return result;
        }
}
