/*
 * Holds one parameter record: a numeric id, name, string value and remark, unvalidated.
 */
namespace Zalrilia.ClientTerminal.Data.Enums
{
    public class FinacingParameterConfig
    {
        public int ParamId { get; set; }

        public string ParamName { get; set; }

        public string ParamValue { get; set; }

        public string Remark { get; set; }
    }
}
