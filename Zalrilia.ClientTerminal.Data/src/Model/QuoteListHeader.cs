/*
 * Describes one column of the quote list: which row property it shows, which brush property
 * colours it, what it sorts by and how it is laid out. Property names are kept as plain strings
 * and are not checked against the row types here. Only TextAlignment and Visible raise
 * PropertyChanged; the other members are auto-properties whose later changes are not announced.
 */
namespace Zalrilia.ClientTerminal.Data.Model
{
    using GalaSoft.MvvmLight;
    using System;
    using System.Windows;

    /// <summary>
    ///     行情界面报价列表的项头属性
    /// </summary>
    public class QuoteListHeader : ObservableObject, ICloneable
    {
        private TextAlignment _textAlignment;

        private bool _visible;

        /// <summary>
        /// Sorting defaults to the displayed property and colour to "DefaultColor", the name of
        /// QuoteItemBase's constant white brush. Width, MinWidth and DefautIndex stay 0 until set.
        /// </summary>
        public QuoteListHeader(string title, string propertyName)
        {
            this.Title = title;
            this.BindingProperty = propertyName;
            this.Visible = true;
            this.SortProperty = propertyName;
            this.ColorProperty = "DefaultColor";
            this.TextAlignment = TextAlignment.Center;
        }

        /// <summary>
        ///     需要绑定的属性名称
        /// </summary>
        public string BindingProperty {get;set;}

        /// <summary>
        ///     需要绑定的颜色属性名称
        /// </summary>
        public string ColorProperty { get; set; }

        /// <summary>
        ///     排序依据
        /// </summary>
        public string SortProperty { get; set; }

        /// <summary>
        ///     内容对其方式
        /// </summary>
        public TextAlignment TextAlignment
        {
            get { return this._textAlignment; }
            set { this.Set(() => TextAlignment, ref _textAlignment, value); }
        }

        /// <summary>
        ///     项头显示的标题
        /// </summary>
        public string Title {get;set;}

        /// <summary>
        ///     是否可见
        /// </summary>
        public bool Visible
        {
            get
            {
                return this._visible;
            }
            set
            {
                this.Set(() => Visible, ref _visible, value);
            }
        }

        /// <summary>
        ///     宽度
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        ///     最小宽度
        /// </summary>
        public double MinWidth { get; set; }

        /// <summary>
        /// 默认位置
        /// </summary>
        public int DefautIndex { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Every stored value is a string, number, bool or
        /// enum, so editing the copy's column settings leaves the original unchanged.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
