// Completes each path given after the drive letter, as the program does: a path that starts with
// a single backslash gets the drive in front, and every path ends with a backslash.
//   Example.exe C \data \\srv\share data
using System;

internal static class Program
{
    private static unsafe void Main(string[] args)
    {
        for (int i = 1; i < args.Length; i++)
        {
            // The path in the program's ANSI, with room for the drive and colon, the backslash and
            // the terminator.
            byte[] ansi = Module1.StringToAnsi(args[i]);
            sbyte* path = stackalloc sbyte[ansi.Length + 4];
            for (int j = 0; j < ansi.Length; j++)
            {
                path[j] = (sbyte) ansi[j];
            }
            path[ansi.Length] = 0;
            Module1.komplettera_path(path, (sbyte) args[0][0]);
            Console.WriteLine(args[i] + " -> " + Module1.AnsiToString(path));
        }
    }
}
