/*
 * Checks that the keyword search ignores case, and that the CommonUtilities program, started under
 * mono, exits with code 0 within 30 seconds.
 */
using System.Diagnostics;
using CommonUtilities;
using Xunit;

public class CommonUtilitiesTests
{
    [Fact]
    public void KeyWordsFound_ignores_case()
    {
        Assert.True(CommonUtil.KeyWordsFound("BEARING", "a flanged bearing"));
        Assert.False(CommonUtil.KeyWordsFound("seal", "a flanged bearing"));
    }

    [Fact]
    public void The_exe_exits_at_once_with_code_0()
    {
        Process p = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(CommonUtil).Assembly.Location + "\"") { UseShellExecute = false });
        Assert.True(p.WaitForExit(30000));
        Assert.Equal(0, p.ExitCode);
    }
}
