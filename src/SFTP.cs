using Renci.SshNet;

namespace Jalvino
{
    internal class SFTP
    {
        private string Host;
        private string User = "YOUR_SFTP_USER";
        private string Password = "YOUR_SFTP_PASSWORD";

        public SFTP(string host)
        {
            Host = host;
        }

        public void deleteFile(string path)
        {
            try
            {
                using SftpClient client = new SftpClient(Host, User, Password);
                client.Connect();
                client.DeleteFile(path);
                client.Disconnect();
            }
            catch (Exception) { }
        }
    }
}
