/*
 * Holds a station's name, directory, os and method strings plus an FtpData value, all set by the
 * constructor and publicly writable afterwards.
 */
namespace automate
{
    public class Station
    {
        public string name;
        public string dir;
        public string os;
        public string method;
        public FtpData ftpData;

        public Station(string name, string dir, string os, string method, FtpData ftpData)
        {
            this.name = name;
            this.dir = dir;
            this.os = os;
            this.method = method;
            this.ftpData = ftpData;
        }
    }
}
