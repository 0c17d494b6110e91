/// <summary>
/// Decrypts data in place and returns the same array, chaining each byte to the previous ciphertext
/// byte and a linear congruential keystream; key must hold at least three bytes.
/// </summary>
internal static class ByteCipher
{
    public static byte[] Decrypt(byte[] key, byte[] data)
    {
        byte first = key[1];
        int length = data.Length;
        byte previous = (byte) ((length + 11) ^ (first + 7));
        uint seed = (key[0] | ((uint) key[2] << 8)) + ((uint) previous << 3);
        ushort random = 0;
        for (int i = 0; i < length; i++)
        {
            if ((i & 1) == 0)
            {
                // One generator step yields 16 bits, used as two keystream bytes, low byte first.
                seed = (seed * 214013u) + 2531011u;
                random = (ushort) (seed >> 16);
            }
            byte low = (byte) random;
            random = (ushort) (random >> 8);
            byte cipher = data[i];
            data[i] = (byte) (cipher ^ first ^ (previous + 3) ^ low);
            previous = cipher;
        }
        return data;
    }
}
