// Jobs 16, 17, 19 and 20: the embedded browser site, strings and OLE, archive and plex, error
// extra info.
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
        const int DefaultAction = -2146697199;
        CCustomControlSite.XInternetSecurityManager* manager = null;
        Assert.Equal(DefaultAction, cuu(manager, null, null, null, 0));
        Assert.Equal(DefaultAction, cuv(manager, null));
        Assert.Equal(DefaultAction, cuw(manager, 0, null, 0));
        Assert.Equal(DefaultAction, cuz(manager, null, null, null, null, null, 0, 0));
        Assert.Equal(DefaultAction, cva(manager, null));
        Assert.Equal(DefaultAction, cvb(manager, 0, null, 0));
        IDispatch* dispatch = (IDispatch*) 0x1234;
        Assert.Equal(1, cuj(null, &dispatch));
        Assert.True(dispatch == null);
        long command = 0x0000000300000002;
        Assert.Equal(0, cvf(null, null, 1, (_tagOLECMD*) &command, null));
        Assert.Equal(0x0000000300000002, command);

        byte* site = New(8);
        int control = Module1.CreateWindowEntry(0, 0, "", null);
        ((int*) site)[1] = control;
        ctf((CCustomControlSite*) site);
        Assert.Null(Module1.Window(control));
        csv(null);
        Assert.True(csy((CCustomOccManager*) site, null) == site);
        Assert.True(dqg((CCustomOccManager*) site, null) == site);
    }

    [Fact]
    public void GuidsAreEqualOnlyWhenAllSixteenBytesAre()
    {
        Guid a = Guid.NewGuid();
        byte[] bytes = a.ToByteArray();
        Assert.Equal(1, IsEqualGUID((_GUID*) &a, (_GUID*) &a));
        foreach (int index in new[] { 0, 15 })
        {
            byte[] changed = (byte[]) bytes.Clone();
            changed[index] ^= 1;
            Guid b = new Guid(changed);
            Assert.Equal(0, IsEqualGUID((_GUID*) &a, (_GUID*) &b));
            Assert.False(cvh((_GUID*) &b, (_GUID*) &a));
        }
        Guid c = new Guid(bytes);
        Assert.True(cvh((_GUID*) &a, (_GUID*) &c));
    }

    [Fact, Trait("Needs", "32-bit")]
    public void StringsCompareCaseSensitively()
    {
        byte* strings = New(12);
        SetString(strings, "Abc");
        SetString(strings + 4, "Abc");
        SetString(strings + 8, "abc");
        ATL.CString* abc = (ATL.CString*) strings;
        Assert.True(CString_Equals(abc, Ansi("Abc")));
        Assert.False(CString_Equals(abc, Ansi("abc")));
        Assert.True(CString_NotEquals(abc, Ansi("Ab")));
        Assert.False(CString_NotEquals(abc, (ATL.CString*) (strings + 4)));
        Assert.True(CString_NotEquals(abc, (ATL.CString*) (strings + 8)));
        Assert.True(cim(abc, (ATL.CString*) (strings + 4)));
        Assert.False(cim(abc, (ATL.CString*) (strings + 8)));

        byte* one = New(4);
        SetString(one, "x");
        Assert.False(cli((ATL.CString*) one, (sbyte) 'x'));
        Assert.True(cli((ATL.CString*) one, (sbyte) 'y'));
        Assert.True(cli(abc, (sbyte) 'A'));
        Assert.True(cli((ATL.CString*) New(4), 0));
    }

    [Fact, Trait("Needs", "32-bit")]
    public void BstrsAreMadeFromAnsiMeasuredAndFreed()
    {
        int bstr;
        Assert.True(cvq((ATL.CComBSTR*) &bstr, Ansi("Företag")) == &bstr);
        Assert.Equal("Företag", Marshal.PtrToStringBSTR((IntPtr) bstr));
        Assert.Equal(7u, cvi((ATL.CComBSTR*) &bstr));
        Assert.False(cvo((ATL.CComBSTR*) &bstr));
        cvj((ATL.CComBSTR*) &bstr);
        cvq((ATL.CComBSTR*) &bstr, null);
        Assert.Equal(0, bstr);
        Assert.True(cvo((ATL.CComBSTR*) &bstr));
        Assert.Equal(0u, cvi((ATL.CComBSTR*) &bstr));
    }

    [Fact]
    public void FailedHresultsBecomeMemoryOrOleExceptions()
    {
        Assert.Throws<OutOfMemoryException>(() => cvp(-2147024882));
        COMException ole = Assert.Throws<COMException>(() => cvp(-2147467259));
        Assert.Equal(-2147467259, ole.ErrorCode);
    }

    [Fact, Trait("Needs", "32-bit")]
    public void BrowseDialogPreselectsItsFolderOnlyWhenInitialised()
    {
        CWnd* browse = Host.Window();
        Assert.Equal(0, SetSelProc((HWND__*) Handle(browse), 2, 0, (int) Ansi(@"C:\other")));
        Assert.Null(Entry(browse).Selection);
        Assert.Equal(0, SetSelProc((HWND__*) Handle(browse), 1, 0, (int) Ansi(@"C:\data")));
        Assert.Equal(@"C:\data", Entry(browse).Selection);
    }

    [Fact, Trait("Needs", "32-bit")]
    public void ArchivesReadExactlyOrThrowCauseThree()
    {
        byte* archive = New(28);
        byte* data = New(4);
        *(int*) data = 0x04030201;
        *(byte**) archive = data;
        *(byte**) (archive + 4) = data + 4;
        byte* read = New(4);
        dbf((CArchive*) archive, read, 3);
        Assert.Equal(0x030201, *(int*) read);
        CArchiveException e = Assert.Throws<CArchiveException>(() => dbf((CArchive*) archive, read, 2));
        Assert.Equal(3, e.m_cause);
        Assert.Equal(1, cse((CArchive*) archive));
        *(int*) (archive + 24) = 1;
        Assert.Equal(0, cse((CArchive*) archive));
        Assert.True(dbm((CPlex*) data) == data + 8);
    }

    [Fact]
    public void ErrorExtraInfoCopyAssignReturnsTheTarget()
    {
        CEdisonExtraInfo* target = (CEdisonExtraInfo*) New(4), source = (CEdisonExtraInfo*) New(4);
        Assert.True(dbp(target, source) == target);
        Assert.True(dqk(target, source) == target);
    }
}
