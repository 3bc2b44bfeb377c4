using System;
using System.Net.Mail;
using System.Net;
using System.Text;

namespace Zalrilia.PC.Common.Helpers
{
    public class MailSendHelper
    {
        /// <summary>  
        /// 递送邮件  
        /// </summary>  
        /// <param name="ToAddress">收件人地址（多个之间用分号分隔）</param>  
        /// <param name="Address">发件人地址</param>  
        /// <param name="Password">发件人密码</param>  
        /// <param name="Host">主机名</param>  
        /// <param name="port">端口</param>  
        /// <param name="DisplayName">发件人显示姓名</param>  
        /// <param name="Title">标题</param>  
        /// <param name="Content">正文</param>  
        /// <param name="Attachments">附件路径（多个之间用分号分隔）</param>  
        /// <returns>如果成功,返回true,否则返回false</returns>  
        public static bool MailSend(string ToAddress, string Address, string Password, string Host, int port, string DisplayName, String Title, String Content, string Attachments, out string Error)
        {
            Error = "";

            // Both recipients and attachment paths are split on ';'.
            char[] splitChar = new char[] { ';' };
            try
            {
                //创建MailMessage
                using (MailMessage mailmessage = new MailMessage())
                {
                    //收件人地址
                    foreach (string ito in ToAddress.Split(splitChar))
                    {
                        // A trailing ';' produces an empty entry, which makes Add throw, so the send
                        // is reported as failed.
                        mailmessage.To.Add(ito);
                    }
                    //发件人地址
                    mailmessage.From = new MailAddress(Address, DisplayName, Encoding.UTF8);
                    //邮件的优先级
                    mailmessage.Priority = MailPriority.High;
                    //邮件的标题
                    mailmessage.Subject = Title;
                    mailmessage.SubjectEncoding = Encoding.UTF8;
                    //邮件的正文
                    mailmessage.Body = Content;

                    // A blank attachment list means no attachments; a missing file makes the
                    // Attachment constructor throw.
                    if (!string.IsNullOrWhiteSpace(Attachments))
                    {
                        foreach (string i_path in Attachments.Split(splitChar))
                        {
                            Attachment attach = new Attachment(i_path);
                            mailmessage.Attachments.Add(attach);
                        }
                    }
                    //编码
                    mailmessage.BodyEncoding = Encoding.UTF8;
                    //表示是否为HTML邮件
                    mailmessage.IsBodyHtml = false;

                    //发送邮件(下面的设置固定写法)  
                    using (SmtpClient sc = new SmtpClient())
                    {
                        //服务器
                        sc.Credentials = new NetworkCredential(Address, Password);
                        // No SSL is enabled, so the server must accept credentials on this port without
                        // it.
                        sc.Host = Host;
                        //端口
                        sc.Port = port;
                        // Failures from building or sending the message end up in Error with false
                        // returned; the message and attachments are disposed when the using blocks exit.
                        sc.Send(mailmessage);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                return false;
            }
        }

    }
}
