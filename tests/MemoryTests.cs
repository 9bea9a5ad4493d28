// Program info and auto-update parts, the top-level frame list, memory blocks.
using System;
using Xunit;
using static Host;
using static Module1;

public unsafe class MemoryTests
{
    /// <summary>
    /// The first word is a marker, and the four CString slots at offsets 4, 8, 12 and 16 get the
    /// name followed by the offset, so ProgramInfo("new") gives "new4" to "new16". The block plus
    /// its four string buffers make five live blocks.
    /// </summary>
    private static CProgramInfo* ProgramInfo(string name)
    {
        byte* info = New(sizeof(CProgramInfo));
        *(int*) info = 0x1234;
        for (int offset = 4; offset <= 16; offset += 4)
        {
            SetString(info + offset, name + offset);
        }
        return (CProgramInfo*) info;
    }

    [Fact, Trait("Needs", "32-bit")]
    public void ProgramInfoCopiesItsFourStringsAndLeavesOffsetZero()
    {
        // The target's marker becomes 7, so the checks show that assignment copies all four
        // strings, leaves offset 0 alone and keeps the source's own strings.
        CProgramInfo* source = ProgramInfo("new"), target = ProgramInfo("old"), other = ProgramInfo("old");
        *(int*) target = 7;
        Assert.True(CProgramInfo_Assign(target, source) == target);
        CProgramInfo_AssignAlt(other, source);
        Assert.Equal(7, *(int*) target);
        for (int offset = 4; offset <= 16; offset += 4)
        {
            Assert.Equal("new" + offset, GetString((byte*) target + offset));
            Assert.Equal("new" + offset, GetString((byte*) other + offset));
            Assert.Equal("new" + offset, GetString((byte*) source + offset));
        }
    }

    [Fact, Trait("Needs", "32-bit")]
    public void AutoUpdateMovesAllThreePartsAndDisposesWhatTheTargetHeld()
    {
        // A CAutoUpdate is three owning pointer slots, and the third holds a CProgramInfo.
        void** source = (void**) New(sizeof(CAutoUpdate)), target = (void**) New(sizeof(CAutoUpdate));
        void*[] moved = { New(4), New(4), ProgramInfo("a") };
        void*[] old = { New(4), New(4), ProgramInfo("b") };
        for (int i = 0; i < 3; i++)
        {
            source[i] = moved[i];
            target[i] = old[i];
        }
        // The target's old parts are freed: two 4-byte blocks plus a CProgramInfo of one block and
        // four strings, seven in all. That is why the count drops by 7, while the source slots end
        // up null.
        int live = LiveBlocks.Count;
        CAutoUpdate_Assign((CAutoUpdate*) target, (CAutoUpdate*) source);
        for (int i = 0; i < 3; i++)
        {
            Assert.True(target[i] == moved[i]);
            Assert.True(source[i] == null);
            Assert.False(LiveBlocks.ContainsKey((IntPtr) old[i]));
        }
        Assert.Equal(live - 7, LiveBlocks.Count);
    }

    [Fact, Trait("Needs", "32-bit")]
    public void UniquePtrResetKeepsItsOwnPointerAndDestroysAnother()
    {
        CProgramInfo** slot = (CProgramInfo**) New(4);
        CProgramInfo* info = ProgramInfo("x"), next = ProgramInfo("y");
        *slot = info;
        // Resetting to the pointer already held must not destroy it, or the slot would dangle.
        // Resetting to a different pointer destroys the old one.
        ProgramInfoPtr_Reset((std.unique_ptr_CProgramInfo*) slot, info);
        Assert.True(LiveBlocks.ContainsKey((IntPtr) info));
        ProgramInfoPtr_Reset((std.unique_ptr_CProgramInfo*) slot, next);
        Assert.False(LiveBlocks.ContainsKey((IntPtr) info));
        Assert.True(ProgramInfoPtr_Get((std.unique_ptr_CProgramInfo*) slot) == next);
        Assert.True(ProgramInfoPtr_Release((std.unique_ptr_CProgramInfo*) slot) == next);
        // Release hands back the pointer and nulls the slot without freeing it, so Destroy on the
        // empty slot frees nothing. Next is freed only after SetPointer gives the slot ownership
        // again.
        Assert.True(*slot == null);
        ProgramInfoPtr_Destroy((std.unique_ptr_CProgramInfo*) slot);
        ProgramInfoPtr_SetPointer((std.unique_ptr_CProgramInfo*) slot, next);
        ProgramInfoPtr_Destroy((std.unique_ptr_CProgramInfo*) slot);
        Assert.False(LiveBlocks.ContainsKey((IntPtr) next));

        CProcessService** service = (CProcessService**) New(4);
        *service = (CProcessService*) New(sizeof(CProcessService));
        IntPtr held = (IntPtr) (*service);
        // Destroy frees the CProcessService that the slot held.
        ProcessServicePtr_Destroy((std.unique_ptr_CProcessService*) service);
        Assert.False(LiveBlocks.ContainsKey(held));
    }

    [Fact, Trait("Needs", "32-bit")]
    public void ScalarDeletingDestructorFreesTheBlockOnlyWithBitZero()
    {
        CProgramInfo* kept = ProgramInfo("k"), freed = ProgramInfo("f");
        int live = LiveBlocks.Count;
        // Flag 0 runs the destructor, which frees the four strings, and returns the object with
        // its block kept: live - 4. Flag 3 has bit zero set, so the block goes too, five more in
        // total, giving live - 9.
        Assert.True(CProgramInfo_ScalarDeletingDestructor(kept, 0) == kept);
        Assert.True(LiveBlocks.ContainsKey((IntPtr) kept));
        Assert.Equal(live - 4, LiveBlocks.Count);
        CProgramInfo_ScalarDeletingDestructor(freed, 3);
        Assert.False(LiveBlocks.ContainsKey((IntPtr) freed));
        Assert.Equal(live - 9, LiveBlocks.Count);
    }

    [Fact, Trait("Needs", "32-bit")]
    public void BadAllocTeardownFreesOnlyAMessageItOwns()
    {
        // Both objects point at the same text at offset 4, and only the byte at offset 8 marks
        // owned as holding it. The borrowed teardown must leave the text live, while the owned one
        // frees it and nulls the pointer.
        byte* owned = New(12), borrowed = New(12);
        byte* text = New(6);
        *(byte**) (owned + 4) = text;
        owned[8] = 1;
        *(byte**) (borrowed + 4) = text;
        BadArrayNewLength_Destructor((std.bad_array_new_length*) borrowed);
        Assert.True(LiveBlocks.ContainsKey((IntPtr) text));
        BadArrayNewLength_Destructor((std.bad_array_new_length*) owned);
        Assert.False(LiveBlocks.ContainsKey((IntPtr) text));
        Assert.True(*(byte**) (owned + 4) == null);
    }

    [Fact, Trait("Needs", "32-bit")]
    public void FrameListReadsBackItsFramesInOrderAndFreesEveryNode()
    {
        int live = LiveBlocks.Count;
        // The count is taken before the list object is allocated, so after List_Destroy only that
        // one block remains. Every node the list made was therefore freed. The frames are bare
        // addresses that are stored and compared, never dereferenced.
        std.list_CTopLevelFrame_ptr* list = (std.list_CTopLevelFrame_ptr*) New(sizeof(std.list_CTopLevelFrame_ptr));
        List_Construct(list);
        CTopLevelFrame*[] frames = { (CTopLevelFrame*) 0x100, (CTopLevelFrame*) 0x200, (CTopLevelFrame*) 0x300 };
        for (int i = 0; i < frames.Length; i++)
        {
            CTopLevelFrame* frame = frames[i];
            List_PushBack(list, &frame);
        }
        Assert.Equal(3u, *(uint*) ((byte*) list + 4));
        std._List_iterator_CTopLevelFrame_ptr it, end;
        // The list's first word points at the head node, and a node's first word is its next, so
        // **list is the first real node. The loop advances by reading each node's first word until
        // it equals End.
        List_iterator_Construct(&it, **(std._List_node_CTopLevelFrame_ptr***) list, null);
        List_End(list, &end);
        int read = 0;
        for (; List_const_iterator_NotEquals((std._List_const_iterator_CTopLevelFrame_ptr*) &it, (std._List_const_iterator_CTopLevelFrame_ptr*) &end); read++)
        {
            Assert.True(*List_iterator_Dereference(&it) == frames[read]);
            *(void**) &it = **(void***) &it;
        }
        Assert.Equal(3, read);
        List_Destroy(list);
        Assert.Equal(live + 1, LiveBlocks.Count);
    }

    [Fact, Trait("Needs", "32-bit")]
    public void RemoveOpFreesADetachedChainAndNodeSizeIsCapped()
    {
        std.list_CTopLevelFrame_ptr* list = (std.list_CTopLevelFrame_ptr*) New(sizeof(std.list_CTopLevelFrame_ptr));
        List_Construct(list);
        int live = LiveBlocks.Count;
        std.list_CTopLevelFrame_ptr._List_node_remove_op op;
        // Two nodes are chained through their first words, ending in null, and attached to the
        // remove op at offset 4. Destroying the op must free the whole detached chain, bringing
        // the count back to live.
        List_node_remove_op_Construct(&op, list);
        void** first = (void**) NodeAllocator_Allocate(null, 1);
        *first = NodeAllocator_Allocate(null, 1);
        *(void**) *first = null;
        *(void***) ((byte*) &op + 4) = first;
        Assert.Equal(live + 2, LiveBlocks.Count);
        List_node_remove_op_Destroy(&op);
        Assert.Equal(live, LiveBlocks.Count);

        // A node is 12 bytes on 32-bit, so 357913941 × 12 = 4294967292 is the largest count whose
        // byte size fits in 32 bits, which is also MaxSize. One node more would overflow, and it
        // throws OutOfMemoryException instead of wrapping.
        Assert.Equal(4294967292u, GetNodeByteSize(357913941));
        Assert.Equal(357913941u, NodeAllocator_MaxSize(null));
        Assert.Throws<OutOfMemoryException>(() => GetNodeByteSize(357913942));
    }

    [Fact, Trait("Needs", "32-bit")]
    public void LargeBlocksAreAlignedWithTheRawPointerBelowAndFreedThroughIt()
    {
        // A request of 0 bytes gives null, and 12 bytes gives an ordinary block of exactly that
        // size.
        Assert.True(AllocateNodeBytes(0) == null);
        byte* small = (byte*) AllocateNodeBytes(12);
        Assert.Equal(12u, LiveBlocks[(IntPtr) small]);
        Deallocate(small, 12);
        Assert.False(LiveBlocks.ContainsKey((IntPtr) small));

        // A 4096-byte request is over-allocated by 35 bytes: 31 to reach a 32-byte boundary and 4
        // to store the raw pointer just below the aligned address. The gap is therefore 4 to 35,
        // and Deallocate frees the raw block found through that word.
        byte* large = (byte*) AllocateNodeBytes(4096);
        byte* raw = *(byte**) (large - 4);
        Assert.Equal(0, (int) large % 32);
        Assert.InRange((int) (large - raw), 4, 35);
        Assert.Equal(4096u + 35, LiveBlocks[(IntPtr) raw]);
        Deallocate(large, 4096);
        Assert.False(LiveBlocks.ContainsKey((IntPtr) raw));

        // Both placement forms return the given address unchanged.
        Assert.True(@new(4, large) == large);
        Assert.True(@new(4, large, default(e.__clr_placement_new_t)) == large);
    }

    [Fact, Trait("Needs", "32-bit")]
    public void DeallocateRefusesAGapOutsideFourToThirtyFive()
    {
        // Deallocate checks that the stored raw pointer lies 4 to 35 bytes below. Gaps 3 and 36
        // fall just outside and throw, and the real block stays live because nothing was freed.
        byte* raw = New(4200);
        foreach (int gap in new[] { 3, 36 })
        {
            byte* aligned = raw + 40;
            *(byte**) (aligned - 4) = aligned - gap;
            Assert.Throws<InvalidOperationException>(() => Deallocate(aligned, 4096));
        }
        Assert.True(LiveBlocks.ContainsKey((IntPtr) raw));
    }
}
