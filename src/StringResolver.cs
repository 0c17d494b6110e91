/*
 * Turns integer ids into strings stored in an embedded resource, caching each result by id under
 * one lock. The first uncached lookup opens the resource and reads a header that gives either one
 * shared key or a key length, and it reads the assembly's public key token. Each lookup then seeks
 * to an offset derived from the id and reads the entry's key and flagged length. It decrypts the
 * entry with ByteCipher, may XOR it with the token, decompresses it if flagged, and decodes it.
 * Once 257 strings are cached, the reader and keys are released.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

internal static class StringResolver
{
    /// <summary>
    /// Null before the first lookup and after the release at 257 entries; a null reader makes the
    /// next uncached lookup reopen the resource.
    /// </summary>
    private static BinaryReader reader;
    /// <summary>
    /// Set when the header gives a nonzero length; every entry then shares this key instead of
    /// reading its own.
    /// </summary>
    private static byte[] key;
    /// <summary>
    /// -1 means each entry carries its own length prefix; any other value is the fixed per-entry
    /// key length, and zero means no key.
    /// </summary>
    private static short keyLength;
    /// <summary>
    /// Built up during initialization; later comparisons against fixed values choose the masking,
    /// decoding and fallback paths.
    /// </summary>
    private static int state;
    private static byte[] publicKeyToken;
    /// <summary>
    /// Capacity matches the count at which the reader is released.
    /// </summary>
    private static readonly Dictionary<int, string> cache = new Dictionary<int, string>(257);

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string LookupString(int id)
    {
        string result;
        // The whole lookup runs under this lock, because the shared reader's position is moved on
        // each call.
        lock (cache)
        {
            if (cache.TryGetValue(id, out result))
            {
                return result;
            }
            if (reader == null)
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                state = 1610370;
                Stream stream = assembly.GetManifestResourceStream("\u2003\u2004\u2000\u2008\u2005\u2003\u2007\u2003\u2004\u200B\u2006\u2007");
                int depth = 1;
                // The calling frame and its declaring type are folded into state; the checks after
                // decryption depend on the final value.
                StackTrace trace = new StackTrace(depth, false);
                state ^= 6470 | depth;
                depth--;
                StackFrame frame = trace.GetFrame(depth);
                MethodBase method = (frame != null) ? frame.GetMethod() : null;
                state ^= depth + 128;
                Type declaringType = (method != null) ? method.DeclaringType : null;
                if (frame == null)
                {
                    state ^= 219315;
                }
                bool flag = declaringType == typeof(RuntimeMethodHandle);
                state ^= 160;
                if (!flag)
                {
                    flag = declaringType == null;
                    if (flag)
                    {
                        state ^= 219283;
                    }
                }
                if (flag == (trace != null))
                {
                    state ^= 32;
                }
                state ^= 6502 | (depth + 1);
                reader = new BinaryReader(stream);
                short header = (short) (reader.ReadInt16() ^ -10373);
                if (header == 0)
                {
                    keyLength = (short) (reader.ReadInt16() ^ -1382);
                }
                else
                {
                    key = reader.ReadBytes(header);
                }
                AssemblyName name;
                try
                {
                    name = assembly.GetName();
                }
                catch
                {
                    name = new AssemblyName(assembly.FullName);
                }
                publicKeyToken = name.GetPublicKeyToken();
                // An empty token counts as absent, so masking never runs over a zero-length array.
                if ((publicKeyToken != null) && (publicKeyToken.Length == 0))
                {
                    publicKeyToken = null;
                }
                state = (state & 268435314) ^ 6788;
            }
            // Offsets are the id XORed with a constant; for example, id 1337855399 seeks to
            // position 0.
            int position = id ^ 1337855399;
            reader.BaseStream.Position = position;
            byte[] entryKey;
            if (key != null)
            {
                entryKey = key;
            }
            else
            {
                // The per-entry length prefix is also XORed with the entry's position.
                short length = (keyLength == -1) ? (short) (reader.ReadInt16() ^ 25772 ^ position) : keyLength;
                entryKey = (length == 0) ? null : reader.ReadBytes(length);
            }
            int count = reader.ReadInt32() ^ position ^ -147332451;
            // The top bit selects single-byte characters and the next bit selects compression; the
            // low 30 bits are the stored byte count. For example, a decoded 0xC0000010 means both
            // flags are set and there are 16 bytes.
            bool isAscii = (count & int.MinValue) != 0;
            bool isCompressed = (count & 1073741824) != 0;
            count &= 1073741823;
            byte[] data = ByteCipher.Decrypt(entryKey, reader.ReadBytes(count));
            if ((publicKeyToken != null) != (state != 1607814))
            {
                for (int i = 0; i < count; i++)
                {
                    // Token bytes repeat every 8 data bytes, and each is rotated left by 3; for
                    // example, 0x81 becomes 0x0C.
                    byte mask = publicKeyToken[i & 7];
                    mask = (byte) ((mask << 3) | (mask >> 5));
                    data[i] = (byte) (data[i] ^ mask);
                }
            }
            int check = state - 12;
            byte[] bytes;
            int byteCount;
            if (!isCompressed)
            {
                bytes = data;
                byteCount = count;
            }
            else
            {
                // The first four bytes give the uncompressed size, with byte 1 highest, then bytes
                // 0 and 3, and byte 2 lowest; compressed data starts at offset 4.
                byteCount = data[2] | (data[0] << 16) | (data[3] << 8) | (data[1] << 24);
                bytes = new byte[byteCount];
                Decompress(data, 4, bytes);
            }
            if (isAscii && (check == 1607802))
            {
                // Each byte widens directly to one char, so only values 0 to 255 can be produced.
                char[] chars = new char[byteCount];
                for (int i = 0; i < byteCount; i++)
                {
                    chars[i] = (char) bytes[i];
                }
                result = new string(chars);
            }
            else
            {
                result = Encoding.Unicode.GetString(bytes, 0, bytes.Length);
            }
            check += (127 + (check & 3)) << 5;
            // If state did not end at the expected value, the decoded text is replaced by a
            // hexadecimal number computed from id and count.
            if (check != 1611930)
            {
                result = ((id + count) ^ 936568 ^ (check & 1293)).ToString("X");
            }
            result = string.Intern(result);
            cache.Add(id, result);
            if (cache.Count == 257)
            {
                reader.Close();
                reader = null;
                publicKeyToken = null;
                key = null;
            }
            return result;
        }
    }

    /// <summary>
    /// Expands LZ-style data into output until it is full. A flag byte governs the next eight
    /// items: a clear bit copies one literal byte, and a set bit reads two bytes holding a 6-bit
    /// length (plus 3) and a 10-bit distance. For example, 0x08 0x05 copies 5 bytes from 5 back.
    /// </summary>
    private static int Decompress(byte[] input, int offset, byte[] output)
    {
        int outPos = 0;
        int flags = 0;
        int mask = 128;
        int outLength = output.Length;
        while (outPos < outLength)
        {
            // The mask starts at 128, so the first shift reaches 256 and reads a flag byte before
            // any item.
            if ((mask <<= 1) == 256)
            {
                mask = 1;
                flags = input[offset++];
            }
            if ((flags & mask) != 0)
            {
                int run = (input[offset] >> 2) + 3;
                int distance = ((input[offset] << 8) | input[offset + 1]) & 1023;
                offset += 2;
                int source = outPos - distance;
                if (source < 0)
                {
                    return -1;
                }
                // The copy goes byte by byte, so when the distance is shorter than the run, the
                // output repeats a pattern.
                while ((--run >= 0) && (outPos < outLength))
                {
                    output[outPos++] = output[source++];
                }
            }
            else
            {
                output[outPos++] = input[offset++];
            }
        }
        return 0;
    }
}
