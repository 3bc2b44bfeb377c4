/*
 * Builds news service addresses by joining the base URL from LinkerHelper with a relative path
 * read from the app settings, fetches each one by HTTP GET and turns the response into model
 * objects with NewsEntityAdapter. Neither method keeps state between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Runtime.Serialization.Json;
using Zalrilia.ClientTerminal.BLL.Utilities;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data.Model.News;
using Zalrilia.ClientTerminal.DataAdapter;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.PC.Common.Extensions;

namespace Zalrilia.ClientTerminal.BLL
{
    public class NewsService : INewsService
    {
        public List<NewsCategory> GetNewsCategories()
        {
            try
            {
                // A blank base URL means the news service is not configured, so the method returns
                // null before anything is fetched.
                string url = LinkerHelper.GetNewsUrl();
                if (string.IsNullOrWhiteSpace(url))
                    return null;
                var servicePath = ConfigurationManager.AppSettings["News_CategoryAddress"];
                servicePath = servicePath.TrimStart('/');
                url = url.TrimEnd('/');
                url = url + "/" + servicePath;
                var result = HttpUtility.HttpGet(url);
                NewsEntityAdapter newsEntityAdapter = new NewsEntityAdapter();
                return newsEntityAdapter.ToNewsCategories(result);
            }
            catch (Exception)
            {
                // Any failure, including a missing setting that makes TrimStart throw, is reported
                // as null rather than as an exception.
                return null;
            }
        }

        public ObservableCollection<NewsTitle> GetNewsTitle(string classCode)
        {
            string url = LinkerHelper.GetNewsUrl();
            if (string.IsNullOrWhiteSpace(url))
                return null;
            var servicePath = ConfigurationManager.AppSettings["News_NewsTitle"];
            servicePath = servicePath.TrimStart('/');
            url = url.TrimEnd('/');
            // The category code is appended to the query string as it is, and the number of titles
            // requested is fixed at 20. Unlike GetNewsCategories, this method has no try/catch, so
            // failures reach the caller.
            url = url + "/" + servicePath + "?classcode=" + classCode + "&topnum=20";
            var result = HttpUtility.HttpGet(url);
            NewsEntityAdapter newsEntityAdapter = new NewsEntityAdapter();
            List<NewsTitle> newsTitles = newsEntityAdapter.ToNewsTitleCategories(result);
            return newsTitles.ToObservableCollection();
        }
    }
}
