/*
 * Sends one email over SMTP using the given credentials, SSL flag and HTML flag, and encodes the
 * body as UTF-8.
 */
using System;
using System.Net;
using System.Text;
using System.Net.Mail;

namespace renritia.Components.Net
{
    public class Post
    {
        public static void mSmtpClient(
            string inEmailFrom, 
            string inEmailTo, 
            string inSubject, 
            string inBody,
            string inSmtpServer,
            int inSmtpPort,
            string inSmtpLogin,
            string inSmtpPass,
            bool inEnableSsl,
            bool inIsBodyHtml )
        {
            try
            {
                var mailMsg = new MailMessage( inEmailFrom, inEmailTo, inSubject, inBody );

                var smtp = new SmtpClient( inSmtpServer, inSmtpPort )
                    {
                        Credentials = new NetworkCredential( inSmtpLogin, inSmtpPass ),
                        EnableSsl = inEnableSsl,
                    };
                mailMsg.BodyEncoding = Encoding.UTF8;
                mailMsg.IsBodyHtml = inIsBodyHtml;
                
                try
                {
                    var userState = new object();

                    // SendAsync returns before delivery completes, so later problems are reported
                    // through SmtpClient's SendCompleted event rather than as an exception here;
                    // userState is only the token passed back with that event.
                    smtp.SendAsync(mailMsg, userState);
                }
                catch(Exception e1)
                {
                    Console.WriteLine("Error: " + e1);
                    return;
                }                
            }
            catch(Exception e2)
            {
                Console.WriteLine(e2.ToString());
            }            
        }
    }
}
