// Stand-in for the C runtime and the C++ library: the heap behind operator new / delete and free,
// memmove, the CRT's invalid-parameter handler and std::exception's teardown. Blocks come from the
// process heap; the stand-in keeps each live block and its size, so a block freed twice, freed
// with the wrong size or never allocated is refused instead of corrupting memory.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal static readonly Dictionary<IntPtr, uint> LiveBlocks = new Dictionary<IntPtr, uint>();

    internal static unsafe void* @new(uint _Size)
    {
        IntPtr block = Marshal.AllocHGlobal((int) Math.Max(_Size, 1));
        for (uint i = 0; i < _Size; i++)
        {
            ((byte*) block)[i] = 0;
        }
        LiveBlocks.Add(block, _Size);
        return (void*) block;
    }

    internal static unsafe void delete(void* _Block)
    {
        if (_Block != null)
        {
            if (!LiveBlocks.Remove((IntPtr) _Block))
            {
                throw new InvalidOperationException("delete of a block that is not live");
            }
            Marshal.FreeHGlobal((IntPtr) _Block);
        }
    }

    internal static unsafe void delete(void* _Block, uint _Size)
    {
        uint size;
        if (_Block != null && LiveBlocks.TryGetValue((IntPtr) _Block, out size) && size != _Size)
        {
            throw new InvalidOperationException("sized delete of " + _Size + " bytes on a block of " + size);
        }
        delete(_Block);
    }

    internal static unsafe void free(void* _Block)
    {
        delete(_Block);
    }

    internal static unsafe void* memmove(void* _Dst, void* _Src, uint _Size)
    {
        // Copies backwards when the target lies above the source, so overlapping bytes are read
        // before they are overwritten.
        byte* dst = (byte*) _Dst;
        byte* src = (byte*) _Src;
        if (dst > src)
        {
            for (uint i = _Size; i > 0; i--)
            {
                dst[i - 1] = src[i - 1];
            }
        }
        else
        {
            for (uint i = 0; i < _Size; i++)
            {
                dst[i] = src[i];
            }
        }
        return _Dst;
    }

    internal static void _invalid_parameter_noinfo_noreturn()
    {
        // The CRT would end the process here.
        throw new InvalidOperationException("invalid parameter");
    }

    internal static unsafe void Exception_Destructor(std.exception* this_)
    {
        // std::exception keeps its message at 4 and, at 8, whether it owns that copy.
        if (*((byte*) this_ + 8) != 0)
        {
            free(*(void**) ((byte*) this_ + 4));
        }
        *(void**) ((byte*) this_ + 4) = null;
    }
}
