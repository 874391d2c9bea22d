/* STAND-IN for strcpy_s of the Windows C runtime (msvcrt.dll), which Dorriria's ConversionUtil
 * imports. Mono maps msvcrt.dll to libc, which has no strcpy_s; Dorriria.dll.config maps it to
 * this library instead. The bounded copy: 0 when src and its terminator fit in size bytes;
 * otherwise dest is left empty and a non-zero error code returned. */
#include <errno.h>
#include <stddef.h>

int strcpy_s(char *dest, size_t size, const char *src)
{
    size_t i;

    if (dest == NULL || size == 0)
        return EINVAL;
    if (src == NULL) {
        dest[0] = '\0';
        return EINVAL;
    }
    for (i = 0; i < size; i++) {
        dest[i] = src[i];
        if (src[i] == '\0')
            return 0;
    }
    dest[0] = '\0';
    return ERANGE;
}
