// The dialogs and the command-line switches.
using System;
using Xunit;
using static Host;
using static Module1;

public unsafe class DialogTests
{
    /// <summary>
    /// True only when the CWnd embedded at offset has a window entry with control id id, whose
    /// parent is the dialog's window and whose Cwnd points back at that very member, the link
    /// CreateWindowEntry makes when it writes the handle at offset 32.
    /// </summary>
    private static bool IsChildBound(void* dialog, int offset, int id)
    {
        WindowEntry control = Entry((byte*) dialog + offset);
        return control != null && control.Id == id && control.Parent == Handle(dialog) && control.Cwnd == (IntPtr) ((byte*) dialog + offset);
    }

    [Fact]
    public void AutoUpdateSettingsSeedsTheCheckBoxAndStoresAnyCheckAsOne()
    {
        CAutoUpdateSettingsDialog* dialog = Dialog<CAutoUpdateSettingsDialog>();
        // Binds the CButton at 168 to control 1065; the check-box calls below act on that window.
        CAutoUpdateSettingsDialog_DoDataExchange(dialog, Exchange(dialog));
        Assert.True(IsChildBound(dialog, 168, 1065));
        CButton* check = (CButton*) ((byte*) dialog + 168);
        *((byte*) dialog + 296) = 1;
        // Byte 296 holds the auto-update flag; with it at 1, OnInitDialog returns 1 and checks the
        // box.
        Assert.Equal(1, CAutoUpdateSettingsDialog_OnInitDialog(dialog));
        Assert.Equal(1, CButton_GetCheck(check));

        *((byte*) dialog + 296) = 0;
        // 2 is BST_INDETERMINATE, yet OnOK stores 1, so any nonzero check becomes true; OnOK also
        // ends the dialog with IDOK, 1.
        CButton_SetCheck(check, 2);
        CAutoUpdateSettingsDialog_OnOK(dialog);
        Assert.Equal(1, *((byte*) dialog + 296));
        Assert.Equal(1, Entry(dialog).Result);
        Assert.True(CAutoUpdateSettingsDialog_GetAutoUpdate(dialog));
        CButton_SetCheck(check, 0);
        CAutoUpdateSettingsDialog_OnOK(dialog);
        Assert.False(CAutoUpdateSettingsDialog_GetAutoUpdate(dialog));
        Assert.Equal(0, CAutoUpdateSettingsDialog_OnCreate((CWnd*) dialog, null));
        // Constructing the AFX_CLASSINIT is expected to put the dialog's runtime class at the head
        // of ClassList.
        AFX_CLASSINIT_Construct(null, CAutoUpdateSettingsDialog_GetRuntimeClass());
        Assert.True(ClassList == CAutoUpdateSettingsDialog_GetRuntimeClass());
        // An AFX_MSGMAP begins with the function that returns its base map, which must be
        // CDialog's so that unhandled messages reach CDialog.
        Assert.True(*(void**) CAutoUpdateSettingsDialog_GetMessageMap(dialog) == CDialog_GetThisMessageMap());
    }

    [Fact]
    public void AutoUpdateSettingsLeavesTheCheckBoxWhenTheBaseFails()
    {
        byte* dialog = New(sizeof(CAutoUpdateSettingsDialog));
        // No window is made for the dialog block itself, only for the check box, and that one has
        // no parent; the base OnInitDialog then fails, 0 comes back and the check stays 0 although
        // byte 296 is 1.
        Module1.CreateWindowEntry(0, 1065, "", dialog + 168);
        dialog[296] = 1;
        Assert.Equal(0, CAutoUpdateSettingsDialog_OnInitDialog((CAutoUpdateSettingsDialog*) dialog));
        Assert.Equal(0, Entry(dialog + 168).Check);
    }

    [Fact]
    public void DemoDialogsReadTheirFlagsAndShowWithDefaultProcessing()
    {
        CDemoInfo* info = Dialog<CDemoInfo>();
        CDemoSper* sper = Dialog<CDemoSper>();
        Assert.False(CDemoInfo_GetAskAutomatically(info));
        Assert.False(CDemoSper_GetAutoMation(sper));
        *((byte*) info + 176) = 1;
        *((byte*) sper + 172) = 1;
        // GetAskAutomatically reads byte 176 of CDemoInfo and GetAutoMation reads byte 172 of
        // CDemoSper.
        Assert.True(CDemoInfo_GetAskAutomatically(info));
        Assert.True(CDemoSper_GetAutoMation(sper));
        CDemoInfo_OnShowWindow((CWnd*) info, 1, 0);
        // A bare 168-byte block with no window makes OnShowWindow throw, where the real dialog's
        // call does not.
        Assert.Throws<InvalidOperationException>(() => CDemoInfo_OnShowWindow((CWnd*) New(168), 1, 0));
        Assert.True(CDemoInfo_GetMessageMap(info) != CDemoSper_GetMessageMap(sper));
    }

    [Fact]
    public void CommandLineSwitchesReadTheirOwnBytes()
    {
        CDraravoCommandLineInfo* info = (CDraravoCommandLineInfo*) New(sizeof(CDraravoCommandLineInfo));
        *((byte*) info + 44) = 1;
        *((byte*) info + 46) = 1;
        *(int*) ((byte*) info + 48) = 7;
        // Each getter reads only its own slot: bytes 44, 45, 46 and 52 as bools and the int at 48.
        // The false results rely on New leaving 45 and 52 at zero.
        Assert.True(CDraravoCommandLineInfo_Get_bIsOptionXbrlSelected(info));
        Assert.False(CDraravoCommandLineInfo_Get_bOptionAbolFinished(info));
        Assert.True(CDraravoCommandLineInfo_Get_bXMLControlloSather(info));
        Assert.False(CDraravoCommandLineInfo_Get_bSearchPidFieldsSelected(info));
        Assert.Equal(7, (int) CDraravoCommandLineInfo_Get_draravoProgIdFieldsSelected(info));
        *((byte*) info + 44) = 0;
        *((byte*) info + 45) = 1;
        *((byte*) info + 52) = 1;
        // Clearing 44 and setting 45 and 52 flips only those three getters.
        Assert.False(CDraravoCommandLineInfo_Get_bIsOptionXbrlSelected(info));
        Assert.True(CDraravoCommandLineInfo_Get_bOptionAbolFinished(info));
        Assert.True(CDraravoCommandLineInfo_Get_bSearchPidFieldsSelected(info));
    }

    /// <summary>
    /// The offsets below follow the 32-bit layout, so the test is marked for it.
    /// </summary>
    [Fact, Trait("Needs", "32-bit")]
    public void InstallationKeyDialogBindsFifteenControlsAndShowsTheLicenceInOrder()
    {
        CInstallationsNyckelDlg* dialog = Dialog<CInstallationsNyckelDlg>();
        cwz(dialog, Exchange(dialog));
        // Ids 1 and 2 are IDOK and IDCANCEL.
        int[] ids = { 1073, 1074, 1075, 1076, 1079, 1173, 1174, 1175, 1176, 1180, 1181, 1179, 1, 2, 1182 };
        for (int i = 0; i < ids.Length; i++)
        {
            // Each control is a 128-byte CWnd starting at 208; the thirteenth, id 1, sits at 208 +
            // 128 × 12 = 1744.
            Assert.True(IsChildBound(dialog, 208 + 128 * i, ids[i]), "control " + ids[i]);
        }

        // A 24-byte licence with strings at 0, 4, 8, 12 and 20; offset 16 keeps whatever New gave
        // it.
        byte* licence = New(24);
        foreach (int offset in new[] { 0, 4, 8, 12, 20 })
        {
            SetString(licence + offset, "field" + offset);
        }
        int live = LiveBlocks.Count;
        cxi(dialog, (CLicenseInfo*) licence);
        // cxi writes the fields in the order 8, 12, 0, 4, 20 into the first five controls, so the
        // control at 208 shows field8 and the one at 720 shows field20.
        string[] shown = { "field8", "field12", "field0", "field4", "field20" };
        for (int i = 0; i < shown.Length; i++)
        {
            Assert.Equal(shown[i], Entry((byte*) dialog + 208 + 128 * i).Text);
        }
        // cxi leaves six fewer live blocks, the licence's own among them, so the caller must not
        // use or free the licence afterwards.
        Assert.Equal(live - 6, LiveBlocks.Count);
        Assert.False(LiveBlocks.ContainsKey((IntPtr) licence));
    }

    [Fact]
    public void InstallationKeyCancelClearsTheFlagAndCancels()
    {
        CInstallationsNyckelDlg* dialog = Dialog<CInstallationsNyckelDlg>();
        *((byte*) dialog + 2132) = 1;
        // dbd reads the flag byte at 2132.
        Assert.True(dbd(dialog));
        // cxg clears that flag and ends the dialog with IDCANCEL, 2.
        cxg(dialog);
        Assert.False(dbd(dialog));
        Assert.Equal(2, Entry(dialog).Result);
    }

    [Fact]
    public void NewVersionInfoShowsOnlyWhileFlaggedAndItsButtonsEndIt()
    {
        SetShowNyVersionInfo(false);
        int windows = Module1.Windows.Count;
        // With the flag off, DoModal returns 0 and creates no window entry; with it on, DoModal
        // returns 2.
        Assert.Equal(0, CNyVersionInfo_DoModal((CNyVersionInfo*) New(sizeof(CNyVersionInfo))));
        Assert.Equal(windows, Module1.Windows.Count);
        SetShowNyVersionInfo(true);
        Assert.Equal(2, CNyVersionInfo_DoModal((CNyVersionInfo*) New(sizeof(CNyVersionInfo))));

        CNyVersionInfo* dialog = Dialog<CNyVersionInfo>();
        // OnClose ends the dialog with 0 and leaves the flag set; OnOK ends it with 1 and OnCancel
        // with 0, and both of them clear the flag.
        CNyVersionInfo_OnClose(dialog);
        Assert.Equal(0, Entry(dialog).Result);
        Assert.True(GetShowNyVersionInfo());
        CNyVersionInfo_OnOK(dialog);
        Assert.Equal(1, Entry(dialog).Result);
        Assert.False(GetShowNyVersionInfo());
        SetShowNyVersionInfo(true);
        CNyVersionInfo_OnCancel(dialog);
        Assert.Equal(0, Entry(dialog).Result);
        Assert.False(GetShowNyVersionInfo());
        Assert.True(*(void**) CNyVersionInfo_GetMessageMap(dialog) == CDialog_GetThisMessageMap());
    }

    [Fact]
    public void NewVersionInfoOkAssertsTheDialogBeforeClearingTheFlag()
    {
        CNyVersionInfo* dialog = Dialog<CNyVersionInfo>();
        DestroyWindowEntry(Handle(dialog));
        *(int*) ((byte*) dialog + 32) = Module1.Windows.Count;
        SetShowNyVersionInfo(true);
        Assert.Throws<InvalidOperationException>(() => CNyVersionInfo_OnOK(dialog));
        Assert.True(GetShowNyVersionInfo());
    }

    [Fact]
    public void OtherDialogsBindTheirControlsAndTearDownWithoutFreeing()
    {
        CLockfixDlg* lockfix = Dialog<CLockfixDlg>();
        CLockfixDlg_DoDataExchange(lockfix, Exchange(lockfix));
        Assert.True(IsChildBound(lockfix, 168, 1068));
        CSupportDlg* support = Dialog<CSupportDlg>();
        CSupportDlg_DoDataExchange(support, Exchange(support));
        // CSupportDlg binds two controls 128 bytes apart: 1053 at 176 and 1054 at 304.
        Assert.True(IsChildBound(support, 176, 1053) && IsChildBound(support, 304, 1054));
        CLicensKontroll* licence = Dialog<CLicensKontroll>();
        int windows = Module1.Windows.Count;
        // cyd makes no window entry, so it binds no control.
        cyd(licence, Exchange(licence));
        Assert.Equal(windows, Module1.Windows.Count);

        int control = Handle((byte*) lockfix + 168), dialog = Handle(lockfix);
        // The destructor destroys the dialog's window and, with it, the child control's window,
        // but the block stays in LiveBlocks, so freeing it is left to the caller.
        CLockfixDlg_Destructor(lockfix);
        Assert.Null(Module1.Window(dialog));
        Assert.Null(Module1.Window(control));
        Assert.True(LiveBlocks.ContainsKey((IntPtr) lockfix));
        CSysteminfoDlg* info = Dialog<CSysteminfoDlg>();
        dialog = Handle(info);
        CSysteminfoDlg_Destructor(info);
        Assert.Null(Module1.Window(dialog));
        Assert.True(LiveBlocks.ContainsKey((IntPtr) info));
        // CLockfixResult_GetMessageMap is called with null, so it must not read its object.
        AFX_MSGMAP*[] maps = { CLockfixDlg_GetMessageMap(lockfix), cye(licence), CLockfixResult_GetMessageMap(null), CSupportDlg_GetMessageMap(support) };
        foreach (AFX_MSGMAP* map in maps)
        {
            Assert.True(*(void**) map == CDialog_GetThisMessageMap());
        }
    }

    [Fact, Trait("Needs", "32-bit")]
    public void OpenFilesListsItsFilesAndUserListSelectsAll()
    {
        COpenFilesDlg* files = Dialog<COpenFilesDlg>();
        COpenFilesDlg_DoDataExchange(files, Exchange(files));
        Assert.True(IsChildBound(files, 168, 1000));
        CListCtrl* list = (CListCtrl*) ((byte*) files + 168);
        // b.dat goes in at 0; a.dat at 0 pushes it to 1; the index 5 given for c.dat is clamped to
        // the count, 2, which is returned.
        Assert.Equal(0, CListCtrl_InsertItem(list, 0, Ansi("b.dat")));
        Assert.Equal(0, CListCtrl_InsertItem(list, 0, Ansi("a.dat")));
        Assert.Equal(2, CListCtrl_InsertItem(list, 5, Ansi("c.dat")));
        Assert.Equal(3, CListCtrl_GetItemCount(list));
        Assert.Equal("a.dat b.dat c.dat", string.Join(" ", Entry(list).Items.ConvertAll(item => item.Text)));
        *(int*) ((byte*) files + 296) = 9;
        // The icon handle is the int at 296, returned as it stands.
        Assert.True(COpenFilesDlg_GetIcon(files) == (HICON__*) 9);
        // OnHelpInfo returns 1 even for a null HELPINFO.
        Assert.Equal(1, COpenFilesDlg_OnHelpInfo(files, null));
        int dialog = Handle(files);
        COpenFilesDlg_Destructor(files);
        Assert.Null(Module1.Window(dialog));

        byte* users = New(sizeof(CUserListDlg));
        // Built by hand: the dialog's window at users and the list at 168 with id 1001 as its
        // child, each handle written at offset 32 of its CWnd.
        Module1.CreateWindowEntry(0, 0, "", users);
        Module1.CreateWindowEntry(Handle(users), 1001, "", users + 168);
        for (int i = 0; i < 3; i++)
        {
            CListCtrl_InsertItem((CListCtrl*) (users + 168), i, Ansi("user" + i));
        }
        // OnSelectAll leaves each of the three items with state exactly 2, LVIS_SELECTED.
        CUserListDlg_OnSelectAll((CUserListDlg*) users);
        Assert.All(Entry(users + 168).Items, item => Assert.Equal(2u, item.State));
    }
}
