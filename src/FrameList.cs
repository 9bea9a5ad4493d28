// The parts of the top-level frame list and its allocator that Module1.cs calls and does not
// hold, written from that file's own list helpers.
using System;

internal partial class Module1
{
    //-----------------------------------------------------------------------------
    internal static unsafe void List_AllocSentinelAndProxy(std.list_CTopLevelFrame_ptr* this_)
    {
        // The head sentinel is a node whose next and previous pointers point at itself, so the
        // empty list is a circle of one.
        std._List_node_CTopLevelFrame_ptr* _Newhead = NodeAllocator_Allocate(List_GetAllocator(this_), 1);
        ConstructNodePtr((std._List_node_CTopLevelFrame_ptr**) _Newhead, &_Newhead);
        ConstructNodePtr((std._List_node_CTopLevelFrame_ptr**) ((byte*) _Newhead + 4), &_Newhead);
        *(std._List_node_CTopLevelFrame_ptr**) this_ = _Newhead;
    }
    //-----------------------------------------------------------------------------
    internal static unsafe void List_Insert(std.list_CTopLevelFrame_ptr* this_,
                                            std._List_node_CTopLevelFrame_ptr* _Where,
                                            CTopLevelFrame** _Val)
    {
        // The node is built inside an emplace op, which frees it if the list never takes it. The
        // op hands the node over once it is linked in front of _Where; the count at 4 grows by one.
        std.allocator_List_node_CTopLevelFrame_ptr* _Al = List_GetAllocator(this_);
        std._List_node_emplace_op_CTopLevelFrame_ptr _Op;
        List_node_emplace_op_Construct(&_Op, _Al);
        List_node_emplace_op_AllocateNode(&_Op);
        std._List_node_CTopLevelFrame_ptr** _Held = (std._List_node_CTopLevelFrame_ptr**) ((byte*) &_Op + 4);
        NodeAllocator_ConstructFramePtr(_Al, (CTopLevelFrame**) ((byte*) *_Held + 8), _Val);
        std._List_node_CTopLevelFrame_ptr* _Prev = *(std._List_node_CTopLevelFrame_ptr**) ((byte*) _Where + 4);
        ConstructNodePtr((std._List_node_CTopLevelFrame_ptr**) *_Held, &_Where);
        ConstructNodePtr((std._List_node_CTopLevelFrame_ptr**) ((byte*) *_Held + 4), &_Prev);
        std._List_node_CTopLevelFrame_ptr* _Null = null;
        std._List_node_CTopLevelFrame_ptr* _Node = ExchangeNodePtr(_Held, &_Null);
        *(std._List_node_CTopLevelFrame_ptr**) _Prev = _Node;
        *(std._List_node_CTopLevelFrame_ptr**) ((byte*) _Where + 4) = _Node;
        *(uint*) ((byte*) this_ + 4) += 1;
        List_node_emplace_op_Destroy(&_Op);
    }
    //-----------------------------------------------------------------------------
    internal static unsafe void ListNode_FreeNonHead(std.allocator_List_node_CTopLevelFrame_ptr* _Al,
                                                     std._List_node_CTopLevelFrame_ptr* _Head)
    {
        // The circle is cut after the last node, then the walk from the first node ends at that
        // null. The head itself is left for the caller.
        **(std._List_node_CTopLevelFrame_ptr***) ((byte*) _Head + 4) = null;
        std._List_node_CTopLevelFrame_ptr* _Pnode = *(std._List_node_CTopLevelFrame_ptr**) _Head;
        while (_Pnode != null)
        {
            std._List_node_CTopLevelFrame_ptr* _Next = *(std._List_node_CTopLevelFrame_ptr**) _Pnode;
            ListNode_Destroy(_Al, _Pnode);
            _Pnode = _Next;
        }
    }
    //-----------------------------------------------------------------------------
    internal static unsafe void Deallocate(void* _Ptr, uint _Bytes)
    {
        // Blocks of 4096 bytes or more came from AllocateManuallyVectorAligned:
        // AdjustManuallyVectorAligned turns the aligned pointer and size back into the raw block's.
        if (_Bytes >= 4096)
        {
            AdjustManuallyVectorAligned(&_Ptr, &_Bytes);
        }
        delete(_Ptr, _Bytes);
    }
    //-----------------------------------------------------------------------------
    internal static void ThrowBadAlloc()
    {
        throw new OutOfMemoryException("bad allocation");
    }
}
