/*
 * Checks the WinAPI wrapper against .NET: disk usage must match DriveInfo or be -1 for a missing
 * directory, and GetSystemDirectory and WinExec must reach real functions with their arguments.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

public class WinAPITests {

    [Fact]
    public void ProcentZajętościDyskuJakDriveInfoAlboMinusJedenGdyKataloguBrak() {
        DriveInfo dysk = new DriveInfo("/");
        // The used share is rounded to a whole percent, so 500 total and 125 free give 75.
        Int32 oczekiwany = (Int32)Math.Round(
            100.0 * (dysk.TotalSize - dysk.TotalFreeSpace) / dysk.TotalSize);

        Assert.Equal(oczekiwany, WinAPI.PobierzProcentZajętościDysku("/"));
        Assert.Equal(-1, WinAPI.PobierzProcentZajętościDysku("/nie/ma/takiego/katalogu"));
    }

    [Fact]
    public void DeklaracjeDocierająDoFunkcjiZArgumentami() {
        StringBuilder bufor = new StringBuilder(WinAPI.MAX_PATH);
        UInt32 długość = WinAPI.GetSystemDirectory(bufor, (uint)bufor.Capacity);
        Assert.Equal((UInt32)bufor.Length, długość);
        Assert.True(Directory.Exists(bufor.ToString()));

        String katalog = Directory.CreateTempSubdirectory().FullName;
        String plik = Path.Combine(katalog, "plik");
        // The test treats a result above 31 as success, then looks for the created file.
        Assert.True(WinAPI.WinExec("touch " + plik, WinAPI.StanOkna.Ukryty) > 31);
        Assert.True(File.Exists(plik));
        Directory.Delete(katalog, true);
    }
}
