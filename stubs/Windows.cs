// Stand-in for the Windows API (user32, gdi32, kernel32, oleaut32) on a small in-process model:
// a window table, a font table, the module's resources with the icons loaded from them, and the
// registered window classes. Handles are small integers, an index into their table plus one;
// a destroyed window keeps its entry and its handle is never given out again. There is no screen
// and no user: nothing is drawn, and a message box answers with its default button.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

internal partial class Module1
{
    internal sealed class WindowEntry
    {
        internal int Parent, Id, Template, Check, Font, LastActivePopup, Painted;
        internal string Class = "", Text = "", Selection;
        internal int[] Rect = new int[4];
        internal bool Enabled = true, Iconic, Destroyed, Temporary;
        internal int? Result;
        internal List<ListItem> Items = new List<ListItem>();
        internal IntPtr Cwnd;
    }

    internal sealed class ListItem
    {
        internal string Text;
        internal uint State;
    }

    internal static readonly List<WindowEntry> Windows = new List<WindowEntry>();
    internal static readonly List<byte[]> Fonts = new List<byte[]>();
    internal static readonly HashSet<string> Resources = new HashSet<string>();
    internal static readonly Dictionary<string, int> Icons = new Dictionary<string, int>();
    internal static readonly HashSet<string> WindowClasses = new HashSet<string>();
    internal static readonly Queue<int[]> PostedMessages = new Queue<int[]>();
    internal static int ForegroundWindow;

    // The program's char* text is ANSI in code page 1252, a Swedish Windows' code page.
    internal static readonly Encoding AnsiCodePage = Encoding.GetEncoding(1252);

    internal static unsafe string AnsiToString(sbyte* text, int length = -1)
    {
        // A length of -1 takes the text up to its terminator.
        if (length < 0)
        {
            for (length = 0; text[length] != 0; length++)
            {
            }
        }
        return new string(text, 0, length, AnsiCodePage);
    }

    internal static byte[] StringToAnsi(string text)
    {
        return AnsiCodePage.GetBytes(text);
    }

    internal static WindowEntry Window(int hWnd)
    {
        return hWnd > 0 && hWnd <= Windows.Count && !Windows[hWnd - 1].Destroyed ? Windows[hWnd - 1] : null;
    }

    // Makes a window and attaches the CWnd, when one is given, through its handle at 32.
    internal static unsafe int CreateWindowEntry(int parent, int id, string className, void* cwnd)
    {
        Windows.Add(new WindowEntry { Parent = parent, Id = id, Class = className, Cwnd = (IntPtr) cwnd });
        if (cwnd != null)
        {
            *(int*) ((byte*) cwnd + 32) = Windows.Count;
        }
        return Windows.Count;
    }

    // Destroys the window and its children, and detaches the CWnd of each.
    internal static unsafe void DestroyWindowEntry(int hWnd)
    {
        WindowEntry w = Window(hWnd);
        if (w == null)
        {
            return;
        }
        w.Destroyed = true;
        if (w.Cwnd != IntPtr.Zero && *(int*) ((byte*) w.Cwnd + 32) == hWnd)
        {
            *(int*) ((byte*) w.Cwnd + 32) = 0;
        }
        for (int i = 0; i < Windows.Count; i++)
        {
            if (Windows[i].Parent == hWnd)
            {
                DestroyWindowEntry(i + 1);
            }
        }
    }

    internal static unsafe string ResourceName(sbyte* lpName)
    {
        // A name below 65536 is a resource ordinal, as MAKEINTRESOURCE makes it.
        return (uint) lpName < 65536 ? "#" + (uint) lpName : AnsiToString(lpName);
    }

    internal static unsafe int SendMessageA(HWND__* hWnd, uint Msg, uint wParam, int lParam)
    {
        WindowEntry w = Window((int) hWnd);
        if (w == null)
        {
            return 0;
        }
        switch (Msg)
        {
            case 15: // WM_PAINT
                w.Painted++;
                return 0;
            case 48: // WM_SETFONT
                w.Font = (int) wParam;
                return 0;
            case 240: // BM_GETCHECK
                return w.Check;
            case 241: // BM_SETCHECK
                w.Check = (int) wParam;
                return 0;
            case 1126: // BFFM_SETSELECTIONA with a path
                w.Selection = AnsiToString((sbyte*) lParam);
                return 0;
            case 4103: // LVM_INSERTITEMA: the LVITEMA's item at 4, state at 12 and text at 20
                int index = Math.Min(Math.Max(*(int*) ((byte*) lParam + 4), 0), w.Items.Count);
                w.Items.Insert(index, new ListItem { Text = AnsiToString(*(sbyte**) ((byte*) lParam + 20)), State = *(uint*) ((byte*) lParam + 12) });
                return index;
            case 4105: // LVM_GETITEMCOUNT
                return w.Items.Count;
            case 4139: // LVM_SETITEMSTATE: item wParam; the LVITEMA's state at 12 under its mask at 16
                uint state = *(uint*) ((byte*) lParam + 12), mask = *(uint*) ((byte*) lParam + 16);
                ListItem item = w.Items[(int) wParam];
                item.State = (item.State & ~mask) | (state & mask);
                return 1;
            default:
                return 0;
        }
    }

    internal static int PostMessageA(int hWnd, uint Msg, uint wParam, int lParam)
    {
        if (Window(hWnd) == null)
        {
            return 0;
        }
        PostedMessages.Enqueue(new[] { hWnd, (int) Msg, (int) wParam, lParam });
        return 1;
    }

    internal static unsafe int DispatchMessageA(tagMSG* lpMsg)
    {
        int* msg = (int*) lpMsg;
        return SendMessageA((HWND__*) msg[0], (uint) msg[1], (uint) msg[2], msg[3]);
    }

    internal static unsafe int EnableWindow(HWND__* hWnd, int bEnable)
    {
        WindowEntry w = Window((int) hWnd);
        int wasDisabled = w.Enabled ? 0 : 1;
        w.Enabled = bEnable != 0;
        return wasDisabled;
    }

    internal static int SetForegroundWindow(int hWnd)
    {
        if (Window(hWnd) == null)
        {
            return 0;
        }
        ForegroundWindow = hWnd;
        return 1;
    }

    internal static int IsIconic(int hWnd)
    {
        return Window(hWnd) != null && Window(hWnd).Iconic ? 1 : 0;
    }

    internal static int GetLastActivePopup(int hWnd)
    {
        // With no active popup of its own the window itself is the answer.
        return Window(Window(hWnd).LastActivePopup) != null ? Window(hWnd).LastActivePopup : hWnd;
    }

    internal static unsafe int FindWindowA(sbyte* lpClassName, sbyte* lpWindowName)
    {
        for (int i = 0; i < Windows.Count; i++)
        {
            WindowEntry w = Windows[i];
            if (!w.Destroyed && w.Parent == 0 && (lpClassName == null || w.Class == AnsiToString(lpClassName))
                && (lpWindowName == null || w.Text == AnsiToString(lpWindowName)))
            {
                return i + 1;
            }
        }
        return 0;
    }

    internal static unsafe int GetWindowRect(int hWnd, tagRECT* lpRect)
    {
        WindowEntry w = Window(hWnd);
        Marshal.Copy(w.Rect, 0, (IntPtr) lpRect, 4);
        return 1;
    }

    internal static unsafe int GetClientRect(int hWnd, tagRECT* lpRect)
    {
        // No frame is drawn, so the client area is the whole window.
        WindowEntry w = Window(hWnd);
        int* r = (int*) lpRect;
        r[0] = 0;
        r[1] = 0;
        r[2] = w.Rect[2] - w.Rect[0];
        r[3] = w.Rect[3] - w.Rect[1];
        return 1;
    }

    internal static unsafe int UpdateWindow(int hWnd)
    {
        if (Window(hWnd) == null)
        {
            return 0;
        }
        SendMessageA((HWND__*) hWnd, 15, 0, 0);
        return 1;
    }

    internal static unsafe int OffsetRect(tagRECT* lprc, int dx, int dy)
    {
        int* r = (int*) lprc;
        r[0] += dx;
        r[1] += dy;
        r[2] += dx;
        r[3] += dy;
        return 1;
    }

    internal static unsafe int UnregisterClassA(sbyte* lpClassName, HINSTANCE__* hInstance)
    {
        return WindowClasses.Remove(AnsiToString(lpClassName) + "/" + (int) hInstance) ? 1 : 0;
    }

    internal static unsafe int MessageBoxA(HWND__* hWnd, sbyte* lpText, sbyte* lpCaption, uint uType)
    {
        // The buttons of each MB_ type, in order; MB_DEFBUTTONn in bits 8-11 picks the default.
        int[][] buttons = { new[] { 1 }, new[] { 1, 2 }, new[] { 3, 4, 5 }, new[] { 6, 7, 2 }, new[] { 6, 7 }, new[] { 4, 2 }, new[] { 2, 10, 11 } };
        int[] shown = buttons[uType & 15];
        int answer = shown[Math.Min((int) (uType >> 8) & 15, shown.Length - 1)];
        Console.WriteLine("[" + (lpCaption == null ? "Error" : AnsiToString(lpCaption)) + "] " + AnsiToString(lpText) + " -> " + answer);
        return answer;
    }

    internal static unsafe uint FormatMessageA(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, sbyte* lpBuffer, uint nSize, sbyte** Arguments)
    {
        // FORMAT_MESSAGE_FROM_STRING (0x400) takes lpSource as it stands, else the system's text
        // for the error number; the result is cut to fit nSize with its terminator.
        byte[] text = StringToAnsi((dwFlags & 0x400) != 0 ? AnsiToString((sbyte*) lpSource) : new Win32Exception((int) dwMessageId).Message + "\r\n");
        if (nSize == 0)
        {
            return 0;
        }
        uint length = Math.Min((uint) text.Length, nSize - 1);
        Marshal.Copy(text, 0, (IntPtr) lpBuffer, (int) length);
        lpBuffer[length] = 0;
        return length;
    }

    internal static unsafe int CreateDirectoryA(sbyte* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
    {
        // Fails, as Windows does, when the path exists or its parent does not.
        string path = AnsiToString(lpPathName).Replace('\\', '/');
        string parent = Path.GetDirectoryName(Path.GetFullPath(path));
        if (Directory.Exists(path) || File.Exists(path) || (parent != null && !Directory.Exists(parent)))
        {
            return 0;
        }
        Directory.CreateDirectory(path);
        return 1;
    }

    // An icon or cursor is loaded only from a module that holds it under the loader's own type,
    // 14 for icons and 12 for cursors; loading it again gives the same handle.
    internal static unsafe HICON__* LoadIconResource(HINSTANCE__* hInstance, int type, string name)
    {
        string key = (int) hInstance + "/" + type + "/" + name;
        if (!Resources.Contains(key))
        {
            return null;
        }
        if (!Icons.ContainsKey(key))
        {
            Icons.Add(key, Icons.Count + 1);
        }
        return (HICON__*) Icons[key];
    }

    internal static unsafe HICON__* LoadIconW(HINSTANCE__* hInstance, ushort lpIconName)
    {
        return LoadIconResource(hInstance, 14, "#" + lpIconName);
    }

    internal static unsafe HICON__* LoadCursorA(HINSTANCE__* hInstance, sbyte* lpCursorName)
    {
        return LoadIconResource(hInstance, 12, ResourceName(lpCursorName));
    }

    internal static unsafe int DrawIcon(int hDC, int X, int Y, HICON__* hIcon)
    {
        return (int) hIcon > 0 && (int) hIcon <= Icons.Count ? 1 : 0;
    }

    internal static unsafe HFONT__* CreateFontIndirectA(tagLOGFONTA* lplf)
    {
        byte[] logFont = new byte[sizeof(tagLOGFONTA)];
        Marshal.Copy((IntPtr) lplf, logFont, 0, logFont.Length);
        Fonts.Add(logFont);
        return (HFONT__*) Fonts.Count;
    }

    internal static unsafe int GetObjectA(void* h, int c, void* pv)
    {
        if ((int) h <= 0 || (int) h > Fonts.Count)
        {
            return 0;
        }
        int length = Math.Min(c, Fonts[(int) h - 1].Length);
        Marshal.Copy(Fonts[(int) h - 1], 0, (IntPtr) pv, length);
        return length;
    }

    internal static unsafe int A2WBSTR(sbyte* lp, int nLen)
    {
        // A length of -1 takes the text up to its terminator.
        return (int) Marshal.StringToBSTR(AnsiToString(lp, nLen));
    }

    internal static uint SysStringLen(int bstr)
    {
        // The byte length is kept in the 4 bytes below the characters.
        return bstr == 0 ? 0 : (uint) Marshal.ReadInt32((IntPtr) bstr, -4) / 2;
    }

    internal static void SysFreeString(int bstrString)
    {
        if (bstrString != 0)
        {
            Marshal.FreeBSTR((IntPtr) bstrString);
        }
    }
}
