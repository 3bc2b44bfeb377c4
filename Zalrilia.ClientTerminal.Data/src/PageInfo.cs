/*
 * Plain paging and sorting settings with no defaults or validation; every int starts at zero and
 * SortField at null.
 */
namespace Zalrilia.ClientTerminal.Data
{
    public class PageInfo
    {
        public int Mark { get; set; }
        public int NeedTotalCount { get; set; }
        public int Number { get; set; }
        public int RecordPerPage { get; set; }
        public string SortField { get; set; }
        public int SortOrder { get; set; }
    }
}
