using System;
using System.Runtime.InteropServices;

namespace Zalrilia.ClientTerminal.Data.Quote
{
    /// <summary>
    /// 历史K线应答的二进制结构：一个报文头，其后是若干条K线记录
    /// </summary>
    public static class HistoryDataStruct
    {
        /// <summary>
        /// 报文头
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct HisQuoteRepHead
        {
            /// <summary>
            /// 价格的小数位数，价格以 价格 * 10^nDecPoint 的整数传送
            /// </summary>
            public int nDecPoint;
        }

        /// <summary>
        /// 一条K线
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct HisQuoteRep
        {
            /// <summary>
            /// 自基准时间起的秒数
            /// </summary>
            public int lDataTime;
            public int lOpen;
            public int lHigh;
            public int lLow;
            public int lClose;
            public double dVolume;
            public double dCash;
        }

        /// <summary>
        /// 从字节数组开头读出一个结构
        /// </summary>
        public static object BytesToStruct(byte[] bytes, Type type)
        {
            GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                return Marshal.PtrToStructure(handle.AddrOfPinnedObject(), type);
            }
            finally
            {
                handle.Free();
            }
        }
    }
}
