/*
 * Stand-in for User32's SendMessage, which PrivateMessage's ScrollTextBoxEnd calls: Mono has no
 * User32. It does nothing and returns 0.
 */
#include <stdint.h>

intptr_t SendMessage(void *window, unsigned message, intptr_t wParam, intptr_t lParam)
{
    return 0;
}
