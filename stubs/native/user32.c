/*
 * Stand-in for the user32 window call FindWindow, which Mono does not have; Mono loads it as
 * libuser32.so from the launcher's folder. The Windows desktop is not rebuilt: no window is ever
 * found, so the launcher's message boxes open in the middle of the screen.
 */
void *FindWindow(const char *className, const char *windowName)
{
    return 0;
}
