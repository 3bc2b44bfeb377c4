using System;
using System.Collections.Generic;
using Zalrilia.Communication;

namespace Zalrilia.Consoles
{
    /// <summary>
    /// 数据报文版本解析器集合
    /// </summary>
    [CLSCompliant(false)]
    public sealed class DatagramResolverVersionCollection
    {
        Dictionary<string, IDatagramResolver> _list;
        public DatagramResolverVersionCollection()
        {
            this._list = new Dictionary<string, IDatagramResolver>();
        }
        public void Add(string version, IDatagramResolver resolver)
        {
            // IsNullOrWhiteSpace already covers the null and empty cases.
            if (string.IsNullOrEmpty(version) || string.IsNullOrWhiteSpace(version))
                throw new ArgumentException("version 参数既不能是空引用也不能是空或空白字符串。", "version");
            // Add throws on a duplicate version; the indexer setter replaces instead.
            _list.Add(version, resolver);
        }
        public void Remove(string version)
        {
            _list.Remove(version);
        }
        /// <summary>
        /// 确定 Dictionary(Of TKey, TValue) 是否包含特定键。
        /// </summary>
        /// <param name="version">要在 Dictionary(Of TKey, TValue) 中定位的键。</param>
        /// <returns>如果 Dictionary(Of TKey, TValue) 包含具有指定键的元素，则为 true；否则为 false。</returns>
        public bool Contains(string version)
        {
            // A null version throws here, while the indexer throws ArgumentException for blank
            // ones.
            return _list.ContainsKey(version);
        }
        /// <summary>
        /// 尝试获取与指定的键相关联的值。
        /// </summary>
        /// <param name="version">要找到其值的键。</param>
        /// <param name="value">此参数传递时未经初始化；如果找到该键，则为与该键关联的值。</param>
        /// <returns>如果 Dictionary(Of TKey, TValue) 包含具有指定键的元素，则为 true；否则为 false。</returns>
        public bool TryGetValue(string version, out IDatagramResolver value)
        {
            return _list.TryGetValue(version, out value);
        }
        public IDatagramResolver this[string version]
        {
            // Returns null for an unknown version so callers can fall back to a shared resolver
            // without catching.
            get 
            {
                if (string.IsNullOrEmpty(version) || string.IsNullOrWhiteSpace(version))
                    throw new ArgumentException("version 参数既不能是空引用也不能是空或空白字符串。", "version");
                if (!_list.ContainsKey(version))
                    return null;
                return _list[version];
            }
            set
            {
                if (string.IsNullOrEmpty(version) || string.IsNullOrWhiteSpace(version))
                    throw new ArgumentException("version 参数既不能是空引用也不能是空或空白字符串。", "version");
                // Null resolvers are refused here but Add accepts them, so a stored null can still
                // be returned.
                if (value == null)
                    throw new ArgumentNullException("value");
                _list[version] = value;
            }
        }
        /// <summary>
        /// 从 Dictionary(Of TKey, TValue) 中移除所有的键和值。
        /// </summary>
        public void Clear()
        {
            _list.Clear();
        }
        /// <summary>
        /// 获取包含在 Dictionary(Of TKey, TValue) 中的键/值对的数目。
        /// </summary>
        public int Count
        {
            get { return _list.Count; }
        }
    }
}
