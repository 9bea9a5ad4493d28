// The document, the company dialogs and the new-company wizard.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Xunit;
using static Host;
using static Module1;

public unsafe class DocumentTests
{
    /// <summary>
    /// Each view callback records the hint and the set-load counter at the moment of the call. The
    /// second value therefore shows whether the sets were reloaded before that view heard the hint.
    /// Hint 5 moves the counter to loaded + 1, and hint 3 leaves it there.
    /// </summary>
    [Fact]
    public void UpdateReloadsTheSetsBeforeTheViewsHearAnyHintButThree()
    {
        CEdisonDoc* doc = (CEdisonDoc*) New(sizeof(CEdisonDoc));
        List<int[]> heard = new List<int[]>();
        Views[(IntPtr) doc] = new List<Action<int>> { hint => heard.Add(new[] { hint, s_setsLoaded }) };
        int loaded = s_setsLoaded;
        CEdisonDoc_UpdateViews(doc, 5);
        Assert.Equal(new[] { 5, loaded + 1 }, heard[0]);
        CEdisonDoc_UpdateViews(doc, 3);
        Assert.Equal(new[] { 3, loaded + 1 }, heard[1]);
        // The redraw callback with hint 0 reloads once more, giving loaded + 2. The alternate
        // callback with hint 3 does not, so both callbacks keep the same rule as UpdateViews.
        CEdisonDoc_RedrawCallback((CObject*) doc, 0, null, (OMRITNINGSHINT) 0);
        CEdisonDoc_RedrawCallbackAlt((CObject*) doc, 0, null, (OMRITNINGSHINT) 3);
        Assert.Equal(new[] { 0, loaded + 2 }, heard[2]);
        Assert.Equal(new[] { 3, loaded + 2 }, heard[3]);
    }

    [Fact]
    public void NewDocumentStartsUnmodifiedAndSerializeAsksTheDirection()
    {
        CEdisonDoc* doc = (CEdisonDoc*) New(sizeof(CEdisonDoc));
        // The flag is set first, so the 0 after OnNewDocument proves that the call cleared it and
        // did not merely find it clear.
        CDocument_SetModifiedFlag((CDocument*) doc, 1);
        Assert.Equal(1, CDocument_IsModified((CDocument*) doc));
        Assert.Equal(1, CEdisonDoc_OnNewDocument(doc));
        Assert.Equal(0, CDocument_IsModified((CDocument*) doc));
        Assert.Equal(1, CEdisonDoc_OnOpenDocument(doc, Ansi("file.edn")));
        // A zeroed archive, which IsStoring reports as storing, is enough for Serialize to run.
        byte* archive = New(sizeof(CArchive));
        CEdisonDoc_Serialize(doc, (CArchive*) archive);
        Assert.True(*(void**) CEdisonDoc_GetMessageMap(doc) == CDocument_GetThisMessageMap());
        Assert.True(CEdisonDoc_GetBaseClass() == CDocument_GetThisClass());
    }

    [Fact]
    public void CompanyDialogsForwardOnlyListIdZeroToTheirDialog()
    {
        // Offset 168 inside each dialog is passed as the selection handler's this, and the word at
        // 172 receives the selected item. Ids 1 and 2 must leave it null, and only id 0 stores the
        // item.
        byte* company = (byte*) Dialog<CForetagDlg>();
        byte* open = (byte*) Dialog<COppnaForetagDlg>();
        CListItem* item = (CListItem*) New(sizeof(CListItem));
        CForetagDlg_OnListSelection((CForetagDlg*) (company + 168), 1, item);
        COppnaForetagDlg_OnListSelection((COppnaForetagDlg*) (open + 168), 2, item);
        Assert.True(*(void**) (company + 172) == null);
        Assert.True(*(void**) (open + 172) == null);
        CForetagDlg_OnListSelection((CForetagDlg*) (company + 168), 0, item);
        COppnaForetagDlg_OnListSelection((COppnaForetagDlg*) (open + 168), 0, item);
        Assert.True(*(void**) (company + 172) == item);
        Assert.True(*(void**) (open + 172) == item);

        // The destructor destroys the window behind the handle at offset 32 but leaves the block
        // itself live.
        int handle = Handle(company);
        CForetagDlg_Destructor((CForetagDlg*) company);
        Assert.Null(Module1.Window(handle));
        Assert.True(LiveBlocks.ContainsKey((IntPtr) company));
        handle = Handle(open);
        COppnaForetagDlg_Destructor((COppnaForetagDlg*) open);
        Assert.Null(Module1.Window(handle));
        // Both calls pass null and still return, so the maps are reached without reading an
        // object, and the two classes have different maps.
        Assert.True(CForetagDlg_GetMessageMap(null) != COppnaForetagDlg_GetMessageMap(null));
    }

    [Fact]
    public void DroppingAFileRunsTheWizardModallyAndFreesIt()
    {
        // Each drop must add exactly one window of the class asserted below and destroy it. It
        // must also free that window's CWnd block, so the live count ends where it started.
        foreach (Action drop in new Action[] { () => CForetagDlg_DropFiles(null, 0, null), () => COppnaForetagDlg_DropFiles(null, 0, null) })
        {
            int windows = Module1.Windows.Count, live = LiveBlocks.Count;
            drop();
            Assert.Equal(windows + 1, Module1.Windows.Count);
            WindowEntry wizard = Module1.Windows[windows];
            Assert.Equal("#32770", wizard.Class);
            Assert.True(wizard.Destroyed);
            Assert.False(LiveBlocks.ContainsKey(wizard.Cwnd));
            Assert.Equal(live, LiveBlocks.Count);
        }
    }

    [Fact]
    public void WizardKeepsItsHandlesInGcrootsAndItsHookClaimsOnly135()
    {
        // The fields at 168 and 172 hold GCHandle values. The first is non-zero, the second
        // differs from it and has no target yet, and the scalar deleting destructor with flag 0
        // zeroes both.
        CGuideNyttForetagDlg* dialog = CGuideNyttForetagDlg_Construct((CGuideNyttForetagDlg*) New(sizeof(CGuideNyttForetagDlg)));
        IntPtr source = *(IntPtr*) ((byte*) dialog + 168), window = *(IntPtr*) ((byte*) dialog + 172);
        Assert.NotEqual(IntPtr.Zero, source);
        Assert.NotEqual(source, window);
        Assert.Null(GCHandle.FromIntPtr(window).Target);
        CGuideNyttForetagDlg_ScalarDeletingDestructor(dialog, 0);
        Assert.Equal(IntPtr.Zero, *(IntPtr*) ((byte*) dialog + 168));
        Assert.Equal(IntPtr.Zero, *(IntPtr*) ((byte*) dialog + 172));
        Assert.True(CGuideNyttForetagDlg_GetMessageMap(dialog) != null);

        // The hook reports message 135 as handled and returns 134. Message 134 passes through
        // unhandled with a zero result.
        bool handled = false;
        Assert.Equal(IntPtr.Zero, ChildHwndSourceHook(IntPtr.Zero, 134, IntPtr.Zero, IntPtr.Zero, ref handled));
        Assert.False(handled);
        Assert.Equal((IntPtr) 134, ChildHwndSourceHook(IntPtr.Zero, 135, IntPtr.Zero, IntPtr.Zero, ref handled));
        Assert.True(handled);
    }
}
