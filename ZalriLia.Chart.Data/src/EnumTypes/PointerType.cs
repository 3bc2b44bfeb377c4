/*
 * Pointer modes, with CursorWithData as the default value 0.
 */
namespace ZalriLia.Chart.Data.EnumTypes
{
    public enum PointerType
    {
        CursorWithData,
        Cursor,
        Pan,
        Erase,
        Drawing,
        Locked,
    }
}
