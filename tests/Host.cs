// What the host program and MFC would do for the tests: make objects in native memory, give
// them strings and windows, and bind a dialog's controls.
using System;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

internal static unsafe class Host
{
    // A zeroed block on the program's heap, counted among the live blocks.
    internal static byte* New(int size) => (byte*) Module1.@new((uint) size);

    // The program's text in code page 1252, a Swedish Windows' ANSI, with its terminator.
    internal static sbyte* Ansi(string text)
    {
        byte[] bytes = Encoding.GetEncoding(1252).GetBytes(text + "\0");
        IntPtr buffer = Marshal.AllocHGlobal(bytes.Length);
        Marshal.Copy(bytes, 0, buffer, bytes.Length);
        return (sbyte*) buffer;
    }

    // Gives the CString at p the text, in a buffer of its own on the program's heap.
    internal static void SetString(void* p, string text)
    {
        sbyte* buffer = (sbyte*) Module1.@new((uint) text.Length + 1);
        for (int i = 0; i < text.Length; i++)
        {
            buffer[i] = (sbyte) text[i];
        }
        *(sbyte**) p = buffer;
    }

    internal static string GetString(void* p) => new string(Module1.CSimpleString_GetString((ATL.CSimpleString*) p));

    // A CWnd of the given size with a window of its own.
    internal static CWnd* Window(int size = 128, int parent = 0, int id = 0, string className = "")
    {
        byte* w = New(size);
        Module1.CreateWindowEntry(parent, id, className, w);
        return (CWnd*) w;
    }

    internal static int Handle(void* cwnd) => *(int*) ((byte*) cwnd + 32);

    internal static Module1.WindowEntry Entry(void* cwnd) => Module1.Window(Handle(cwnd));

    // A dialog object made from its template, as CDialog::Create makes it.
    internal static T* Dialog<T>() where T : unmanaged
    {
        T* dialog = (T*) New(sizeof(T));
        Module1.CDialog_Create((CDialog*) dialog, 100u, null);
        return dialog;
    }

    // The CDataExchange that UpdateData hands to DoDataExchange: the dialog at 4.
    internal static CDataExchange* Exchange(void* dialog)
    {
        byte* dx = New(4 + sizeof(void*));
        *(void**) (dx + 4) = dialog;
        return (CDataExchange*) dx;
    }
}
