/* Stand-in for Windows' user32.dll (MapVirtualKey, keybd_event), loaded by Mono as libuser32.so. */
#include <X11/Xlib.h>
#include <X11/extensions/XTest.h>

/* Virtual key and set-1 scan code of the US main block; the first match wins in each direction. */
static const unsigned char keys[][2] = {
    {0x08, 0x0E}, {0x09, 0x0F}, {0x0D, 0x1C}, {0x10, 0x2A}, {0x10, 0x36}, {0x11, 0x1D}, {0x12, 0x38},
    {0x14, 0x3A}, {0x1B, 0x01}, {0x20, 0x39}, {0xA0, 0x2A}, {0xA1, 0x36}, {0xA2, 0x1D}, {0xA4, 0x38},
    {'1', 0x02}, {'2', 0x03}, {'3', 0x04}, {'4', 0x05}, {'5', 0x06}, {'6', 0x07}, {'7', 0x08},
    {'8', 0x09}, {'9', 0x0A}, {'0', 0x0B}, {0xBD, 0x0C}, {0xBB, 0x0D},
    {'Q', 0x10}, {'W', 0x11}, {'E', 0x12}, {'R', 0x13}, {'T', 0x14}, {'Y', 0x15}, {'U', 0x16},
    {'I', 0x17}, {'O', 0x18}, {'P', 0x19}, {0xDB, 0x1A}, {0xDD, 0x1B},
    {'A', 0x1E}, {'S', 0x1F}, {'D', 0x20}, {'F', 0x21}, {'G', 0x22}, {'H', 0x23}, {'J', 0x24},
    {'K', 0x25}, {'L', 0x26}, {0xBA, 0x27}, {0xDE, 0x28}, {0xC0, 0x29}, {0xDC, 0x2B},
    {'Z', 0x2C}, {'X', 0x2D}, {'C', 0x2E}, {'V', 0x2F}, {'B', 0x30}, {'N', 0x31}, {'M', 0x32},
    {0xBC, 0x33}, {0xBE, 0x34}, {0xBF, 0x35}, {0xE2, 0x56},
};

/* Mode 0 (MAPVK_VK_TO_VSC): virtual key to scan code; mode 1 (MAPVK_VSC_TO_VK): the reverse. 0 if none. */
unsigned int MapVirtualKey(unsigned int code, unsigned int mapType) {
    int from = mapType == 1, i;
    for (i = 0; i < (int)(sizeof keys / sizeof keys[0]); i++)
        if (keys[i][from] == code)
            return keys[i][!from];
    return 0;
}

/* Presses (or with flag 2, KEYEVENTF_KEYUP, releases) the key of the scan code on $DISPLAY. */
void keybd_event(unsigned char vk, unsigned char scan, unsigned int flags, void *extra) {
    static Display *display;
    if (!display && !(display = XOpenDisplay(NULL)))
        return;
    XTestFakeKeyEvent(display, scan + 8, !(flags & 2), CurrentTime);
    XFlush(display);
}
