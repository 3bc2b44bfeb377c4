/*
 * Result codes of the data-access layer; they count up from Success in declaration order, so
 * reordering changes their values.
 */
namespace Zalrilia.Quote.SqliteDal
{
    /// <summary>
    /// 数据访问及历史行情客户端的返回码
    /// </summary>
    public enum RetMessageCode
    {
        /// <summary>
        /// Zero, so an unset code reads as Success.
        /// </summary>
        Success = 0,
        ParamValueError,
        ParamWrong,
        RetParamInvalid,
        ExecuteError,
        DataParseError,
        InsertOrUpdateCycleError,
        NotImplementedException,
        DBConnSuccess,
        DBConnError,
        /// <summary>
        /// 本地库尚无所请求的数据，已转向服务器后台请求
        /// </summary>
        RetMetadataFileInvalid,
        InvalidServerCode
    }
}
