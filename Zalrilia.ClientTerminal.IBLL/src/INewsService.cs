/*
 * Declares a single call that returns the news categories; CacheManager.LoadBaseInfo stores its
 * result.
 */
using System.Collections.Generic;
using Zalrilia.ClientTerminal.Data.Model.News;

namespace Zalrilia.ClientTerminal.IBLL
{
    /// <summary>
    /// 新闻
    /// </summary>
    public interface INewsService
    {
        List<NewsCategory> GetNewsCategories();
    }
}
