/*
 * Tags an enum field with a description and an integer Kind that EnumHelper.GetKind reads. With
 * the one-argument constructor Kind stays 0, the same value GetKind returns for an unmarked field.
 */
using System;

namespace Zalrilia.ClientTerminal.Common.Data.Helper
{
    /// <summary>
    /// 带类型转换的描述
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class KindDiscAttribute : Attribute
    {
        public string Description { get; set; }
        public int Kind { get; set; }

        public KindDiscAttribute(string description, int kind)
        {
            Description = description;
            Kind = kind;
        }
        public KindDiscAttribute(string description)
        {
            Description = description;
        }
    }
}
