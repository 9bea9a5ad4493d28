// The visual manager, the window helpers and the app object.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;
using static Host;
using static Module1;

public unsafe class WindowTests
{
    /// <summary>
    /// The global-data block is read as ints, so index i is byte offset 4i.
    /// </summary>
    private static int* GlobalData => (int*) GetGlobalData();

    [Fact]
    public void Office2007StyleHoldsOnlyAboveEightBitsWithoutHighContrast()
    {
        // The style needs the manager's flag at offset 524. While the style holds, com returns the
        // colour at 36760, and otherwise it falls back to GlobalData[0].
        byte* manager = New(sizeof(CMFCVisualManagerOffice2007));
        *(int*) (manager + 524) = 1;
        *(int*) (manager + 36760) = 0x123456;
        GlobalData[0] = 0x0F0F0F;
        CMFCVisualManagerOffice2007* m = (CMFCVisualManagerOffice2007*) manager;
        Assert.Equal(1, CMFCVisualManagerOffice2007_IsStyleActive(m));
        Assert.Equal(1, CMFCVisualManagerOffice2007_IsHighlightWholeMenuItem(m));
        Assert.Equal(0x123456u, com(m));
        Assert.Equal(1, CMFCVisualManagerOffice2007_IsSelected(m));
        Assert.Equal(1, CMFCVisualManagerOffice2007_IsDrawDialogEdge(m));
        // Setting either global word at 388 or 392 turns the style off. Each is cleared again so
        // the next case starts from the active state.
        foreach (int offset in new[] { 388, 392 })
        {
            GlobalData[offset / 4] = 1;
            Assert.Equal(0, CMFCVisualManagerOffice2007_IsStyleActive(m));
            Assert.Equal(0, CMFCVisualManagerOffice2007_IsDrawDialogEdge(m));
            GlobalData[offset / 4] = 0;
        }
        // Index 107 at 8 drops the style, and com then returns the fallback colour. Setting it
        // back to 32 restores the global for other tests, and clearing the flag at 524 alone then
        // turns the style off.
        GlobalData[107] = 8;
        Assert.Equal(0, CMFCVisualManagerOffice2007_IsStyleActive(m));
        Assert.Equal(0, CMFCVisualManagerOffice2007_IsHighlightWholeMenuItem(m));
        Assert.Equal(0x0F0F0Fu, com(m));
        GlobalData[107] = 32;
        *(int*) (manager + 524) = 0;
        Assert.Equal(0, CMFCVisualManagerOffice2007_IsStyleActive(m));
    }

    [Fact]
    public void Office2007DialogControlsMenusAndTabs()
    {
        byte* manager = New(sizeof(CMFCVisualManagerOffice2007));
        CMFCVisualManagerOffice2007* m = (CMFCVisualManagerOffice2007*) manager;
        // Of 9, 10 and 11 at offset 49152, only 10 marks dialog controls as the manager's to draw.
        // The other two give 0 and 13.
        foreach (int value in new[] { 9, 11 })
        {
            *(int*) (manager + 49152) = value;
            Assert.Equal(0, CMFCVisualManagerOffice2007_IsDlgControl(m));
            Assert.Equal(13, CMFCVisualManagerOffice2007_IsDrawDlgStaticControl(m));
        }
        *(int*) (manager + 49152) = 10;
        Assert.Equal(1, CMFCVisualManagerOffice2007_IsDlgControl(m));
        Assert.Equal(0, CMFCVisualManagerOffice2007_IsDrawDlgStaticControl(m));
        *(int*) (manager + 36996) = 1;
        *(int*) (manager + 37004) = 2;
        // Menu item text colours come from offset 36996 for argument 0 and from 37004 for argument
        // 1.
        Assert.Equal(1u, CMFCVisualManagerOffice2007_GetMenuItemTextColor(m, 0));
        Assert.Equal(2u, CMFCVisualManagerOffice2007_GetMenuItemTextColor(m, 1));

        int* rect = stackalloc int[4];
        CRect_SetRect((CRect*) rect, 10, 20, 30, 40);
        // The tab text rect moves 3 to the left on both sides, keeping its width: 10 becomes 7 and
        // 30 becomes 27. Top and bottom are untouched.
        CMFCVisualManagerOffice2007_AdjustTabTextRect(m, (CRect*) rect);
        Assert.Equal(new[] { 7, 20, 27, 40 }, new[] { rect[0], rect[1], rect[2], rect[3] });
        // GetMenuItemBorders overwrites the rect with 2, 1, 0, 2 whatever it held, and the image
        // margin is zero in both dimensions.
        CMFCVisualManager_GetMenuItemBorders((CMFCVisualManager*) m, (CRect*) rect);
        Assert.Equal(new[] { 2, 1, 0, 2 }, new[] { rect[0], rect[1], rect[2], rect[3] });
        CMFCVisualManager_GetMenuImageMargin((CMFCVisualManager*) m, (CSize*) rect);
        Assert.Equal(0, rect[0] | rect[1]);

        // The destructor clears the global visual-manager pointer that was set to this object.
        VisualManager = (IntPtr) m;
        CMyVisualManager_Destructor((CMyVisualManager*) m);
        Assert.Equal(IntPtr.Zero, VisualManager);
    }

    [Fact]
    public void Office2003AndXpQueries()
    {
        byte* manager = New(sizeof(CMFCVisualManagerOffice2003));
        CMFCVisualManagerOffice2003* m = (CMFCVisualManagerOffice2003*) manager;
        // With every field zero, coq is 0, and after the writes below it is 1. coo reads offset
        // 364, and the theme colour reads 396 as unsigned, so -1 becomes 0xFFFFFFFF. con reads
        // 200, the border size reads 112 and the prefix flag reads 164.
        Assert.Equal(0, coq(m));
        *(int*) (manager + 4) = 5;
        *(int*) (manager + 364) = 0x11;
        *(int*) (manager + 396) = -1;
        *(int*) (manager + 200) = 0x22;
        *(int*) (manager + 112) = 3;
        *(int*) (manager + 164) = 4;
        Assert.Equal(1, coq(m));
        Assert.Equal(0x11u, coo(m));
        Assert.Equal(0xFFFFFFFFu, CMFCVisualManagerOffice2003_GetThemeColor(m));
        Assert.Equal(0x22u, con((CMFCVisualManagerOfficeXP*) m));
        Assert.Equal(3, CMFCVisualManager_GetMenuBorderSize((CMFCVisualManager*) m));
        Assert.Equal(4, CMFCVisualManager_GetShowPrefixAlways((CMFCVisualManager*) m));
        // For the same object, the 2003 IsPressed gives 1 and the XP one gives 3.
        Assert.Equal(1, CMFCVisualManagerOffice2003_IsPressed(m));
        Assert.Equal(3, CMFCVisualManagerOfficeXP_IsPressed((CMFCVisualManagerOfficeXP*) m));
    }

    [Fact]
    public void WindowHelpersWorkOnRealWindows()
    {
        // Each helper is checked through the window-table entry behind the CWnd's handle at offset
        // 32.
        CWnd* top = Host.Window(className: "TopClass");
        Entry(top).Text = "Top";
        CWnd* child = Host.Window(parent: Handle(top), id: 5);
        CWnd* grandchild = Host.Window(parent: Handle(child), id: 7);
        CWnd_DisableWindow(child);
        Assert.False(Entry(child).Enabled);
        CWnd_EnableWindow(child);
        Assert.True(Entry(child).Enabled);

        int* rect = stackalloc int[4];
        CRect_SetRect((CRect*) rect, 10, 20, 110, 70);
        CWnd_MoveWindow(top, (tagRECT*) rect, 1);
        // The rect reads back as it was moved. Width is 110 − 10 = 100, height is 70 − 20 = 50,
        // and the centre is ((10 + 110) / 2, (20 + 70) / 2) = (60, 45). The client rect has the
        // same size at origin 0, 0.
        CWnd_GetWindowRect(top, (tagRECT*) rect);
        Assert.Equal(new[] { 10, 20, 110, 70 }, new[] { rect[0], rect[1], rect[2], rect[3] });
        Assert.Equal(100, CRect_Width((CRect*) rect));
        Assert.Equal(50, CRect_Height((CRect*) rect));
        int* centre = stackalloc int[2];
        CRect_CenterPoint((CRect*) rect, (CPoint*) centre);
        Assert.Equal(60, centre[0]);
        Assert.Equal(45, centre[1]);
        CWnd_GetClientRect(top, (tagRECT*) rect);
        Assert.Equal(new[] { 0, 0, 100, 50 }, new[] { rect[0], rect[1], rect[2], rect[3] });

        Assert.Equal(1, CWnd_SetForegroundWindow(child));
        Assert.Equal(Handle(child), ForegroundWindow);
        Assert.Equal(0, CWnd_IsIconic(top));
        Entry(top).Iconic = true;
        Assert.NotEqual(0, CWnd_IsIconic(top));
        // With no popup recorded, a window is its own last active popup.
        Assert.True(CWnd_GetLastActivePopup(top) == top);
        Entry(top).LastActivePopup = Handle(child);
        Assert.True(CWnd_GetLastActivePopup(top) == child);
        // FindWindow matches on both class and text, and a null class with unknown text finds
        // nothing.
        Assert.True(CWnd_FindWindow(Ansi("TopClass"), Ansi("Top")) == top);
        Assert.True(CWnd_FindWindow(null, Ansi("None")) == null);
        // The descendant search reaches the grandchild with id 7, two levels down. Id 8 exists
        // nowhere, so that search gives null.
        Assert.True(CWnd_GetDescendantWindow(top, 7, 1) == grandchild);
        Assert.True(CWnd_GetDescendantWindow(top, 8, 0) == null);
        CWnd_UpdateWindow(top);
        Assert.Equal(1, Entry(top).Painted);
        Assert.True(CWnd_GetSafeHwnd(null) == null);
        Assert.Equal(1, CWnd_PostMessage(top, 1024, 2, 3));
        // PostMessage queues the handle, the message and both parameters, in that order.
        Assert.Equal(new[] { Handle(top), 1024, 2, 3 }, PostedMessages.Dequeue());
    }

    [Fact]
    public void DescendantSearchWithOnlyPermanentSkipsTemporaryWindows()
    {
        CWnd* top = Host.Window();
        // This window has a table entry but no CWnd block of its own.
        int bare = Module1.CreateWindowEntry(Handle(top), 9, "", null);
        // With the permanent-only flag, the search skips the window. Without it, the search
        // returns a wrapper for that handle. The repeat with the flag still finds nothing, so the
        // wrapper did not become permanent.
        Assert.True(CWnd_GetDescendantWindow(top, 9, 1) == null);
        CWnd* found = CWnd_GetDescendantWindow(top, 9, 0);
        Assert.Equal(bare, Handle(found));
        Assert.True(CWnd_GetDescendantWindow(top, 9, 1) == null);
    }

    [Fact]
    public void FontsAndCheckBoxesAreSetAndReadBack()
    {
        CWnd* button = Host.Window();
        CButton_SetCheck((CButton*) button, 1);
        Assert.Equal(1, CButton_GetCheck((CButton*) button));
        // tagMSG is seven 32-bit words, and only the handle and the message are filled.
        // Dispatching message 241 to the button clears the check set above.
        int* msg = stackalloc int[7];
        msg[0] = Handle(button);
        msg[1] = 241;
        DispatchMessage((tagMSG*) msg);
        Assert.Equal(0, CButton_GetCheck((CButton*) button));
        // The height -12 at offset 0 and a face name starting at 28 must survive the round trip:
        // set on the button, then fetched back from the font handle in its entry. FromHandle
        // yields the same CFont. GetLogFont returns 60, which is 28 header bytes plus a 32-byte
        // face name.
        byte* logFont = New(sizeof(tagLOGFONTA));
        *(int*) logFont = -12;
        logFont[28] = (byte) 'A';
        CFont* font = (CFont*) New(sizeof(CFont));
        Assert.Equal(1, CFont_CreateFontIndirect(font, (tagLOGFONTA*) logFont));
        CWnd_SetFont(button, font, 1);
        CFont* held = CFont_FromHandle((HFONT__*) Entry(button).Font);
        Assert.True(held == font);
        byte* readBack = New(sizeof(tagLOGFONTA));
        Assert.Equal(60, CFont_GetLogFont(held, (tagLOGFONTA*) readBack));
        Assert.Equal(-12, *(int*) readBack);
        Assert.Equal((byte) 'A', readBack[28]);
    }

    [Fact]
    public void MessagesDirectoriesAndDialogTemplates()
    {
        // For these flags, MessageBox answers 7 and 1.
        Assert.Equal(7, MessageBox(null, Ansi("Save?"), Ansi("Test"), 0x104));
        Assert.Equal(1, MessageBox(null, Ansi("Done"), null, 0));
        sbyte* buffer = (sbyte*) New(8);
        // The 8-byte buffer holds 7 characters and the terminator, so "Företag AB" is cut to
        // "Företag" and the count is 7.
        Assert.Equal(7u, FormatMessage(0x400, Ansi("Företag AB"), 0, 0, buffer, 8, null));
        Assert.Equal("Företag", new string(buffer, 0, 7, Encoding.GetEncoding(1252)));

        string dir = Path.Combine(Path.GetTempPath(), "företag-" + Guid.NewGuid().ToString("N"));
        // Creating a directory that already exists fails. A nested path whose parent is missing
        // also fails, because one call creates only one level.
        Assert.Equal(1, CreateDirectory(Ansi(dir), null));
        Assert.True(Directory.Exists(dir));
        Assert.Equal(0, CreateDirectory(Ansi(dir), null));
        Assert.Equal(0, CreateDirectory(Ansi(Path.Combine(dir, "a", "b")), null));
        Directory.Delete(dir);

        CDialog* dialog = (CDialog*) New(sizeof(CDialog));
        // Template ids keep their low 16 bits: 70000 − 65536 = 4464.
        Assert.Equal(1, CDialog_Create(dialog, 70000u, null));
        Assert.Equal(4464, Entry(dialog).Template);
    }

    [Fact, Trait("Needs", "32-bit")]
    public void ResourcesAndIconsComeFromTheModuleThatHoldsThem()
    {
        HINSTANCE__* instance = AfxGetInstanceHandle();
        Assert.Equal(1, (int) instance);
        AfxSetResourceHandle((HINSTANCE__*) 2);
        Assert.Equal(2, (int) AfxGetResourceHandle());
        // Each entry names a module handle, a resource type number and a name or #id. The icon
        // exists only under module 2, the resource handle set above, and 65536 + 128 finds the
        // same icon through its low 16 bits.
        Resources.Add("2/14/#128");
        Resources.Add("2/12/Hand");
        Resources.Add("1/12/#128");
        HICON__* icon = CWinApp_LoadIcon(null, 128);
        Assert.True(icon != null);
        Assert.True(CWinApp_LoadIcon(null, 65536 + 128) == icon);
        // "Hand" is found under module 2 and "Arrow" is found nowhere. Cursor 128 exists only
        // under module 1, the instance, and is still found.
        Assert.True(CWinApp_LoadCursor(null, Ansi("Hand")) != null);
        Assert.True(CWinApp_LoadCursor(null, Ansi("Arrow")) == null);
        Assert.True(CWinApp_LoadCursor(null, (sbyte*) 128) != null);
        // Once the icon entry is removed, LoadIcon fails. DrawIcon returns 1 for the loaded icon
        // and 0 for null, and then the resource handle is restored.
        Resources.Remove("2/14/#128");
        Assert.True(CWinApp_LoadIcon(null, 128) == null);
        CDC* dc = (CDC*) New(sizeof(CDC));
        Assert.Equal(1, CDC_DrawIcon(dc, 0, 0, icon));
        Assert.Equal(0, CDC_DrawIcon(dc, 0, 0, null));
        AfxSetResourceHandle(instance);
        // The class entry is the name at offset 308 with the instance, "SollaVio/1". It survives
        // unregistering until the flag at offset 304 is set.
        WindowClasses.Add("SollaVio/1");
        byte* sollaVio = New(sizeof(CSollaVioBase));
        SetString(sollaVio + 308, "SollaVio");
        CSollaVioBase_UnregisterWindowClass((CSollaVioBase*) sollaVio);
        Assert.Contains("SollaVio/1", WindowClasses);
        *(int*) (sollaVio + 304) = 1;
        CSollaVioBase_UnregisterWindowClass((CSollaVioBase*) sollaVio);
        Assert.DoesNotContain("SollaVio/1", WindowClasses);
    }

    [Fact, Trait("Needs", "32-bit")]
    public void AppObjectComesFromTheModuleStateAndReadsItsFlagBits()
    {
        CWinApp* app = (CWinApp*) New(sizeof(CWinApp));
        *(CWinApp**) ((byte*) AfxGetModuleState() + 4) = app;
        Assert.True(AfxGetApp() == app);
        Func<IntPtr, int>[] flags = { a => CWinApp_RestoreAutosavedFilesAtRestart((CWinApp*) a), a => CWinApp_ReopenPreviousFilesAtRestart((CWinApp*) a), a => CWinApp_SupportsAutosaveAtInterval((CWinApp*) a), a => CWinApp_SupportsAutosaveAtRestart((CWinApp*) a), a => CWinApp_SupportsApplicationRecovery((CWinApp*) a), a => CWinApp_SupportsRestartManager((CWinApp*) a) };
        // The word at offset 172 gets one bit at a time, from 32 down to 1. Each query returns
        // only its own bit, so flag i sees 32 >> i and every other query sees 0.
        for (int i = 0; i < flags.Length; i++)
        {
            *(int*) ((byte*) app + 172) = 32 >> i;
            for (int j = 0; j < flags.Length; j++)
            {
                Assert.Equal(i == j ? 32 >> i : 0, flags[j]((IntPtr) app));
            }
        }
        // The recovery ping interval is 5000, and workspace idle handling returns 0 here.
        Assert.Equal(5000u, CWinApp_GetApplicationRecoveryPingInterval(app));
        Assert.Equal(0, CWinAppEx_OnWorkspaceIdle((CWinAppEx*) app, null));
        *(CWinApp**) ((byte*) AfxGetModuleState() + 4) = null;
    }
}
