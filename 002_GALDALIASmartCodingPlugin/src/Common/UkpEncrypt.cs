/*
 * Calls the native encryptData export from the bundled library and decodes its output buffer as
 * GBK text. Calls are serialized through a shared lock. Also computes a 16-bit CRC over a string,
 * processing each character bit by bit.
 */
using GALDALIA.Plugin.Core;
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace GALDALIA.SmartCoding.Plugin.Common
{
    public class UkpEncrypt
    {
        //加密
        [DllImport(@"Third/WxEncrypt.dll", EntryPoint = "encryptData", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern Int32 EncryptData(string data, string key, ref Int32 psize, ref byte outbuff);

        public static string EncryptData_dll(string data, string key)
        {
            string b64_jiami = string.Empty;
            // The shared lock lets only one thread at a time be inside the native call.
            lock (PublicLock.LockUkpEncrypt)
            {
                // The output buffer is twice the input length plus 100 bytes, for example 120
                // bytes for a 10-character input. The native function writes through a reference
                // to its first element.
                byte[] outbuff = new byte[data.Length * 2 + 100];
                int len = data.Length;
                try
                {
                    EncryptData(data, key, ref len, ref outbuff[0]);
                    // The whole buffer is decoded and then NUL characters are trimmed from both
                    // ends, leaving only the written text.
                    b64_jiami = Encoding.GetEncoding("gbk").GetString(outbuff);
                    b64_jiami = b64_jiami.Trim("\0".ToCharArray());
                }
                catch
                {
                    // Any failure, including a missing native library, gives an empty string
                    // instead of an exception.
                    b64_jiami = string.Empty;
                }

            }
            return b64_jiami;
        }

        /// <summary>
        /// 加密字符串
        /// </summary>
        /// <param name="data">加密字符串</param>
        /// <returns>加密后字符串</returns>
        public static string EwmEncrypt(string data)
        {

            return EncryptData_dll(data, "ENCRYPT_KEY_PLACEHOLDER");
        }

        //CRC检验方式
        public static int Calcrc16_j(string data)
        {
            int i;
            int crc_16;
            crc_16 = 0x0000;
            for (i = 0; i < data.Length; i++)
            {
                int j;

                // The cast keeps only the low 8 bits of each character, so characters above 0xFF
                // lose their high byte.
                byte z = (byte)data[i];
                // j steps through 0x80, 0x40, ..., 1, which takes each byte's eight bits from the
                // most significant one down.
                for (j = 0x80; j != 0; j /= 2)
                {

                    // When bit 15 is set, the shift carries it into bit 16, and XOR with 0x18005
                    // clears that bit again.
                    if ((crc_16 & 0x8000) > 0)
                    {
                        crc_16 *= 2;
                        crc_16 ^= 0x18005;
                    }
                    else
                    {
                        crc_16 *= 2;
                    }

                    if ((z & j) != 0)
                    {
                        crc_16 ^= 0x18005;
                    }
                }

            }

            // Bits above bit 15 never feed back into the lower 16, so masking gives the result. An
            // empty string returns 0.
            return crc_16 & 0xFFFF;
        }
    }
}
