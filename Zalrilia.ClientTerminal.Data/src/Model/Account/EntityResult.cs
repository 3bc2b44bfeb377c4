namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 结果包装: carries the returned entity together with the return code sent with it.
    /// </summary>
    public class EntityResult<T>
    {
        /// <summary>
        ///     结果
        /// </summary>
        public T Entity { get; set; }

        /// <summary>
        ///     结果返回码
        /// </summary>
        public int ReturnCode { get; set; }
    }
}
