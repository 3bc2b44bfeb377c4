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
        /// 报文头：10 字节，小数位数在第 9 字节（ConvertSubPen 也按此读）
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct HisQuoteRepHead
        {
            /// <summary>
            /// 查询类型
            /// </summary>
            public byte nType;
            /// <summary>
            /// 交易所代码
            /// </summary>
            public byte nExchange;
            /// <summary>
            /// 商品代码，6 字节
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] szCode;
            /// <summary>
            /// 分类
            /// </summary>
            public byte nSort;
            /// <summary>
            /// 价格的小数位数，价格以 价格 * 10^nDecPoint 的整数传送
            /// </summary>
            public byte nDecPoint;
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
