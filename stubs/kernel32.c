/* Zaślepka: stands in for Windows' kernel32.dll on Linux, with only the functions that WinAPI.cs
 * declares, under the names that it binds. Built with cc -shared -fPIC as kernel32.dll. */
#include <stdlib.h>
#include <string.h>
#include <sys/statvfs.h>
#include <sys/wait.h>

int GetDiskFreeSpaceEx(const char *katalog, long long *wolneMiejsceDlaUżytkownika,
                       long long *rozmiarDysku, long long *wolneMiejsceNaDysku) {
    struct statvfs dysk;
    if (statvfs(katalog, &dysk) != 0)
        return 0;
    *wolneMiejsceDlaUżytkownika = (long long)dysk.f_bavail * dysk.f_frsize;
    *rozmiarDysku = (long long)dysk.f_blocks * dysk.f_frsize;
    *wolneMiejsceNaDysku = (long long)dysk.f_bfree * dysk.f_frsize;
    return 1;
}

/* Copies the path with its closing NUL and returns its length; when it does not fit, writes
 * nothing and returns the size it needs, NUL included. */
static unsigned KopiujŚcieżkę(const char *ścieżka, char *bufor, unsigned rozmiarBufora) {
    unsigned długość = strlen(ścieżka);
    if (długość + 1 > rozmiarBufora)
        return długość + 1;
    memcpy(bufor, ścieżka, długość + 1);
    return długość;
}

unsigned GetSystemDirectory(char *bufor, unsigned rozmiarBufora) {
    return KopiujŚcieżkę("/usr/lib", bufor, rozmiarBufora);
}

unsigned GetWindowsDirectory(char *bufor, unsigned rozmiarBufora) {
    return KopiujŚcieżkę("/usr", bufor, rozmiarBufora);
}

/* The window state means nothing without windows. Above 31 when the command ran, 2 when the
 * shell could not find the program. */
unsigned WinExec(const char *polecenie, unsigned stanOkna) {
    int stan = system(polecenie);
    if (stan == -1)
        return 0;
    return WIFEXITED(stan) && WEXITSTATUS(stan) == 127 ? 2 : 33;
}
