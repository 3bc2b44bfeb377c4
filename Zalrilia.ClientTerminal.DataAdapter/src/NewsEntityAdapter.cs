/*
 * Deserializes JSON text into lists of news categories or news titles using Json.NET, and the two
 * methods differ only in the element type.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Zalrilia.ClientTerminal.Data.Model.News;
using Zalrilia.ClientTerminal.Resources;


namespace Zalrilia.ClientTerminal.DataAdapter
{
    /// <summary>
    /// 新闻类实体转换成本地的实体类
    /// </summary>
    public class NewsEntityAdapter
    {
        /// <summary>
        /// 转换成NewsCategories
        /// </summary>
        /// <param name="jsonString"></param>
        /// <returns></returns>
        public List<NewsCategory> ToNewsCategories(string jsonString)
        {
            // Null, empty or whitespace input returns null rather than an empty list, so callers
            // must null-check the result.
            if (string.IsNullOrWhiteSpace(jsonString))
            {
                return null;
            }
            // Malformed JSON throws from JsonConvert instead of returning null, and the JSON
            // literal null also yields null.
            List<NewsCategory> local = JsonConvert.DeserializeObject<List<NewsCategory>>(jsonString);
            return local;
        }

        /// <summary>
        /// 转换成NewsTitleCategories
        /// </summary>
        /// <param name="jsonString"></param>
        /// <returns></returns>
        public List<NewsTitle> ToNewsTitleCategories(string jsonString)
        {
            if (string.IsNullOrWhiteSpace(jsonString))
            {
                return null;
            }
            List<NewsTitle> local = JsonConvert.DeserializeObject<List<NewsTitle>>(jsonString);
            return local;
        }
        
    }
}
