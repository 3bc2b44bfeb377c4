namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 用来表示用户的开平操作，这个枚举对应的数据库表的字段不是Int型，而是OpenClose字段
    /// 那个字段第一个字符是O_CLS 或O_OPN 
    /// 可以保存一个字节，方便扩展
    /// </summary>
    public enum UserOperation 
    {
        /// <summary>
        /// Close is 0 and Open is 1, whatever is kept in the text field of the database.
        /// </summary>
        Close=0,
        Open=1,
    }
}
