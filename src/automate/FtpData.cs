/*
 * Groups five strings for an FTP connection as public fields; the constructor takes host, port,
 * user, pass and dir in that order.
 */
namespace automate
{
    public class FtpData
    {
        public string user;
        public string host;
        public string port;
        public string pass;
        public string dir;

        public FtpData(string host, string port, string user, string pass, string dir)
        {
            this.user = user;
            this.host = host;
            this.dir = dir;
            this.pass = pass;
            this.port = port;
        }
    }
}
