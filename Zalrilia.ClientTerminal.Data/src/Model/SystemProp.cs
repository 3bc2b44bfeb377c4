/*
 * Pairs a return code with one system property's id, name, value and description. The value is
 * always a string, so any numeric or boolean meaning must be converted by the reader. An unset
 * instance has null strings and zero ints.
 */
namespace Zalrilia.ClientTerminal.Data.Model
{
    public class SystemProp
    {
        /// <summary>
        /// Each property object carries its own return code, which reads 0 when never set.
        /// </summary>
        private int _retCode;
        /// <summary>
        //返回码
        /// </summary>
        public int RetCode
        {
            get { return _retCode; }
            set { _retCode = value; }
        }

        private int _propId;
        /// <summary>
        //属性ID
        /// </summary>
        public int PropId
        {
            get { return _propId; }
            set { _propId = value; }
        }

        private string _propName;
        /// <summary>
        //属性名
        /// </summary>
        public string PropName
        {
            get { return _propName; }
            set { _propName = value; }
        }

        private string _propValue;
        /// <summary>
        //属性值
        /// </summary>
        public string PropValue
        {
            get { return _propValue; }
            set { _propValue = value; }
        }

        private string _propDescribe;
        /// <summary>
        //系统参数描述
        /// </summary>
        public string PropDescribe
        {
            get { return _propDescribe; }
            set { _propDescribe = value; }
        }
    }
}
