// The embedded browser site, strings and OLE, archive and plex, error extra info.
using System;
using System.Runtime.InteropServices;
using Xunit;
using static Host;
using static Module1;

public unsafe class OleTests
{
    [Fact]
    public void BrowserSiteAnswersTheDefaultsAndGivesNoExternal()
    {
        // Every security-manager method is called with a null this and still returns
        // DefaultAction, so none of them reads the site.
        const int DefaultAction = -2146697199;
        CCustomControlSite.XInternetSecurityManager* manager = null;
        Assert.Equal(DefaultAction, XInternetSecurityManager_GetSecurityId(manager, null, null, null, 0));
        Assert.Equal(DefaultAction, XInternetSecurityManager_GetSecuritySite(manager, null));
        Assert.Equal(DefaultAction, XInternetSecurityManager_GetZoneMappings(manager, 0, null, 0));
        Assert.Equal(DefaultAction, XInternetSecurityManager_QueryCustomPolicy(manager, null, null, null, null, null, 0, 0));
        Assert.Equal(DefaultAction, XInternetSecurityManager_SetSecuritySite(manager, null));
        Assert.Equal(DefaultAction, XInternetSecurityManager_SetZoneMapping(manager, 0, null, 0));
        IDispatch* dispatch = (IDispatch*) 0x1234;
        // GetExternal returns 1 and writes null through its out pointer, overwriting the dummy
        // value.
        Assert.Equal(1, XDocHostUIHandler_GetExternal(null, &dispatch));
        Assert.True(dispatch == null);
        // _tagOLECMD is two 32-bit fields, so one long packs command 2 in the low half and flags 3
        // in the high half. QueryStatus must return 0 and leave both halves untouched.
        long command = 0x0000000300000002;
        Assert.Equal(0, XOleCommandTarget_QueryStatus(null, null, 1, (_tagOLECMD*) &command, null));
        Assert.Equal(0x0000000300000002, command);

        // The site's second word is its control's window handle, and the destructor destroys that
        // window.
        byte* site = New(8);
        int control = Module1.CreateWindowEntry(0, 0, "", null);
        ((int*) site)[1] = control;
        CCustomControlSite_Destructor((CCustomControlSite*) site);
        Assert.Null(Module1.Window(control));
        CCustomOccManager_Destructor(null);
        // Both assignment operators accept a null source and return the target.
        Assert.True(CCustomOccManager_Assign((CCustomOccManager*) site, null) == site);
        Assert.True(CCustomOccManager_AssignAlt((CCustomOccManager*) site, null) == site);
    }

    [Fact]
    public void GuidsAreEqualOnlyWhenAllSixteenBytesAre()
    {
        Guid a = Guid.NewGuid();
        byte[] bytes = a.ToByteArray();
        Assert.Equal(1, IsEqualGUID((_GUID*) &a, (_GUID*) &a));
        // Flipping one bit in the first byte and then in the last byte checks that the comparison
        // covers both ends of the 16 bytes.
        foreach (int index in new[] { 0, 15 })
        {
            byte[] changed = (byte[]) bytes.Clone();
            changed[index] ^= 1;
            Guid b = new Guid(changed);
            Assert.Equal(0, IsEqualGUID((_GUID*) &a, (_GUID*) &b));
            Assert.False(GUID_Equals((_GUID*) &b, (_GUID*) &a));
        }
        Guid c = new Guid(bytes);
        Assert.True(GUID_Equals((_GUID*) &a, (_GUID*) &c));
    }

    [Fact, Trait("Needs", "32-bit")]
    public void StringsCompareCaseSensitively()
    {
        byte* strings = New(12);
        SetString(strings, "Abc");
        SetString(strings + 4, "Abc");
        SetString(strings + 8, "abc");
        ATL.CString* abc = (ATL.CString*) strings;
        // Both comparisons take either raw ANSI text or another CString. "Abc" against "abc"
        // differs, so the comparison is case-sensitive, and the prefix "Ab" also differs.
        Assert.True(CString_Equals(abc, Ansi("Abc")));
        Assert.False(CString_Equals(abc, Ansi("abc")));
        Assert.True(CString_NotEquals(abc, Ansi("Ab")));
        Assert.False(CString_NotEquals(abc, (ATL.CString*) (strings + 4)));
        Assert.True(CString_NotEquals(abc, (ATL.CString*) (strings + 8)));
        Assert.True(CString_Equals(abc, (ATL.CString*) (strings + 4)));
        Assert.False(CString_Equals(abc, (ATL.CString*) (strings + 8)));

        byte* one = New(4);
        SetString(one, "x");
        // The character overloads match only a one-character string equal to that character. "x"
        // equals 'x' and "Abc" does not equal 'A'. A zeroed CString, whose buffer pointer is null,
        // differs even from 0.
        Assert.False(CString_NotEquals((ATL.CString*) one, (sbyte) 'x'));
        Assert.True(CString_NotEquals((ATL.CString*) one, (sbyte) 'y'));
        Assert.True(CString_NotEquals(abc, (sbyte) 'A'));
        Assert.True(CString_NotEquals((ATL.CString*) New(4), 0));
    }

    [Fact, Trait("Needs", "32-bit")]
    public void BstrsAreMadeFromAnsiMeasuredAndFreed()
    {
        int bstr;
        // The code page 1252 bytes from Ansi come back as "Företag", seven characters.
        // Constructing from null leaves the slot at 0, which counts as null with length 0.
        Assert.True(CComBSTR_Construct((ATL.CComBSTR*) &bstr, Ansi("Företag")) == &bstr);
        Assert.Equal("Företag", Marshal.PtrToStringBSTR((IntPtr) bstr));
        Assert.Equal(7u, CComBSTR_Length((ATL.CComBSTR*) &bstr));
        Assert.False(CComBSTR_IsNull((ATL.CComBSTR*) &bstr));
        CComBSTR_Destructor((ATL.CComBSTR*) &bstr);
        CComBSTR_Construct((ATL.CComBSTR*) &bstr, null);
        Assert.Equal(0, bstr);
        Assert.True(CComBSTR_IsNull((ATL.CComBSTR*) &bstr));
        Assert.Equal(0u, CComBSTR_Length((ATL.CComBSTR*) &bstr));
    }

    [Fact]
    public void FailedHresultsBecomeMemoryOrOleExceptions()
    {
        // The first failure code becomes OutOfMemoryException. The second becomes a COMException
        // that keeps the code as its ErrorCode.
        Assert.Throws<OutOfMemoryException>(() => AtlThrowImpl(-2147024882));
        COMException ole = Assert.Throws<COMException>(() => AtlThrowImpl(-2147467259));
        Assert.Equal(-2147467259, ole.ErrorCode);
    }

    [Fact, Trait("Needs", "32-bit")]
    public void BrowseDialogPreselectsItsFolderOnlyWhenInitialised()
    {
        CWnd* browse = Host.Window();
        // Message 2 leaves the browse window's selection unset, and message 1 sets it to the path
        // passed in the last argument. Both return 0.
        Assert.Equal(0, SetSelProc((HWND__*) Handle(browse), 2, 0, (int) Ansi(@"C:\other")));
        Assert.Null(Entry(browse).Selection);
        Assert.Equal(0, SetSelProc((HWND__*) Handle(browse), 1, 0, (int) Ansi(@"C:\data")));
        Assert.Equal(@"C:\data", Entry(browse).Selection);
    }

    [Fact, Trait("Needs", "32-bit")]
    public void ArchivesReadExactlyOrThrowCauseThree()
    {
        // The archive's first two words are its current and end pointers over a 4-byte buffer.
        // Reading 3 bytes copies 01 02 03 little-endian as 0x030201, leaving 1 byte, so asking for
        // 2 throws with cause 3.
        byte* archive = New(sizeof(CArchive));
        byte* data = New(4);
        *(int*) data = 0x04030201;
        *(byte**) archive = data;
        *(byte**) (archive + 4) = data + 4;
        byte* read = New(4);
        CArchive_EnsureRead((CArchive*) archive, read, 3);
        Assert.Equal(0x030201, *(int*) read);
        CArchiveException e = Assert.Throws<CArchiveException>(() => CArchive_EnsureRead((CArchive*) archive, read, 2));
        Assert.Equal(3, e.m_cause);
        // IsStoring is 1 while the word at offset 24 is zero, and 0 once that word is set.
        Assert.Equal(1, CArchive_IsStoring((CArchive*) archive));
        *(int*) (archive + 24) = 1;
        Assert.Equal(0, CArchive_IsStoring((CArchive*) archive));
        // A plex's data begins 8 bytes past its start.
        Assert.True(CPlex_Data((CPlex*) data) == data + 8);
    }

    [Fact]
    public void ErrorExtraInfoCopyAssignReturnsTheTarget()
    {
        CEdisonExtraInfo* target = (CEdisonExtraInfo*) New(sizeof(CEdisonExtraInfo)), source = (CEdisonExtraInfo*) New(sizeof(CEdisonExtraInfo));
        // Both assignment operators return the target.
        Assert.True(CEdisonExtraInfo_Assign(target, source) == target);
        Assert.True(CEdisonExtraInfo_AssignAlt(target, source) == target);
    }
}
