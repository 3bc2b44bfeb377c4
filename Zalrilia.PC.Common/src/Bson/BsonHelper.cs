/*
 * Persists lists of objects to disk as GZip-compressed BSON and reads them back, plus a pair of
 * JSON-to-bytes helpers. SaveData merges the incoming items with what LoadData reads from the same
 * file, deduplicating by the caller's comparer, then rewrites the whole file through ZipHelper
 * with a MemoryStream in between. The single-item SaveData wraps its argument in a list and
 * delegates.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Zalrilia.PC.Common.Bson
{
    public class BsonHelper
    {
        /// <summary>
        /// 加载保存的数据
        /// </summary>
        public static List<T> LoadData<T>(string filePath)
        {
            List<T> data = new List<T>();
            if (!File.Exists(filePath)) return data;

            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite))
            using (MemoryStream ms = new MemoryStream())
            {
                // ZipHelper.Decompress rewinds ms to position 0 after filling it, which is what
                // lets the BsonReader below start at the first byte.
                ZipHelper.Decompress(fs, ms);
                using (BsonReader reader = new BsonReader(ms))
                {
                    reader.ReadRootValueAsArray = true;
                    JsonSerializer serialize = new JsonSerializer();
                    data = serialize.Deserialize<List<T>>(reader).ToList();
                }
            }
            return data;
        }


        /// <summary>
        /// 保存数据
        /// 数据保存时,会和原有的数据进行对比,去除重复项
        /// </summary>
        public static void SaveData<T>(string filePath, T source, IEqualityComparer<T> comparer, bool isOverride = false)
        {
            if (null == source) return;
            List<T> list = new List<T>();
            list.Add(source);
            SaveData<T>(filePath, list, comparer, isOverride);
        }

        /// <summary>
        /// 保存数据
        /// 数据保存时,会和原有的数据进行对比,去除重复项
        /// </summary>
        public static void SaveData<T>(string filePath, List<T> list, IEqualityComparer<T> comparer,bool isOverride=false)
        {
            if (null == list) return;
            string dir = Path.GetDirectoryName(filePath);
            // A bare file name such as data.bin has an empty directory part, so the call returns
            // without saving anything.
            if (string.IsNullOrWhiteSpace(dir)) return;
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            List<T> data = new List<T>();
            // Overriding applies only when the file exists; then the stored items are discarded
            // and list is written as given, without deduplication. Otherwise, including isOverride
            // with no file yet, the merge branch runs.
            if (isOverride && File.Exists(filePath))
            {
                File.Delete(filePath);
                data = list;
            }
            else
            {
                data = LoadData<T>(filePath);
                data = (data ?? new List<T>());
                // Union yields the new items first and drops later equals, so an incoming item
                // wins over a stored one the comparer deems equal, and duplicates inside list
                // collapse too. Example: list [A, B], stored [B', C] with B equal to B' gives [A,
                // B, C].
                data = list.Union<T>(data, comparer).ToList();
            }
            using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
            using (MemoryStream ms = new MemoryStream())
            using (BsonWriter writer = new BsonWriter(ms))
            {
                JsonSerializerSettings setting = new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore
                };
                JsonSerializer serializer = JsonSerializer.Create(setting);
                serializer.Formatting = Newtonsoft.Json.Formatting.None;
                serializer.Serialize(writer, data);
                ms.Seek(0, SeekOrigin.Begin);
                ZipHelper.Compress(ms, fs);
            }
        }

        #region Bson 属性配置数据保存
        public static byte[] Serialize<T>(T obj)
        {
            // Despite the region name, these produce and read JSON text encoded as UTF-8, not
            // BSON.
            string jsonStr = JsonConvert.SerializeObject(obj);
            byte[] b = Encoding.GetEncoding("UTF-8").GetBytes(jsonStr);
            return b;
        }

        public static T Deserialize<T>(byte[] bufer)
        {
            string jsonStr = Encoding.UTF8.GetString(bufer);
            return JsonConvert.DeserializeObject<T>(jsonStr);
        }
        #endregion
    }
}
