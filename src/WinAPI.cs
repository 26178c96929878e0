/*
 * Declares P/Invoke signatures for several user32 and kernel32 functions, along with constants and
 * an enum to pass to them. It also has one helper that turns GetDiskFreeSpaceEx results into the
 * percentage of a disk in use. The functions that take a StringBuilder fill a buffer the caller
 * allocates, and the caller passes that buffer's capacity as its size.
 */
using System;
using System.Text;
using System.Runtime.InteropServices; // DllImport

public static class WinAPI {

    [DllImport("user32.dll")]
    public static extern Int32 SendMessage(IntPtr hWnd, UInt32 msg,
                                           IntPtr wParam, IntPtr lParam);
    public const UInt32 WM_CLOSE = 0x0010;
    public const UInt32 WM_KEYDOWN = 0x0100;
    public const UInt32 WM_CHAR = 0x0102;

    [DllImport("user32.dll")]
    public static extern Boolean MessageBeep(UInt32 rodzajDźwięku);

    /// <summary>
    /// EntryPoint binds _MessageBox to the native MessageBox. CharSet.Unicode marshals the strings
    /// as UTF-16, so the call uses the wide-character export.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "MessageBox", CharSet = CharSet.Unicode)]
    public static extern Int32 _MessageBox(
                                    IntPtr hWnd,          // uchwyt  macierzystego okna
                                    String text,          // tekst w okienku komunikatu
                                    String caption,       // tekst w pasku tytułowym okienka
                                    UInt32 type);         // rodzaj okienka komunikatu


    public enum StanOkna : uint {
        Ukryty          = 0,    // SW_HIDE
        Normalny        = 1,    // SW_SHOWNORMAL
        Zminimalizowany = 2,    // SW_SHOWMINIMIZED
        Zmaksymalizowany= 3     // SW_SHOWMAXIMIZED
    };

    /// <summary>
    /// Both WinExec overloads bind the same native function. The second takes a StanOkna value,
    /// which marshals as the same unsigned 32-bit number.
    /// </summary>
    [DllImport("kernel32.dll")]
    public static extern UInt32 WinExec(String polecenie, UInt32 stanOkna);
    // Wersja używająca typu wyliczeniowego jako argumentu

    [DllImport("kernel32.dll", EntryPoint="WinExec")]
    public static extern UInt32 WinExec(String polecenie, StanOkna stanOkna);


    [DllImport("kernel32.dll")]
    public static extern Boolean GetDiskFreeSpaceEx(
                    String katalog,
                    ref Int64 wolneMiejsceDlaUżytkownika,
                    ref Int64 rozmiarDysku,
                    ref Int64 wolneMiejsceNaDysku);

    public const Int32 MAX_PATH = 260;

    [DllImport("kernel32.dll")]
    public static extern UInt32 GetWindowsDirectory(
                            StringBuilder bufor,  // bufor na pobrany ciąg
                            UInt32 rozmiarBufora);// rozmiar StringBuilder.Capacity

    [DllImport("kernel32.dll")]
    public static extern UInt32 GetSystemDirectory(
                            StringBuilder bufor,  // bufor na pobrany ciąg
                            UInt32 rozmiarBufora);// rozmiar StringBuilder.Capacity

    /// <summary>
    /// Returns the used part of the disk as a whole percent, or -1 when GetDiskFreeSpaceEx reports
    /// failure.
    /// </summary>
    public static Int32 PobierzProcentZajętościDysku(String katalogGłównyDysku) {
        Int64           wolneMiejsceDlaUżytkownika = 0,
                        rozmiarDysku               = 0,
                        wolneMiejsceNaDysku        = 0;
        bool            stan;

        stan = GetDiskFreeSpaceEx(
            katalogGłównyDysku,
            ref wolneMiejsceDlaUżytkownika,
            ref rozmiarDysku,
            ref wolneMiejsceNaDysku);
        // Multiplying by 100.0 first makes the division floating-point. For example, rozmiarDysku
        // 500 and wolneMiejsceNaDysku 125 give 100.0 * 375 / 500 = 75.
        if (stan)
            return (Int32)Math.Round(100.0 * (rozmiarDysku - wolneMiejsceNaDysku) / rozmiarDysku);
        else
            return -1;
    }
}
