/*
 * Holds one chart drawing's data and converts it to and from a versioned binary layout. toBytes
 * writes a leading version byte 1, then the fixed fields, then each optional field as a presence
 * byte (1 or 0) followed by the value only when it is present. fromBytes must read the same fields
 * in exactly the same order, so any field added, removed or reordered in one method has to change
 * identically in the other. Copy round-trips the instance through that layout in memory, and
 * OriginalScaleGUID reads a GUID that may be carried inside ChartID.
 */
using System;
using System.Windows;
using System.Windows.Ink;

namespace ZalriLia.Chart.Data
{
    /// <summary>
    /// 图片
    /// </summary>
    public class DrawingToolInfo
    {
        /// <summary>
        /// 画图ID
        /// </summary>
        public long DrawingID;
        /// <summary>
        /// 画图GUID
        /// </summary>
        public Guid DrawingGUID;
        /// <summary>
        /// 账户ID
        /// </summary>
        public int ContactID;
        /// <summary>
        /// 合约id
        /// </summary>
        public int? SymbolID;
        /// <summary>
        /// 合约code symbol
        /// </summary>
        public string Symbol;

        /// <summary>
        /// Both default to local DateTime.Now at construction and are stored as Ticks only, so
        /// their DateTimeKind comes back as Unspecified after fromBytes or Copy.
        /// </summary>
        public DateTime Created;
        public DateTime Updated;

        /// <summary>
        /// Every nullable field from here to Bool2 is serialized behind its own presence byte, so
        /// null survives a round trip as null.
        /// </summary>
        public long? TimeFrame;
        public Guid? ScaleGUID;
        public short? DrawType;
        public DateTime? P1Date;
        public float? P1Val;
        public DateTime? P2Date;
        public float? P2Val;
        public DateTime? P3Date;
        public float? P3Val;
        public int? Color1;
        public int? Color2;
        public bool? Bool1;
        public bool? Bool2;
        /// <summary>
        /// An empty string is written as absent, so an empty XML comes back as null after a round
        /// trip.
        /// </summary>
        public string XML;
        public bool isDeleted;
        public bool DrawOnAllSymbols;

        public short CreatedIn;
        public short LastEditedIn;
        /// <summary>
        /// Besides any ordinary value, it may hold "ORIGSCALEGUID|" followed by a GUID string,
        /// which OriginalScaleGUID parses; empty is written as absent and read back as null.
        /// </summary>
        public string ChartID;

        /// <summary>
        /// Sets the defaults used when a drawing is created rather than read; fromBytes overwrites
        /// every one of these from the stream.
        /// </summary>
        public DrawingToolInfo()
        {
            this.Created = DateTime.Now;
            this.Updated = DateTime.Now;
            this.isDeleted = false;
            this.DrawOnAllSymbols = false;
            this.CreatedIn = (short)1;
            this.LastEditedIn = (short)1;
        }

        public DrawingToolInfo Copy()
        {
            // The writer and reader share one MemoryStream: the whole object is written first,
            // then Position is reset to 0 so the reader starts at the version byte. The result is
            // a separate instance, with empty XML or ChartID becoming null and date kinds lost as
            // in any round trip.
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
            {
                using (System.IO.BinaryWriter write = new System.IO.BinaryWriter((System.IO.Stream)memoryStream))
                {
                    using (System.IO.BinaryReader read = new System.IO.BinaryReader((System.IO.Stream)memoryStream))
                    {
                        this.toBytes(write);
                        memoryStream.Position = 0L;
                        return DrawingToolInfo.fromBytes(read);
                    }
                }
            }
        }

        public Guid OriginalScaleGUID()
        {
            // Returns Guid.Empty unless ChartID starts with the prefix; otherwise the text after
            // the 14-character prefix is parsed, and new Guid throws FormatException if it is not
            // a valid GUID string.
            return !string.IsNullOrEmpty(this.ChartID) && this.ChartID.StartsWith("ORIGSCALEGUID|") ? new Guid(this.ChartID.Substring("ORIGSCALEGUID|".Length)) : Guid.Empty;
        }

        public static DrawingToolInfo fromBytes(System.IO.BinaryReader read)
        {
            // Any version byte other than 1 yields null after consuming only that one byte, so
            // callers must check the result before use.
            if (read.ReadByte() != (byte)1)
            {
                return (DrawingToolInfo)null;
            }

            DrawingToolInfo drawingToolInfo = new DrawingToolInfo();
            drawingToolInfo.DrawingID = read.ReadInt64();
            // The GUID is read as 16 raw bytes in Guid.ToByteArray order, matching what toBytes
            // writes.
            drawingToolInfo.DrawingGUID = new Guid(read.ReadBytes(16));
            drawingToolInfo.ContactID = read.ReadInt32();

            // A flag of 1 means an int follows; otherwise SymbolID keeps its default of null.
            if(read.ReadByte()==1)
            {
                drawingToolInfo.SymbolID = read.ReadInt32();
            }
            // Symbol has no presence byte; it is always read as a length-prefixed string.
            drawingToolInfo.Symbol = read.ReadString();

            // The DateTime values are rebuilt from raw tick counts, which replaces the
            // constructor's DateTime.Now defaults.
            drawingToolInfo.Created = new DateTime(read.ReadInt64());
            drawingToolInfo.Updated = new DateTime(read.ReadInt64());

            // Each following block reads a presence byte and reads the value only when it is 1,
            // mirroring the if/else pairs in toBytes.
            if (read.ReadByte() == (byte)1)
            {
                drawingToolInfo.TimeFrame = read.ReadInt64();
            }

            if (read.ReadByte() == (byte)1)
            {
                drawingToolInfo.ScaleGUID = new Guid(read.ReadBytes(16));
            }

            if (read.ReadByte() == (byte)1)
            {
                drawingToolInfo.DrawType = read.ReadInt16();
            }

            if (read.ReadByte() == (byte)1)
            {
                drawingToolInfo.P1Date = new DateTime(read.ReadInt64());
            }

            if (read.ReadByte() == (byte)1)
            {
                drawingToolInfo.P1Val = read.ReadSingle();
            }

            if (read.ReadByte() == (byte)1)
            {
                drawingToolInfo.P2Date = new DateTime(read.ReadInt64());
            }

            if (read.ReadByte() == (byte)1)
            {
                drawingToolInfo.P2Val = read.ReadSingle();
            }

            if (read.ReadByte() == (byte)1)
            {
                drawingToolInfo.P3Date = new DateTime(read.ReadInt64());
            }

            if (read.ReadByte() == (byte)1)
            {
                drawingToolInfo.P3Val = read.ReadSingle();
            }
            if (read.ReadByte() == (byte)1)
            {
                drawingToolInfo.Color1 = read.ReadInt32();
            }
            if (read.ReadByte() == (byte)1)
            {
                drawingToolInfo.Color2 = read.ReadInt32();
            }
            if (read.ReadByte() == (byte)1)
            {
                drawingToolInfo.Bool1 = read.ReadBoolean();
            }

            if (read.ReadByte() == (byte)1)
            {
                drawingToolInfo.Bool2 = read.ReadBoolean();
            }
            if (read.ReadByte() == (byte)1)
            {
                drawingToolInfo.XML = read.ReadString();
            }
            // These four fields have no presence bytes and are always read, in this order.
            drawingToolInfo.isDeleted = read.ReadBoolean();
            drawingToolInfo.DrawOnAllSymbols = read.ReadBoolean();
            drawingToolInfo.CreatedIn = read.ReadInt16();
            drawingToolInfo.LastEditedIn = read.ReadInt16();
            // ChartID is the last optional field, so this is the final read for a version-1
            // record.
            if (read.ReadByte() == (byte)1)
            {
                drawingToolInfo.ChartID = read.ReadString();
            }

            return drawingToolInfo;
        }

        public void toBytes(System.IO.BinaryWriter write)
        {
            // The version byte that fromBytes checks first; readers reject anything else.
            write.Write((byte)1);
            write.Write(this.DrawingID);
            // Writes exactly 16 bytes with no length prefix, which is why fromBytes can read them
            // back with ReadBytes(16).
            write.Write(this.DrawingGUID.ToByteArray());
            write.Write(this.ContactID);

            if (this.SymbolID != null)
            {
                write.Write((byte)1);
                write.Write(this.SymbolID.Value);
            }
            else
            {
                write.Write((byte)0);
            }
            // Symbol is written unconditionally, and BinaryWriter.Write(string) throws
            // ArgumentNullException on null, so Symbol must be set before serializing.
            write.Write(this.Symbol);

            // Only Ticks are stored; Kind is not written.
            write.Write(this.Created.Ticks);
            write.Write(this.Updated.Ticks);

            // Pattern for every nullable field below: byte 1 plus the value, or byte 0 alone. For
            // example, a null TimeFrame costs 1 byte and a set one costs 9 (flag plus Int64).
            if (this.TimeFrame != null)
            {
                write.Write((byte)1);
                write.Write(this.TimeFrame.Value);
            }
            else
            {
                write.Write((byte)0);
            } 

            if (this.ScaleGUID != null)
            {
                write.Write((byte)1);
                write.Write(this.ScaleGUID.Value.ToByteArray());
            }
            else
            {
                write.Write((byte)0);
            }

            if (this.DrawType != null)
            {
                write.Write((byte)1);
                write.Write(this.DrawType.Value);
            }
            else
            {
                write.Write((byte)0);
            }

            if (this.P1Date != null)
            {
                write.Write((byte)1);
                write.Write(this.P1Date.Value.Ticks);
            }
            else
            {
                write.Write((byte)0);
            }

            if (this.P1Val != null)
            {
                write.Write((byte)1);
                write.Write(this.P1Val.Value);
            }
            else
            {
                write.Write((byte)0);
            }

            if (this.P2Date != null)
            {
                write.Write((byte)1);
                write.Write(this.P2Date.Value.Ticks);
            }
            else
            {
                write.Write((byte)0);
            }

            if (this.P2Val != null)
            {
                write.Write((byte)1);
                write.Write(this.P2Val.Value);
            }
            else
            {
                write.Write((byte)0);
            }

            if (this.P3Date != null)
            {
                write.Write((byte)1);
                write.Write(this.P3Date.Value.Ticks);
            }
            else
            {
                write.Write((byte)0);
            }

            if (this.P3Val != null)
            {
                write.Write((byte)1);
                write.Write(this.P3Val.Value);
            }
            else
            {
                write.Write((byte)0);
            }
            if (this.Color1 != null)
            {
                write.Write((byte)1);
                write.Write(this.Color1.Value);
            }
            else
            {
                write.Write((byte)0);
            }
            if (this.Color2 != null)
            {
                write.Write((byte)1);
                write.Write(this.Color2.Value);
            }
            else
            {
                write.Write((byte)0);
            }
            if (this.Bool1 != null)
            {
                write.Write((byte)1);
                write.Write(this.Bool1.Value);
            }
            else
            {
                write.Write((byte)0);
            }

            if (this.Bool2 != null)
            {
                write.Write((byte)1);
                write.Write(this.Bool2.Value);
            }
            else
            {
                write.Write((byte)0);
            }

            // IsNullOrEmpty treats "" like null here, unlike Symbol, which is always written even
            // when empty.
            if (!string.IsNullOrEmpty(this.XML))
            {
                write.Write((byte)1);
                write.Write(this.XML);
            }
            else
            {
                write.Write((byte)0);
            }

            // Written without presence bytes because these fields are not nullable; fromBytes
            // reads them as fixed values.
            write.Write(this.isDeleted);
            write.Write(this.DrawOnAllSymbols);
            write.Write(this.CreatedIn);
            write.Write(this.LastEditedIn);
            if (!string.IsNullOrEmpty(this.ChartID))
            {
                write.Write((byte)1);
                write.Write(this.ChartID);
            }
            else
            {
                write.Write((byte)0);
            }
        }
    }
}
