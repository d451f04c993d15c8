/*
 * Holds the address, display name, password, SMTP server and SMTP port of one mail account. Only
 * the five-argument constructor sets these values, and they are exposed through read-only
 * properties, so an item cannot change after it is built. The parameterless constructor leaves
 * every string null and the port 0.
 */
namespace renritia.Components.Net
{
    public class EmailItem
    {
        public EmailItem()
        {}

        public EmailItem(
            string inAddress,
            string inName,
            string inPassword,
            string inSmtpServer,
            int inSmtpPort )
        {
            _Address = inAddress;
            _Name = inName;
            _Password = inPassword;

            _SmtpServer = inSmtpServer;
            _SmtpPort = inSmtpPort;
        }

        #region Delegate property

        private string _Address;

        public string Address
        {
            get { return _Address; }
        }

        private string _Name;

        public string Name
        {
            get { return _Name; }
        }

        private string _SmtpServer;

        public string SmtpServer
        {
            get { return _SmtpServer; }
        }

        private int _SmtpPort;

        public int SmtpPort
        {
            get { return _SmtpPort; }
        }

        private string _Password;

        public string Password
        {
            get { return _Password; }
        }

        #endregion
    }
}
