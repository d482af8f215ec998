/*
 * Zlib decompression helpers. ZLibDeCompress inflates a byte array by streaming it through a zlib
 * ZOutputStream into memory, with CopyStream doing the chunked copy. A native uncompress entry
 * point is also declared.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using LANBENOR.Utility;

namespace LANBENOR.Core.Protocol
{
    public static class CompressHelper
    {
        /// <summary>
        /// zlib's uncompress, where destLen holds the dest buffer size on entry and the
        /// decompressed length on return.
        /// </summary>
        [DllImport("Resource/Libs/zlib1.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int uncompress(byte[] dest, ref int destLen,
         byte[] source, int sourceLen);

        public static byte[] ZLibDeCompress(byte[] bytes)
        {
            // Null input, empty input and any failure while copying all return null, and a failure
            // is logged to the socket logger first.
            if (bytes == null)
            {
                return null;
            }

            if (bytes.Length == 0)
            {
                return null;
            }

            var inStream = new MemoryStream(bytes);
            var outStream = new MemoryStream();
            var outZStream = new zlib.ZOutputStream(outStream);

            try
            {
                CopyStream(inStream, outZStream);
            }
            catch (Exception e)
            {
               LoggerHelper.SocketLogger.Error(e);
               return null;
            }
            finally
            {
                // outZStream is closed before outStream is read so that its pending output is
                // finished. ToArray still works after the MemoryStream has been closed.
                outZStream.Close();
                inStream.Close();
                outStream.Close();
            }

            return outStream.ToArray();
        }

        public static void CopyStream(Stream input, Stream output)
        {
            var buffer = new byte[2000];
            int len;

            // Copies in 2000-byte chunks until Read returns 0, so 4500 bytes go across as 2000,
            // 2000 and 500.
            while ((len = input.Read(buffer, 0, 2000)) > 0)
            {
                output.Write(buffer, 0, len);
            }

            output.Flush();
        }

    }
}
