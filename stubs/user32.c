/* Zaślepka: stands in for Windows' user32.dll on Linux, with only the functions that WinAPI.cs
 * declares, under the names that it binds. There are no windows here. Built with
 * cc -shared -fPIC as user32.dll. */
#include <stdio.h>

/* Writes a string of 16-bit chars to standard output as UTF-8. */
static void PiszUtf8(const unsigned short *tekst) {
    for (; *tekst; tekst++) {
        unsigned long znak = *tekst;
        if (znak >= 0xD800 && znak < 0xDC00 && tekst[1] >= 0xDC00 && tekst[1] < 0xE000)
            znak = 0x10000 + ((znak - 0xD800) << 10) + (*++tekst - 0xDC00);
        if (znak < 0x80) {
            putchar(znak);
        } else if (znak < 0x800) {
            putchar(0xC0 | znak >> 6);
            putchar(0x80 | (znak & 0x3F));
        } else if (znak < 0x10000) {
            putchar(0xE0 | znak >> 12);
            putchar(0x80 | (znak >> 6 & 0x3F));
            putchar(0x80 | (znak & 0x3F));
        } else {
            putchar(0xF0 | znak >> 18);
            putchar(0x80 | (znak >> 12 & 0x3F));
            putchar(0x80 | (znak >> 6 & 0x3F));
            putchar(0x80 | (znak & 0x3F));
        }
    }
}

/* Shows the message as one line, "caption: text", and answers OK. */
int MessageBox(void *hWnd, const unsigned short *text, const unsigned short *caption,
               unsigned type) {
    PiszUtf8(caption);
    fputs(": ", stdout);
    PiszUtf8(text);
    putchar('\n');
    fflush(stdout);
    return 1;
}

int MessageBeep(unsigned rodzajDźwięku) {
    putchar('\a');
    fflush(stdout);
    return 1;
}

/* No window exists to take the message. */
int SendMessage(void *hWnd, unsigned msg, void *wParam, void *lParam) {
    return 0;
}
