/*
 * Holds the state of one Triple DES operation and builds the tables its round function reads. The
 * eight SP tables are built once, on first use of the class, from the S-box and P tables above
 * them. For each instance the caller sets encrypt first, then calls DesKey with a 24-byte key to
 * fill subkey, and Pack to load an 8-byte vector into iv. Each schedule holds 32 words, two per
 * round, in the layout the SP tables are indexed by.
 */
namespace Zalrilia.Messages
{
    using System;

    /// <summary>
    /// 三重DES(EDE，CBC)的运算上下文：加解密方向、向量、三组子密钥和SP表。
    /// 子密钥与SP表采用TripleDesStream.DESFunction所用的排列(初始置换后左右各循环左移1位)。
    /// </summary>
    internal class TripleDesContext
    {
        #region DES标准表(ANSI X3.92)，位序号从0开始
        private static readonly byte[] SBox =
        {
            14, 4, 13, 1, 2, 15, 11, 8, 3, 10, 6, 12, 5, 9, 0, 7, 0, 15, 7, 4, 14, 2, 13, 1, 10, 6, 12, 11, 9, 5, 3, 8,
            4, 1, 14, 8, 13, 6, 2, 11, 15, 12, 9, 7, 3, 10, 5, 0, 15, 12, 8, 2, 4, 9, 1, 7, 5, 11, 3, 14, 10, 0, 6, 13,
            15, 1, 8, 14, 6, 11, 3, 4, 9, 7, 2, 13, 12, 0, 5, 10, 3, 13, 4, 7, 15, 2, 8, 14, 12, 0, 1, 10, 6, 9, 11, 5,
            0, 14, 7, 11, 10, 4, 13, 1, 5, 8, 12, 6, 9, 3, 2, 15, 13, 8, 10, 1, 3, 15, 4, 2, 11, 6, 7, 12, 0, 5, 14, 9,
            10, 0, 9, 14, 6, 3, 15, 5, 1, 13, 12, 7, 11, 4, 2, 8, 13, 7, 0, 9, 3, 4, 6, 10, 2, 8, 5, 14, 12, 11, 15, 1,
            13, 6, 4, 9, 8, 15, 3, 0, 11, 1, 2, 12, 5, 10, 14, 7, 1, 10, 13, 0, 6, 9, 8, 7, 4, 15, 14, 3, 11, 5, 2, 12,
            7, 13, 14, 3, 0, 6, 9, 10, 1, 2, 8, 5, 11, 12, 4, 15, 13, 8, 11, 5, 6, 15, 0, 3, 4, 7, 2, 12, 1, 10, 14, 9,
            10, 6, 9, 0, 12, 11, 7, 13, 15, 1, 3, 14, 5, 2, 8, 4, 3, 15, 0, 6, 10, 1, 13, 8, 9, 4, 5, 11, 12, 7, 2, 14,
            2, 12, 4, 1, 7, 10, 11, 6, 8, 5, 3, 15, 13, 0, 14, 9, 14, 11, 2, 12, 4, 7, 13, 1, 5, 0, 15, 10, 3, 9, 8, 6,
            4, 2, 1, 11, 10, 13, 7, 8, 15, 9, 12, 5, 6, 3, 0, 14, 11, 8, 12, 7, 1, 14, 2, 13, 6, 15, 0, 9, 10, 4, 5, 3,
            12, 1, 10, 15, 9, 2, 6, 8, 0, 13, 3, 4, 14, 7, 5, 11, 10, 15, 4, 2, 7, 12, 9, 5, 6, 1, 13, 14, 0, 11, 3, 8,
            9, 14, 15, 5, 2, 8, 12, 3, 7, 0, 4, 10, 1, 13, 11, 6, 4, 3, 2, 12, 9, 5, 15, 10, 11, 14, 1, 7, 6, 0, 8, 13,
            4, 11, 2, 14, 15, 0, 8, 13, 3, 12, 9, 7, 5, 10, 6, 1, 13, 0, 11, 7, 4, 9, 1, 10, 14, 3, 5, 12, 2, 15, 8, 6,
            1, 4, 11, 13, 12, 3, 7, 14, 10, 15, 6, 8, 0, 5, 9, 2, 6, 11, 13, 8, 1, 4, 10, 7, 9, 5, 0, 15, 14, 2, 3, 12,
            13, 2, 8, 4, 6, 15, 11, 1, 10, 9, 3, 14, 5, 0, 12, 7, 1, 15, 13, 8, 10, 3, 7, 4, 12, 5, 6, 11, 0, 14, 9, 2,
            7, 11, 4, 1, 9, 12, 14, 2, 0, 6, 10, 13, 15, 3, 5, 8, 2, 1, 14, 7, 4, 10, 8, 13, 15, 12, 9, 0, 3, 5, 6, 11
        };
        private static readonly byte[] P = { 15, 6, 19, 20, 28, 11, 27, 16, 0, 14, 22, 25, 4, 17, 30, 9, 1, 7, 23, 13, 31, 26, 2, 8, 18, 12, 29, 5, 21, 10, 3, 24 };
        private static readonly byte[] PC1 =
        {
            56, 48, 40, 32, 24, 16, 8, 0, 57, 49, 41, 33, 25, 17, 9, 1, 58, 50, 42, 34, 26, 18, 10, 2, 59, 51, 43, 35,
            62, 54, 46, 38, 30, 22, 14, 6, 61, 53, 45, 37, 29, 21, 13, 5, 60, 52, 44, 36, 28, 20, 12, 4, 27, 19, 11, 3
        };
        private static readonly byte[] PC2 =
        {
            13, 16, 10, 23, 0, 4, 2, 27, 14, 5, 20, 9, 22, 18, 11, 3, 25, 7, 15, 6, 26, 19, 12, 1,
            40, 51, 30, 36, 46, 54, 29, 39, 50, 44, 32, 47, 43, 48, 38, 55, 33, 52, 45, 41, 49, 35, 28, 31
        };
        private static readonly byte[] TotRot = { 1, 2, 4, 6, 8, 10, 12, 14, 15, 17, 19, 21, 23, 25, 27, 28 };
        #endregion

        /// <summary>
        /// Static initializers run in textual order, so these calls see SBox and P already set;
        /// moved above the tables, they would pass BuildSP null arrays.
        /// </summary>
        internal static readonly uint[] SP1 = BuildSP(0);
        internal static readonly uint[] SP2 = BuildSP(1);
        internal static readonly uint[] SP3 = BuildSP(2);
        internal static readonly uint[] SP4 = BuildSP(3);
        internal static readonly uint[] SP5 = BuildSP(4);
        internal static readonly uint[] SP6 = BuildSP(5);
        internal static readonly uint[] SP7 = BuildSP(6);
        internal static readonly uint[] SP8 = BuildSP(7);

        /// <summary>
        /// DesKey reads this to pick key order and direction, so it must be set before DesKey runs.
        /// </summary>
        internal bool encrypt;
        internal uint[] iv = new uint[2];
        internal uint[] originalIV = new uint[2];
        internal uint[][] subkey = new uint[3][];

        /// <summary>
        /// 把8字节向量按大端序装入iv
        /// </summary>
        internal void Pack(byte[] value)
        {
            // Big-endian: bytes 01 02 03 04 give iv[0] = 0x01020304. value needs at least 8 bytes,
            // or the read throws.
            iv[0] = (uint)(value[0] << 24 | value[1] << 16 | value[2] << 8 | value[3]);
            iv[1] = (uint)(value[4] << 24 | value[5] << 16 | value[6] << 8 | value[7]);
        }

        /// <summary>
        /// 由24字节密钥生成三组子密钥：加密为K1加密、K2解密、K3加密，解密反之。
        /// </summary>
        internal void DesKey(byte[] key)
        {
            // Encrypting takes bytes 0-7 forward, 8-15 reversed and 16-23 forward; decrypting
            // takes 16-23 reversed, 8-15 forward and 0-7 reversed. key needs at least 24 bytes.
            subkey[0] = Schedule(key, encrypt ? 0 : 16, !encrypt);
            subkey[1] = Schedule(key, 8, encrypt);
            subkey[2] = Schedule(key, encrypt ? 16 : 0, !encrypt);
        }

        private static uint[] Schedule(byte[] key, int offset, bool decrypt)
        {
            byte[] pc1m = new byte[56];
            byte[] pcr = new byte[56];
            uint[] kn = new uint[32];
            for (int j = 0; j < 56; j++)
            {
                // Bit p counts from the top bit of the first byte: p = 9 reads byte offset + 1,
                // shifted right 6.
                pc1m[j] = (byte)((key[offset + (PC1[j] >> 3)] >> (7 - (PC1[j] & 7))) & 1);
            }
            for (int i = 0; i < 16; i++)
            {
                // Decrypting stores round i's pair in slot 15 - i, so the rounds read in reverse;
                // i = 0 gives m = 30.
                int m = decrypt ? (15 - i) << 1 : i << 1;
                for (int j = 0; j < 56; j++)
                {
                    int l = j + TotRot[i];
                    // Each 28-bit half rotates on its own: with a shift of 2, j = 27 gives l = 29
                    // and wraps to 1, and j = 55 gives 57 and wraps to 29.
                    pcr[j] = pc1m[(j < 28 ? l < 28 : l < 56) ? l : l - 28];
                }
                for (int j = 0; j < 24; j++)
                {
                    // kn starts at zero on each call, so OR builds each word: the first 24 PC2
                    // positions fill kn[m], the next 24 fill kn[m + 1].
                    if (pcr[PC2[j]] != 0) kn[m] |= 0x800000u >> j;
                    if (pcr[PC2[j + 24]] != 0) kn[m + 1] |= 0x800000u >> j;
                }
            }
            uint[] cooked = new uint[32];
            for (int i = 0; i < 32; i += 2)
            {
                uint raw0 = kn[i], raw1 = kn[i + 1];
                // Moves each 6-bit group into the low six bits of its own byte: cooked[i] takes
                // groups 1, 3, 5 and 7 of the 48-bit round key, and cooked[i + 1] takes groups 2,
                // 4, 6 and 8. Each byte can then index a 64-entry SP table directly.
                cooked[i] = ((raw0 & 0x00fc0000) << 6) | ((raw0 & 0x00000fc0) << 10) | ((raw1 & 0x00fc0000) >> 10) | ((raw1 & 0x00000fc0) >> 6);
                cooked[i + 1] = ((raw0 & 0x0003f000) << 12) | ((raw0 & 0x0000003f) << 16) | ((raw1 & 0x0003f000) >> 4) | (raw1 & 0x0000003f);
            }
            return cooked;
        }

        /// <summary>
        /// S盒与P置换合成的查找表，6位输入按b1..b6自高到低排列，结果循环左移1位。
        /// </summary>
        private static uint[] BuildSP(int box)
        {
            uint[] sp = new uint[64];
            for (int i = 0; i < 64; i++)
            {
                // b1 adds 32 (two rows), b6 adds 16 (one row), and b2..b5 give the column: i = 33
                // (100001) picks row 3, column 0.
                uint s = SBox[box * 64 + (i & 0x20) + ((i & 1) << 4) + ((i >> 1) & 0xf)];
                // Puts the 4-bit output in nibble box, counted from the top: box 0 fills bits
                // 31-28, box 7 bits 3-0.
                uint pre = s << (28 - 4 * box);
                uint post = 0;
                for (int j = 0; j < 32; j++)
                {
                    // Bit j of post, counted from the top, copies bit P[j] of pre, so one lookup
                    // gives the S-box and the permutation together.
                    if ((pre & (0x80000000u >> P[j])) != 0) post |= 0x80000000u >> j;
                }
                sp[i] = (post << 1) | (post >> 31);
            }
            return sp;
        }
    }
}
