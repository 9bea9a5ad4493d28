// Path completion.
using Xunit;
using static Module1;

public unsafe class PathTests
{
    [Theory]
    [InlineData(@"\data", @"C:\data\")]
    [InlineData(@"\\srv\share", @"\\srv\share\")]
    [InlineData(@"data", @"data\")]
    [InlineData(@"D:\x\", @"D:\x\")]
    [InlineData("", @"\")]
    public void CompletesWithTheDriveOnlyASingleLeadingBackslash(string path, string completed)
    {
        // The four spare bytes cover the largest growth. "\data" becomes "C:\data\", adding two
        // drive characters and a trailing backslash, plus the terminator. A "\\" prefix gets no
        // drive, and an empty path becomes "\".
        sbyte* buffer = stackalloc sbyte[path.Length + 4];
        for (int i = 0; i < path.Length; i++)
        {
            buffer[i] = (sbyte) path[i];
        }
        buffer[path.Length] = 0;
        komplettera_path(buffer, (sbyte) 'C');
        Assert.Equal(completed, new string(buffer));
    }
}
