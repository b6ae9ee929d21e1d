/* Stand-in of the native encryptData export of Third/WxEncrypt.dll: no encryption, the output is the
 * Base64 of the bytes it is given, cut to whole groups of four that fit the caller's buffer
 * (2 * psize + 100 bytes); psize is set to the length written. The key is not used. */
#include <string.h>

static const char alphabet[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

int encryptData(const char *data, const char *key, int *psize, unsigned char *outbuff)
{
    const unsigned char *in = (const unsigned char *)data;
    size_t length = strlen(data);
    size_t capacity = (size_t)(*psize) * 2 + 100;
    size_t written = 0;
    (void)key;
    for (size_t i = 0; i < length && written + 4 <= capacity; i += 3)
    {
        unsigned long group = (unsigned long)in[i] << 16;
        if (i + 1 < length) group |= (unsigned long)in[i + 1] << 8;
        if (i + 2 < length) group |= in[i + 2];
        outbuff[written++] = alphabet[(group >> 18) & 63];
        outbuff[written++] = alphabet[(group >> 12) & 63];
        outbuff[written++] = i + 1 < length ? alphabet[(group >> 6) & 63] : '=';
        outbuff[written++] = i + 2 < length ? alphabet[group & 63] : '=';
    }
    *psize = (int)written;
    return 0;
}
