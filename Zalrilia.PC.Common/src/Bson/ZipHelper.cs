/*
 * Wraps GZipStream to compress and decompress data between file paths, streams and byte arrays.
 * The path and byte-array overloads validate their arguments, open or wrap the data in streams,
 * and delegate to the two stream overloads, which copy through a fixed-size buffer. Closing the
 * GZip stream also closes the underlying compressed stream, so that stream is handed over for
 * good, while the decompression target stays open and is rewound for reading.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Zalrilia.PC.Common.Bson
{
    /// <summary>
    /// 提供压缩解压缩服务的辅助类型。
    /// </summary>
    public static class ZipHelper
    {
        /// <summary>
        /// Chunk size for each Read and Write in the copy loops; a 3000-byte source moves as two
        /// full chunks and one of 952 bytes.
        /// </summary>
        private const int BufferLength = 1024;

        /// <summary>
        /// 压缩文件到指定的文件夹中。
        /// </summary>
        /// <param name="sourceFile">需要压缩的文件。</param>
        /// <param name="zippedFile">压缩后的文件。</param>
        public static void Compress(string sourceFile, string zippedFile)
        {
            if (string.IsNullOrEmpty(sourceFile))
            {
                throw new ArgumentNullException("sourceFile");
            }
            if (string.IsNullOrEmpty(zippedFile))
            {
                throw new ArgumentNullException("zippedFile");
            }
            // The zipped file is created or truncated only after the source is confirmed to exist,
            // so a missing source leaves any existing output untouched.
            if (File.Exists(sourceFile))
            {
                FileStream source = new FileStream(sourceFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                FileStream zipped = new FileStream(zippedFile, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
                ZipHelper.Compress(source, zipped);
                source.Close();
                zipped.Close();
            }
            else
            {
                throw new FileNotFoundException("需要压缩的文件不存在.", "sourceFile");
            }
        }


        /// <summary>
        /// 压缩文件到指定的流中。
        /// </summary>
        /// <param name="source">需要压缩的文件流对象。</param>
        /// <param name="zipped">压缩后的文件流对象。</param>
        public static void Compress(Stream source, Stream zipped)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            if (zipped == null)
            {
                throw new ArgumentNullException("zipped");
            }

            if (!source.CanRead)
            {
                throw new ArgumentException("无法读取需要压缩的流.", "source");
            }
            if (!zipped.CanWrite)
            {
                throw new ArgumentException("无法写入压缩的流.", "zipped");
            }
            GZipStream compressStream = new GZipStream(zipped, CompressionMode.Compress);
            byte[] buffer = new byte[BufferLength];
            //将源文件循环的写入到压缩流中。
            int len = source.Read(buffer, 0, BufferLength);
            // Read returns 0 only at the end of the source, so the loop copies until then; shorter
            // reads are written with their actual length.
            while (len != 0)
            {
                compressStream.Write(buffer, 0, len);
                len = source.Read(buffer, 0, BufferLength);
            }
            // Closing flushes the final compressed block and the GZip trailer into zipped, and
            // also closes zipped itself, since the GZipStream was created without leaveOpen.
            compressStream.Close();
        }



        /// <summary>
        /// 压缩字节数组。
        /// </summary>
        /// <param name="source">需要压缩的字节数组。</param>
        /// <returns>压缩在后生成的字节数组。</returns>
        public static byte[] Compress(byte[] source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            if (source.Length == 0)
            {
                throw new ArgumentException("需要压缩的字节数组长度不正确.", "source");
            }
            MemoryStream rawStream = new MemoryStream(source);
            MemoryStream zipedStream = new MemoryStream();
            Compress(rawStream, zipedStream);
            rawStream.Close();
            // Compress closed zipedStream along with its GZip stream; ToArray still reads a closed
            // MemoryStream.
            byte[] result = zipedStream.ToArray();
            zipedStream.Close();
            return result;
        }

        /// <summary>
        /// 根据压缩文件解压到指定的文件。
        /// </summary>
        /// <param name="zippedFile">压缩文件路径。</param>
        /// <param name="targetFile">解压缩的文件路径。</param>
        public static void Decompress(string zippedFile, string targetFile)
        {
            if (string.IsNullOrEmpty(targetFile))
            {
                throw new ArgumentNullException("targetFile");
            }
            if (string.IsNullOrEmpty(zippedFile))
            {
                throw new ArgumentNullException("zippedFile");
            }
            if (File.Exists(zippedFile))
            {
                FileStream target = new FileStream(targetFile, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
                FileStream zipped = new FileStream(zippedFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                Decompress(zipped, target);
                target.Close();
                zipped.Close();
            }
            else
            {
                throw new FileNotFoundException("需要压缩的文件不存在.", "sourceFile");
            }
        }

        /// <summary>
        /// 解压缩一个包压缩文件的流为字节数组。
        /// </summary>
        /// <param name="zipped">压缩文件的流对象。</param>
        /// <param name="target">目标流对象</param>
        public static void Decompress(Stream zipped, Stream target)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            if (zipped == null)
            {
                throw new ArgumentNullException("zipped");
            }
            if (!zipped.CanRead)
            {
                throw new ArgumentException("无法读取压缩的流.", "zipped");
            }
            if (!target.CanWrite)
            {
                throw new ArgumentException("无法写入解压的流.", "target");
            }
            // Reading stops where the GZip data ends; input that is not GZip data makes Read throw
            // InvalidDataException.
            GZipStream decompressedStream = new GZipStream(zipped, CompressionMode.Decompress);
            byte[] buffer = new byte[BufferLength];
            int len;
            len = decompressedStream.Read(buffer, 0, BufferLength);
            while (len != 0)
            {
                target.Write(buffer, 0, len);
                len = decompressedStream.Read(buffer, 0, BufferLength);
            }
            // Rewinding leaves target ready to be read from the start, which BsonHelper.LoadData
            // depends on; it needs a seekable target. Closing decompressedStream afterwards closes
            // zipped but not target.
            target.Position = 0;
            decompressedStream.Close();
        }

        /// <summary>
        /// 解压缩一个压缩过的字节数组。
        /// </summary>
        /// <param name="zipped">压缩后的字节数组。</param>
        /// <returns>解压后的字节数组。</returns>
        public static byte[] Decompress(byte[] zipped)
        {
            if (zipped == null)
            {
                throw new ArgumentNullException("zipped");
            }
            if (zipped.Length == 0)
            {
                throw new ArgumentException("压缩的字节数组长度不正确.", "zipped");
            }
            // A growable MemoryStream accepts any decompressed size and, being seekable, satisfies
            // the rewind in the stream overload.
            MemoryStream target = new MemoryStream();
            MemoryStream zippedStream = new MemoryStream(zipped);
            Decompress(zippedStream, target);
            zippedStream.Close();
            target.Position = 0;
            byte[] result = target.ToArray();
            target.Close();
            return result;
        }
    }
}
