namespace Zalrilia.ClientTerminal.Data.Model.News
{
    /// <summary>
    /// 新闻分类
    /// </summary>
    public class NewsCategory
    {
        /// <summary>
        /// 分类代码
        /// </summary>
        public string ClassCode { get; set; }
    }

    /// <summary>
    /// 新闻标题
    /// </summary>
    public class NewsTitle
    {
    }
}
