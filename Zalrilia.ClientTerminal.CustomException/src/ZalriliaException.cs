/*
 * Carries a numeric error code with an optional description, originating type or wrapped
 * exception, and builds the user-facing text in Message. Message looks up localized text keyed by
 * the code's decimal string and falls back to an "unknown code" prefix when none is found,
 * appending the description after a comma whenever it is not blank.
 */
using System;
using System.Text;

namespace Zalrilia.ClientTerminal.CustomException
{
    /// <summary>
    /// 自定义异常类
    /// </summary>
    public class ZalriliaException : Exception
    {
        public const string C_VersoinKey = "VersoinKey";

        public int ReturnCode { get; set; }

        public string ReturnDesc { get; set; }

        public Type TypeClass { get; set; }

        /// <summary>
        /// None of the constructors set this; the wrapping constructor hands its exception to the
        /// base InnerException.
        /// </summary>
        public Exception InnerExcption { get; set; }

        public ZalriliaException(int returnCode)
        {
            ReturnCode = returnCode;
        }

        public ZalriliaException(int returnCode, string returnDesc)
        {
            ReturnCode = returnCode;
            ReturnDesc = returnDesc;
        }
        public ZalriliaException(int returnCode, string returnDesc ,Type type)
        {
            ReturnCode = returnCode;
            ReturnDesc = returnDesc;
            TypeClass = type;
        }


        /// <summary>
        /// The base message built here is not what callers see, because the Message override below
        /// replaces it.
        /// </summary>
        public ZalriliaException(int returnCode, Exception innerException)
            : base(innerException == null ? string.Empty : innerException.ToString(), innerException)
        {
            ReturnCode = returnCode;
        }

        public override string Message
        {
            get
            {
                string message = string.Empty;
                // A missing key yields null, which the blank check below treats like empty text;
                // for example code -995 looks up "-995".
                message = Zalrilia.ClientTerminal.Resources.ErrorResources.ResourceManager.GetString(ReturnCode.ToString());
                if (string.IsNullOrWhiteSpace(message))
                {
                    if (string.IsNullOrWhiteSpace(ReturnDesc))
                    {
                        // For example code 12345 with no description gives the unknown-code prefix
                        // followed by "12345".
                        message = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.CustomException_UnknowCode + ReturnCode;
                    }
                    else
                    {
                        message = Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.CustomException_UnknowCode + ReturnCode + "," + ReturnDesc;
                    }
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(ReturnDesc))
                    {
                        // Found text goes on its own line, with the code on the next line.
                        message = message
                        + Environment.NewLine
                        + Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.CustomException_Code
                        + ReturnCode;
                    }
                    else
                    {
                        message = message
                           + Environment.NewLine
                           + Zalrilia.ClientTerminal.Resources.Zalrilia_Resource.CustomException_Code
                           + ReturnCode + ","
                           + ReturnDesc;
                    }
                }
                return message;
            }
        }
    }
}
