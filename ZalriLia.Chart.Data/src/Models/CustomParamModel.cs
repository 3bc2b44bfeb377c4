/*
 * Holds one user-entered formula parameter; null or empty means the default value is used instead.
 */
namespace ZalriLia.Chart.Data.Models
{
    public class CustomParamModel
    {        
        private string _value;

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
