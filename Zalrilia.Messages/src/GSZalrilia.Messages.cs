/*
 * Provides Triple-DES encryption in CBC mode as a Stream, together with a small in-memory data
 * model and enums of message function codes. TripleDesStream only buffers in memory. In write
 * mode, plaintext collects in a MemoryStream, and Flush or Dispose encrypts it as one message and
 * writes it to the base stream. In read mode, the constructor reads the base stream to its end and
 * decrypts it, so Read serves bytes from memory. The key and IV come from an app setting and fixed
 * text unless a setter replaces them. XmlDataSet, XmlDataTable, XmlDataRow and XmlFieldValue nest
 * in that order, and ToDataSet turns them into an ADO.NET DataSet, converting the text forms
 * XmlFieldValue stores back into typed values.
 */
namespace Zalrilia.Messages
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Configuration;
    using System.Data;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Every byte passes through the in-memory buffer m_Stream, so a whole message must fit in
    /// memory. The base stream is touched only in the read-mode constructor and in Flush. Seeking,
    /// Length and Position are unsupported in both modes.
    /// </summary>
    public class TripleDesStream : Stream
    {
        /// <summary>
        /// Holds the input last given to Encrypt or Decrypt, or the zero-padded copy that Encrypt
        /// makes when the input length is not a multiple of 8.
        /// </summary>
        private byte[] m_Input;
        /// <summary>
        /// m_Output holds the result of the last Encrypt or Decrypt, trimmed to its padded length.
        /// m_OutputPos is that length, and Flush and the read-mode constructor use it as the byte
        /// count to copy.
        /// </summary>
        private byte[] m_Output;
        private long m_OutputPos;
        /// <summary>
        /// Set once by the constructor. It decides whether the Write or the Read members are
        /// allowed and whether Dispose flushes.
        /// </summary>
        private CryptoStreamMode m_Mode;

        /// <summary>
        /// The key is created on first use, so a SetKey call made before the first Encrypt or
        /// Decrypt replaces the derived key. Each of those calls builds a fresh context from
        /// GetKey, so a later SetKey takes effect on the next call.
        /// </summary>
        public byte[] GetKey()
        {
            if (this.m_Key == null)
            {
                this.InitKey();
            }
            return this.m_Key;
        }

        /// <summary>
        /// Only 24 bytes are accepted, the three 8-byte keys of Triple DES. The array is stored by
        /// reference, so changing its contents afterwards changes the key.
        /// </summary>
        public void SetKey(byte[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            if (value.Length == 0x18)
            {
                this.m_Key = value;
            }
            else
            {
                throw new ArgumentException("键必须为长度24的byte数组", "value");
            }
        }

        /// <summary>
        /// A missing or non-numeric MessageTransferKeyValue setting parses to 0, so only an exact 1
        /// selects the alternate text. The UTF-8 bytes are copied into a zero-filled 24-byte array:
        /// shorter text is padded with zeros, and text longer than 24 bytes makes BlockCopy throw.
        /// </summary>
        private void InitKey()
        {
            var keyModel = 0;
            int.TryParse(ConfigurationManager.AppSettings["MessageTransferKeyValue"], out keyModel);

            var keyText = keyModel == 1 ? "ALT_KEY_PLACEHOLDER" : "KEY_PLACEHOLDER";
            var keyBytes = Encoding.UTF8.GetBytes(keyText);
            var newKeyBytes = new byte[24];
            Buffer.BlockCopy(keyBytes, 0, newKeyBytes, 0, keyBytes.Length);

            this.m_Key = newKeyBytes;
        }

        /// <summary>
        /// Same lazy pattern as GetKey: the IV is derived on first use unless SetIV ran first.
        /// </summary>
        public byte[] GetIV()
        {
            if (this.m_Iv == null)
            {
                this.InitIV();
            }
            return this.m_Iv;
        }

        /// <summary>
        /// The IV must be exactly one 8-byte block. Like the key, it is kept by reference.
        /// </summary>
        public void SetIV(byte[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            if (value.Length == 8)
            {
                this.m_Iv = value;
            }
            else
            {
                throw new ArgumentException("IV必须为长度8的byte数组", "value");
            }
        }

        /// <summary>
        /// Builds the default IV from fixed text, UTF-8 encoded and zero-padded to 8 bytes. Text
        /// longer than 8 bytes would make BlockCopy throw.
        /// </summary>
        private void InitIV()
        {
            String ivText = "IV_PH";
            byte[] ivBytes = Encoding.UTF8.GetBytes(ivText);
            byte[] newIvBytes = new byte[8];
            Buffer.BlockCopy(ivBytes, 0, newIvBytes, 0, ivBytes.Length);

            this.m_Iv = newIvBytes;
        }

        /// <summary>
        /// Exposes the wrapped stream. Dispose in this class does not close it, so the caller keeps
        /// that duty.
        /// </summary>
        public Stream BaseStream
        {
            get { return m_BaseStream; }
        }

        /// <summary>
        /// Both stay null until first use or a setter call. Encrypt and Decrypt always read them
        /// through GetKey and GetIV.
        /// </summary>
        private byte[] m_Key;
        private byte[] m_Iv;

        /// <summary>
        /// m_BaseStream receives ciphertext in write mode and supplies it in read mode. m_Stream
        /// holds plaintext in both modes.
        /// </summary>
        private Stream m_BaseStream;
        private MemoryStream m_Stream;

        /// <summary>
        /// Checks that the base stream supports the chosen direction before storing it. In read
        /// mode the whole ciphertext is consumed and decrypted here, so construction blocks until
        /// the base stream reports end of data, and a later Read only copies from memory.
        /// </summary>
        public TripleDesStream(Stream stream, CryptoStreamMode mode)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }
            if (mode == CryptoStreamMode.Write && !stream.CanWrite)
            {
                throw new InvalidOperationException("Can not write to a readonly stream.");
            }
            if (mode == CryptoStreamMode.Read && !stream.CanRead)
            {
                throw new InvalidOperationException("Can not be read stream at read mode.");
            }
            this.m_Mode = mode;
            this.m_BaseStream = stream;
            this.m_Stream = new MemoryStream();

            if (mode != CryptoStreamMode.Write)
            {
                this.m_Mode = CryptoStreamMode.Read;

                // Collects the base stream in 1024-byte reads until Read returns 0. Each chunk is
                // copied into an exact-size array so that AddRange takes only readCount bytes; for
                // example, 2500 bytes arrive as chunks of 1024, 1024 and 452.
                List<byte> bytes = new List<byte>();

                byte[] buffer = new byte[1024];
                int readCount = stream.Read(buffer, 0, buffer.Length);
                while (readCount > 0)
                {
                    byte[] outputBuffer = new byte[readCount];
                    Buffer.BlockCopy(buffer, 0, outputBuffer, 0, readCount);
                    bytes.AddRange(outputBuffer);

                    readCount = stream.Read(buffer, 0, buffer.Length);
                }

                // An empty base stream skips decryption, which would throw on zero length, and
                // leaves m_Stream empty so that Read returns 0.
                if (bytes.Count > 0)
                {
                    byte[] outputData = this.Decrypt(bytes.ToArray());
                    // Writes m_OutputPos bytes, the length Decrypt rounded up to a multiple of 8,
                    // and rewinds so that reads start at the first plaintext byte. Zero bytes that
                    // Encrypt added as padding stay in this data.
                    this.m_Stream.Write(outputData, 0, (Int32)this.m_OutputPos);
                    this.m_Stream.Seek(0, SeekOrigin.Begin);
                }
            }
        }

        /// <summary>
        /// leaveOpen only decides whether Dispose closes the internal buffer m_Stream.
        /// </summary>
        public TripleDesStream(Stream stream, CryptoStreamMode mode, bool leaveOpen)
            : this(stream, mode)
        {
            this.m_LeaveOpen = leaveOpen;
        }

        private bool m_LeaveOpen;
        /// <summary>
        /// Dispose calls Flush only while this is false. Write and EndWrite clear it and Flush sets
        /// it; because it starts false, a writer disposed without any Flush still runs one.
        /// </summary>
        private bool m_Flushed;

        /// <summary>
        /// Encrypts one whole message in CBC mode with a fresh context from the current key and IV,
        /// so each call starts its chain from the IV. Input is zero-padded to the next multiple of
        /// 8: 13 bytes gain 3 zeros and give 16 bytes of ciphertext, while 16 bytes gain none. The
        /// trimmed result is stored in m_Output, its length in m_OutputPos, and it is also
        /// returned.
        /// </summary>
        private byte[] Encrypt(byte[] input)
        {
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            if (input.Length == 0)
            {
                throw new ArgumentException("input data length is zero.", "input");
            }
            this.m_Input = input;
            //加密后数据长度>=输入数据长度，且一定为8的整数倍

            this.m_Output = new byte[input.Length + 64];

            TripleDesContext context = InitContext(this.GetKey(), this.GetIV(), true);
            int remainder = input.Length % 8;
            int length = input.Length;
            if (remainder > 0)
            {
                length += 8 - remainder;
                byte[] newInput = new byte[length];
                Buffer.BlockCopy(this.m_Input, 0, newInput, 0, this.m_Input.Length);
                this.m_Input = newInput;
            }

            // The output buffer holds input.Length + 64 bytes and padding adds at most 7, so
            // Update stays inside it.
            Update(context, this.m_Output, this.m_Input, length);

            context.iv[0] = context.originalIV[0];
            context.iv[1] = context.originalIV[1];
            this.m_OutputPos = length;

            byte[] newOutput = new byte[length];
            Buffer.BlockCopy(this.m_Output, 0, newOutput, 0, length);
            this.m_Output = newOutput;
            return m_Output;
        }

        /// <summary>
        /// Runs CBC over inputLength bytes in 8-byte blocks, carrying the chaining value in tdc.iv
        /// from block to block. When encrypting, each plaintext block is XORed with the chaining
        /// value before the three DES passes, and the ciphertext becomes the next chaining value.
        /// When decrypting, the XOR comes after the passes, and the incoming ciphertext block
        /// becomes the next chaining value. inputLength must be a multiple of 8, and output must
        /// hold that many bytes.
        /// </summary>
        private static void Update(TripleDesContext tdc, byte[] output, byte[] input, int inputLength)
        {
            uint[] iPlainBlock = new uint[2];
            uint[] iBlock = new uint[2];
            if (inputLength % 8 > 0)
            {
                throw new ArgumentException("输入的数据长度不正确", "inputLength");
            }
            // Decryption example: ciphertext blocks C1 and C2 give P1 = D(C1) xor IV and P2 =
            // D(C2) xor C1, because iPlainBlock still holds C1 when tdc.iv is updated.
            for (int i = 0; i < inputLength / 8; i++)
            {
                Pack(iPlainBlock, input, 8 * i);
                if (tdc.encrypt)
                {
                    iBlock[0] = iPlainBlock[0] ^ tdc.iv[0];
                    iBlock[1] = iPlainBlock[1] ^ tdc.iv[1];
                }
                else
                {
                    iBlock[0] = iPlainBlock[0];
                    iBlock[1] = iPlainBlock[1];
                }
                // The block goes through DESFunction once with each of the three subkey schedules
                // in order. DESFunction has no direction flag, so the direction of each pass
                // depends only on the schedules that DesKey built.
                DESFunction(iBlock, tdc.subkey[0]);
                DESFunction(iBlock, tdc.subkey[1]);
                DESFunction(iBlock, tdc.subkey[2]);
                if (tdc.encrypt)
                {
                    tdc.iv[0] = iBlock[0];
                    tdc.iv[1] = iBlock[1];
                }
                else
                {
                    iBlock[0] ^= tdc.iv[0];
                    iBlock[1] ^= tdc.iv[1];
                    tdc.iv[0] = iPlainBlock[0];
                    tdc.iv[1] = iPlainBlock[1];
                }
                Unpack(output, 8 * i, iBlock);
            }
        }

        //DES函数这次是按伪码编的，就不那么优雅了
        private static void DESFunction(uint[] block, uint[] subkeys)
        {
            // Applies one DES operation in place to the two 32-bit halves in block, using 32
            // subkey words. Each of the 8 loop passes consumes 4 words and performs two Feistel
            // rounds, giving 16 rounds.
            uint fval, work, right;
            uint left = block[0];
            right = block[1];

            // Initial permutation done as masked bit swaps: each step exchanges the bits selected
            // by the mask between one half and the other half shifted by the given amount.
            work = ((left >> 4) ^ right) & 0x0f0f0f0f;
            right ^= work;
            left ^= (work << 4);
            work = ((left >> 16) ^ right) & 0xffff;
            right ^= work;
            left ^= (work << 16);
            work = ((right >> 2) ^ left) & 0x33333333;
            left ^= work;
            right ^= (work << 2);
            work = ((right >> 8) ^ left) & 0xff00ff;
            left ^= work;
            right ^= (work << 8);
            // Rotates each half left by one bit and swaps alternate bits. This lets every round
            // index the lookup tables with 6-bit groups taken directly from rotated words.
            right = ((right << 1) | ((right >> 31) & 1)) & 0xffffffff;
            work = (left ^ right) & 0xaaaaaaaa;
            left ^= work;
            right ^= work;
            left = ((left << 1) | ((left >> 31) & 1)) & 0xffffffff;

            int round;
            int subkey_index = 0;

            // Each pass computes f from the right half and XORs it into the left half, then does
            // the same with the roles swapped. In each half-step, the eight 6-bit groups of two
            // key-mixed words select entries from SP1 to SP8, and ORing those entries together
            // gives f.
            for (round = 0; round < 8; round++)
            {
                work = (right << 28) | (right >> 4);
                work ^= subkeys[subkey_index++];
                fval = TripleDesContext.SP7[work & 0x3f];
                fval |= TripleDesContext.SP5[(work >> 8) & 0x3f];
                fval |= TripleDesContext.SP3[(work >> 16) & 0x3f];
                fval |= TripleDesContext.SP1[(work >> 24) & 0x3f];
                work = right ^ subkeys[subkey_index++];
                fval |= TripleDesContext.SP8[work & 0x3f];
                fval |= TripleDesContext.SP6[(work >> 8) & 0x3f];
                fval |= TripleDesContext.SP4[(work >> 16) & 0x3f];
                fval |= TripleDesContext.SP2[(work >> 24) & 0x3f];
                left ^= fval;
                work = (left << 28) | (left >> 4);
                work ^= subkeys[subkey_index++];
                fval = TripleDesContext.SP7[work & 0x3f];
                fval |= TripleDesContext.SP5[(work >> 8) & 0x3f];
                fval |= TripleDesContext.SP3[(work >> 16) & 0x3f];
                fval |= TripleDesContext.SP1[(work >> 24) & 0x3f];
                work = left ^ subkeys[subkey_index++];
                fval |= TripleDesContext.SP8[work & 0x3f];
                fval |= TripleDesContext.SP6[(work >> 8) & 0x3f];
                fval |= TripleDesContext.SP4[(work >> 16) & 0x3f];
                fval |= TripleDesContext.SP2[(work >> 24) & 0x3f];
                right ^= fval;
            }
            // Undoes the one-bit rotations and the alternate-bit swap, then applies the inverse
            // permutation by repeating the initial swaps in reverse order. The halves are stored
            // right first, which is DES's final swap.
            right = (right << 31) | (right >> 1);
            work = (left ^ right) & 0xaaaaaaaa;
            left ^= work;
            right ^= work;
            left = (left << 31) | (left >> 1);
            work = ((left >> 8) ^ right) & 0xff00ff;
            right ^= work;
            left ^= (work << 8);
            work = ((left >> 2) ^ right) & 0x33333333;
            right ^= work;
            left ^= (work << 2);
            work = ((right >> 16) ^ left) & 0xffff;
            left ^= work;
            right ^= (work << 16);
            work = ((right >> 4) ^ left) & 0x0f0f0f0f;
            left ^= work;
            right ^= (work << 4);
            block[0] = right;
            block[1] = left;
        }

        /// <summary>
        /// Writes the two words big-endian into 8 bytes starting at index, so output must have room
        /// up to index + 7. Example: words 0x01020304 and 0x05060708 become bytes 01 02 03 04 05 06
        /// 07 08.
        /// </summary>
        private static void Unpack(byte[] output, int index, uint[] outputBlock)
        {
            output[index] = (byte)((outputBlock[0] >> 24) & 0xff);
            index++;
            output[index] = (byte)((outputBlock[0] >> 16) & 0xff);
            index++;
            output[index] = (byte)((outputBlock[0] >> 8) & 0xff);
            index++;
            output[index] = (byte)((outputBlock[0]) & 0xff);
            index++;
            output[index] = (byte)((outputBlock[1] >> 24) & 0xff);
            index++;
            output[index] = (byte)((outputBlock[1] >> 16) & 0xff);
            index++;
            output[index] = (byte)((outputBlock[1] >> 8) & 0xff);
            index++;
            output[index] = (byte)((outputBlock[1]) & 0xff);
        }

        /// <summary>
        /// Reads 8 bytes from index as two big-endian words, the inverse of Unpack. When a bounds
        /// check trips near the end of input, that word is set to 0 instead of read. For example,
        /// in Decrypt a 13-byte input has a second block that reads bytes 8 to 11 into the first
        /// word and takes 0 for the second.
        /// </summary>
        private static void Pack(uint[] inputBlock, byte[] input, int index)
        {
            if ((index + 3) > input.Length)
            {
                inputBlock[0] = 0;
            }
            else
            {
                inputBlock[0] = unchecked((input[index] & 0xffu) << 24);
                inputBlock[0] |= unchecked((input[index + 1] & 0xffu) << 16);
                inputBlock[0] |= unchecked((input[index + 2] & 0xffu) << 8);
                inputBlock[0] |= unchecked(input[index + 3] & 0xffu);
            }
            if ((index + 7) > input.Length)
            {
                inputBlock[1] = 0;
            }
            else
            {
                inputBlock[1] = unchecked((input[index + 4] & 0xffu) << 24);
                inputBlock[1] |= unchecked((input[index + 5] & 0xffu) << 16);
                inputBlock[1] |= unchecked((input[index + 6] & 0xffu) << 8);
                inputBlock[1] |= unchecked(input[index + 7] & 0xffu);
            }
        }

        /// <summary>
        /// Builds a context used by a single call. The 8-byte IV is packed into tdc.iv and copied
        /// to originalIV, and DesKey receives the 24-byte key after the encrypt flag has been set.
        /// </summary>
        private static TripleDesContext InitContext(byte[] key, byte[] iv, bool encrypt)
        {
            var tdc = new TripleDesContext();

            tdc.encrypt = encrypt;

            tdc.Pack(iv);
            tdc.originalIV[0] = tdc.iv[0];
            tdc.originalIV[1] = tdc.iv[1];

            // each key is 8 bytes
            tdc.DesKey(key);

            return tdc;
        }

        /// <summary>
        /// Mirrors Encrypt with a decrypting context. The input is not padded; length is only
        /// rounded up to a multiple of 8 for Update, so a final partial block is read through
        /// Pack's bounds checks. The output keeps its full rounded length.
        /// </summary>
        private byte[] Decrypt(byte[] input)
        {
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            if (input.Length == 0)
            {
                throw new ArgumentException("input data length is zero.", "input");
            }
            this.m_Input = input;

            this.m_Output = new byte[input.Length + 512];

            TripleDesContext context = InitContext(this.GetKey(), this.GetIV(), false);
            int remainder = input.Length % 8;
            int length = input.Length;
            if (remainder > 0)
            {
                length += 8 - remainder;
            }
            Update(context, this.m_Output, this.m_Input, length);

            context.iv[0] = context.originalIV[0];
            context.iv[1] = context.originalIV[1];
            this.m_OutputPos = length;

            byte[] newOutput = new byte[length];
            Buffer.BlockCopy(this.m_Output, 0, newOutput, 0, length);
            this.m_Output = newOutput;
            return m_Output;
        }

        /// <summary>
        /// In write mode, data written since the last Flush is encrypted and sent to the base
        /// stream before the buffer is released. The internal buffer is closed unless leaveOpen was
        /// true, and the base stream is not closed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.m_Flushed)
            {
                if (this.m_Mode == CryptoStreamMode.Write)
                {
                    this.Flush();
                }
            }
            if (!this.m_LeaveOpen)
            {
                this.m_Stream.Close();
                this.m_Stream.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both capabilities follow the mode fixed at construction, so exactly one of CanRead and
        /// CanWrite is true.
        /// </summary>
        public override bool CanRead
        {
            get { return (this.m_Mode != CryptoStreamMode.Write); }
        }

        public override bool CanSeek
        {
            get { return false; }
        }

        public override bool CanWrite
        {
            get { return (this.m_Mode == CryptoStreamMode.Write); }
        }

        /// <summary>
        /// Encrypts everything written since the last Flush as one message, writes the ciphertext
        /// to the base stream and empties the buffer. An empty buffer writes nothing but still
        /// marks the stream flushed. Each call pads on its own and chains from the IV, so two Flush
        /// calls give two separately padded segments. m_BaseStream.Flush is not called.
        /// </summary>
        public override void Flush()
        {
            if (this.m_Mode == CryptoStreamMode.Read)
            {
                throw new InvalidOperationException();
            }

            byte[] buffer = this.m_Stream.ToArray();
            if (buffer.Length > 0)
            {
                this.Encrypt(buffer);
                if (this.m_Output != null && this.m_OutputPos != 0)
                {
                    this.m_BaseStream.Write(this.m_Output, 0, (Int32)this.m_OutputPos);
                }
                this.m_Stream.SetLength(0);
            }

            this.m_Flushed = true;
        }

        public override long Length
        {
            get { throw new NotSupportedException(); }
        }

        public override long Position
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Serves decrypted bytes from the buffer the constructor filled and returns 0 once it is
        /// exhausted. MemoryStream checks offset and count.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            if (this.m_Mode != CryptoStreamMode.Read)
            {
                throw new InvalidOperationException();
            }
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }
            return this.m_Stream.Read(buffer, offset, count);
        }

        /// <summary>
        /// The asynchronous forms delegate to the internal MemoryStream, so they complete against
        /// memory, not the base stream. EndRead has no mode check and relies on the result coming
        /// from BeginRead.
        /// </summary>
        public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
        {
            if (this.m_Mode == CryptoStreamMode.Write)
            {
                throw new InvalidOperationException();
            }
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }
            return this.m_Stream.BeginRead(buffer, offset, count, callback, state);
        }

        public override int EndRead(IAsyncResult asyncResult)
        {
            if (asyncResult == null)
            {
                throw new ArgumentNullException("asyncResult");
            }
            return this.m_Stream.EndRead(asyncResult);
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Only appends plaintext to the buffer. Nothing is encrypted or sent until Flush or
        /// Dispose.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (this.m_Mode != CryptoStreamMode.Write)
            {
                throw new InvalidOperationException();
            }
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }
            this.m_Stream.Write(buffer, offset, count);
            this.m_Flushed = false;
        }

        /// <summary>
        /// Unlike Write, this leaves m_Flushed alone; EndWrite clears it once the write completes.
        /// </summary>
        public override IAsyncResult BeginWrite(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
        {
            if (this.m_Mode != CryptoStreamMode.Write)
            {
                throw new InvalidOperationException();
            }
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }
            return this.m_Stream.BeginWrite(buffer, offset, count, callback, state);
        }

        public override void EndWrite(IAsyncResult asyncResult)
        {
            if (this.m_Mode != CryptoStreamMode.Write)
            {
                throw new InvalidOperationException();
            }
            if (asyncResult == null)
            {
                throw new ArgumentNullException("asyncResult");
            }
            this.m_Stream.EndWrite(asyncResult);
            this.m_Flushed = false;
        }
    }

    /// <summary>
    /// Tables are keyed by XmlDataTable.Name with the default case-sensitive string comparer, so
    /// adding two tables with the same name throws.
    /// </summary>
    public class XmlDataSet : KeyedCollection<String, XmlDataTable>
    {
        public XmlDataSet() { }

        /// <summary>
        /// A null primary leaves Primary null, the same as the parameterless constructor. Primary
        /// is held apart from the tables in the collection.
        /// </summary>
        public XmlDataSet(XmlDataRow primary)
        {
            if (primary != null)
            {
                Primary = primary;
            }
        }

        public XmlDataRow Primary { get; private set; }

        /// <summary>
        /// A null table is keyed by the empty string, so a second null item is a duplicate key.
        /// </summary>
        protected override string GetKeyForItem(XmlDataTable item)
        {
            if (item == null)
            {
                return String.Empty;
            }
            return item.Name;
        }

        /// <summary>
        /// Builds each DataTable's columns from the fields of that table's first row only. Integer,
        /// Decimal, DateTime and Boolean fields get typed columns, and every other tag becomes a
        /// string column. Tables with no rows, or whose first row has no fields, are left out.
        /// Later rows may use only keys found in the first row, or the DataRow indexer throws;
        /// fields a row lacks stay DBNull.
        /// </summary>
        public static DataSet ToDataSet(XmlDataSet instance)
        {
            if (instance == null)
            {
                throw new ArgumentNullException("instance");
            }
            DataSet ds = new DataSet();
            DataTable dt;
            DataRow dr;
            foreach (XmlDataTable xDt in instance)
            {
                dt = new DataTable(xDt.Name);
                if (xDt.Count > 0 && xDt[0].Count > 0)
                {
                    foreach (XmlFieldValue fv in xDt[0])
                    {
                        if (!dt.Columns.Contains(fv.Key))
                        {
                            switch (fv.Tag)
                            {
                                case FieldValueType.Integer: dt.Columns.Add(fv.Key, typeof(Int32)); break;
                                case FieldValueType.Decimal: dt.Columns.Add(fv.Key, typeof(Decimal)); break;
                                case FieldValueType.DateTime: dt.Columns.Add(fv.Key, typeof(DateTime)); break;
                                case FieldValueType.Boolean: dt.Columns.Add(fv.Key, typeof(Boolean)); break;
                                default: dt.Columns.Add(fv.Key); break;
                            }
                        }
                    }
                    foreach (XmlDataRow row in xDt)
                    {
                        dr = dt.NewRow();
                        foreach (XmlFieldValue fv in row)
                        {
                            // ToColumnValue converts string values back first, and DataRow then
                            // converts text such as "12" or "3.5" to the typed column. Text that
                            // cannot be converted throws.
                            dr[fv.Key] = ToColumnValue(fv);
                        }
                        dt.Rows.Add(dr);
                    }
                    ds.Tables.Add(dt);
                }
            }
            // Marks every added row Unchanged, so the returned set reports no pending changes.
            ds.AcceptChanges();
            return ds;
        }

        /// <summary>
        /// Reverses the text forms written by XmlFieldValue's key-first constructor. Boolean "1"
        /// and "0" become true and false, and an empty DateTime string, which that constructor
        /// writes for DateTime.MinValue, becomes DBNull. Other text and all non-string values are
        /// returned unchanged for DataRow to convert.
        /// </summary>
        private static Object ToColumnValue(XmlFieldValue fv)
        {
            String text = fv.Value as String;
            if (text == null)
            {
                return fv.Value;
            }
            if (fv.Tag == FieldValueType.Boolean && (text == "1" || text == "0"))
            {
                return text == "1";
            }
            if (fv.Tag == FieldValueType.DateTime && text.Length == 0)
            {
                return DBNull.Value;
            }
            return fv.Value;
        }
    }

    /// <summary>
    /// A plain ordered list of rows, without the key uniqueness the other collections enforce.
    /// </summary>
    public class XmlDataTable : Collection<XmlDataRow>
    {
        /// <summary>
        /// Empty names are rejected as well as null, both with ArgumentNullException. The name
        /// becomes the key in XmlDataSet and the name of the DataTable that ToDataSet creates.
        /// </summary>
        public XmlDataTable(String name)
        {
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            Name = name;
        }

        public String Name { get; private set; }
    }

    /// <summary>
    /// Fields are keyed by XmlFieldValue.Key through StringNoCaseEqualityComparer, so that comparer
    /// decides lookups and duplicates. Adding a field whose key it finds equal to an existing one
    /// throws.
    /// </summary>
    public class XmlDataRow : KeyedCollection<String, XmlFieldValue>
    {
        public XmlDataRow()
            : base(new StringNoCaseEqualityComparer())
        { }


        /// <summary>
        /// A null field is keyed by the empty string, so a second null field is a duplicate key.
        /// </summary>
        protected override string GetKeyForItem(XmlFieldValue item)
        {
            if (item == null)
            {
                return String.Empty;
            }
            return item.Key;
        }
    }

    /// <summary>
    /// One named value with a type tag. The key-first constructor checks the key and converts the
    /// value to the text form ToDataSet expects, while the value-first constructor stores its
    /// arguments as given.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{Key}={Value}")]
    public class XmlFieldValue
    {
        internal Boolean NeedCDataSection { get; set; }

        protected XmlFieldValue()
        { }

        /// <summary>
        /// Value is first stored as given and then replaced according to the tag. A Byte tag turns
        /// a byte or char into a char, Base64 tags hand the fully set instance to
        /// MessageDataResolver.ChangeToBase64, DateTime becomes formatted text, and Boolean becomes
        /// "1" or "0". Other tags keep the value unchanged.
        /// </summary>
        public XmlFieldValue(String key, FieldValueType tag, Object value)
        {
            if (String.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }

            Key = key;
            Tag = tag;
            Value = value;

            Type type;
            switch (tag)
            {
                case FieldValueType.Byte:
                    if (value != null)
                    {
                        type = value.GetType();
                        if (typeof(byte).Equals(type))
                        {
                            Value = (char)(byte)value;
                        }
                        else if (typeof(char).Equals(type))
                        {
                            Value = (char)value;
                        }
                    }
                    break;
                case FieldValueType.Base64CharArray:
                case FieldValueType.Base64String:
                    MessageDataResolver.ChangeToBase64(this);
                    break;
                case FieldValueType.DateTime:
                    // value must be a boxed DateTime, or the unboxing cast throws.
                    // DateTime.MinValue becomes the empty string; any other value keeps
                    // milliseconds, so half a second formats with .500 at the end.
                    if ((DateTime)value == DateTime.MinValue)
                    {
                        Value = String.Empty;
                    }
                    else
                    {
                        Value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff");
                    }
                    break;
                case FieldValueType.Boolean:
                    // value must be a boxed Boolean, or the cast throws.
                    Value = (Boolean)value ? "1" : "0";
                    break;
            }
        }

        /// <summary>
        /// Skips the key check and every conversion, so Value keeps whatever form the caller passes
        /// and a null or empty key is accepted.
        /// </summary>
        public XmlFieldValue(String key, Object value, FieldValueType tag)
        {
            Key = key;
            Tag = tag;
            Value = value;
        }

        public String Key { get; private set; }

        /// <summary>
        /// Tag and Value can be set after construction, which bypasses the conversions the
        /// key-first constructor applies.
        /// </summary>
        public FieldValueType Tag { get; set; }

        public Object Value { get; set; }


        /// <summary>
        /// Concatenating with the empty string turns a null Value into "" instead of throwing.
        /// </summary>
        public override String ToString()
        {
            return String.Concat(String.Empty, Value);
        }
    }

    /// <summary>
    /// Control codes stored in 16 bits. CLSCompliant(false) is needed because UInt16 is not a
    /// CLS-compliant type.
    /// </summary>
    [CLSCompliant(false)]
    public enum ControlFunction : UInt16
    {
        Reserve = 0x00,
        /// <summary>
        /// 单点登录（被动）
        /// </summary>
        Single = 0x01,
        /// <summary>
        /// 用户未登录
        /// </summary>
        UserNotLogOn,
        /// <summary>
        /// 已在别处登录
        /// </summary>
        UserOtherLogOn,
        /// <summary>
        /// Implicit values continue from UserOtherLogOn = 3: UserDisconnect is 4 and GoodsList is
        /// 0x0A, so ServerLost's explicit 0x0B follows straight on. Inserting a member in this run
        /// would give GoodsList the same value as ServerLost.
        /// </summary>
        UserDisconnect,
        UserLogOnSuccess,
        UserLogOffSuccess,
        UserLogOnFailure,
        UserLogOffFailure,
        UserIPAddressNotify,
        GoodsList,
        /// <summary>
        /// 与主站失去连接
        /// </summary>
        ServerLost = 0x0B,
        /// <summary>
        /// 测试速度
        /// </summary>
        TestSpeed = 0x20,
        /// <summary>
        /// 验证成功
        /// </summary>
        ValidateSuccess = 0x62,
        /// <summary>
        /// 验证失败
        /// </summary>
        ValidateFailed,
        /// <summary>
        /// 监视客户端
        /// </summary>
        MonitorRequest,
        /// <summary>
        /// 服务器负荷
        /// </summary>
        ServerLoad = 0x65,
        /// <summary>
        /// 会话密钥
        /// </summary>
        SessionKey = 0x7FFF,
    }

    /// <summary>
    /// Xml数据类型：1-整数，2,7-Base64字符串  3-时间，5-小数，6-二进制字节，8-布尔，9-字符串
    /// </summary>
    public enum FieldValueType
    {
        /// <summary>
        /// 整数类型
        /// </summary>
        Integer = 1,
        /// <summary>
        /// Base64字符串类型（String）
        /// </summary>
        Base64String = 2,
        /// <summary>
        /// 时间类型
        /// </summary>
        DateTime = 3,
        /// <summary>
        /// 小数
        /// </summary>
        Decimal = 5,
        /// <summary>
        /// Byte类型
        /// </summary>
        Byte = 6,
        /// <summary>
        /// Base64字符串类型(Char[])
        /// </summary>
        Base64CharArray = 7,
        /// <summary>
        /// 布尔类型
        /// </summary>
        Boolean = 8,
        /// <summary>
        /// 字符串类型
        /// </summary>
        String = 9,
    }

    /// <summary>
    /// 基础功能
    /// </summary>
    public enum PrimaryFunction : byte
    {
        /// <summary>
        /// Stored in one byte. Members without an initializer take the previous value plus one, so
        /// reordering them changes their codes.
        /// </summary>
        Reserve = 0x00,
        Control = 0x10,
        /// <summary>
        /// Follows Control = 0x10, so BroadCast is 0x11, HeartBeat 0x12 and QuoteParameter 0x13.
        /// </summary>
        BroadCast,
        HeartBeat,
        /// <summary>
        /// 报价参数
        /// </summary>
        QuoteParameter,
        LimitPriceTrade = 0x19,
        /// <summary>
        /// 交易
        /// </summary>
        Trade = 0x20,
        /// <summary>
        /// 登录
        /// </summary>
        LogOn,
        /// <summary>
        /// 查询
        /// </summary>
        Query,
        /// <summary>
        /// 历史查询
        /// </summary>
        QueryHistory,
        /// <summary>
        /// 成员监视
        /// </summary>
        Monite,
        /// <summary>
        /// 清算
        /// </summary>
        Settlement,
        /// <summary>
        /// The members after Trade = 0x20 end at Settlement = 0x25, so no member uses 0x26 to 0x2F.
        /// </summary>
        News = 0x30,
        /// <summary>
        /// 验证
        /// </summary>
        Validate = 0x37,
        /// <summary>
        /// 历史报价
        /// </summary>
        QuoteHistory = 0x40,
        /// <summary>
        /// Follows QuoteHistory = 0x40, so Quote is 0x41 and QuoteControl 0x42.
        /// </summary>
        Quote,
        /// <summary>
        /// 报价控制
        /// </summary>
        QuoteControl,
        /// <summary>
        /// 报价数据(分笔)
        /// </summary>
        QuoteData = 0X49,
        /// <summary>
        /// 数据编辑(报价勾选)
        /// </summary>
        DataEdit = 0x70,
        /// <summary>
        /// 统计交互
        /// </summary>
        Statistical = 0x73,
        /// <summary>
        /// 行情分发(实时行情推送)
        /// </summary>
        Info_Distribute = 0x50,
        /// <summary>
        /// 商品排序方案
        /// </summary>
        Info_program,
        /// <summary>
        /// 订阅行情
        /// </summary>
        Subcribe_Quote
    }

    /// <summary>
    /// 统计子功能
    /// </summary>
    [CLSCompliant(false)]
    public enum StatisticalFunction : ushort
    {
        /// <summary>
        /// 上传服务器负荷状态
        /// </summary>
        UploadServiceLoad = 0x65,
        /// <summary>
        /// 下载资金账户版本号Xml
        /// </summary>
        DownloadServiceLoadXml,
        /// <summary>
        /// 上传资金账户版本号Xml
        /// </summary>
        UploadServiceLoadXml,
        /// <summary>
        /// 上传资金账户交易信息Xml
        /// </summary>
        UploadUserStatsXml,
        /// <summary>
        /// 下载资金账户交易信息Xml
        /// </summary>
        DownloadUserStatsXml,
    }
}
