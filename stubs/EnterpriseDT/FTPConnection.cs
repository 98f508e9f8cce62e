// Stand-in for the EnterpriseDT FTP client (not served as a package): the members the backup
// service's FTP executor calls, handing the work on to FluentFTP.
using System;
using FluentFTP;
using FluentFTP.Exceptions;

namespace EnterpriseDT.Net.Ftp
{
    public enum FTPConnectMode { PASV, ACTIVE }

    public enum FTPTransferType { BINARY, ASCII }

    /// <summary>The server refused the login; the message holds the reply code (code=530).</summary>
    public class FTPAuthenticationException : Exception
    {
        public FTPAuthenticationException(string message, Exception inner) : base(message, inner) { }
    }

    public class BytesTransferredEventArgs : EventArgs
    {
        /// <summary>Bytes of the current transfer so far.</summary>
        public long ByteCount { get; private set; }

        public BytesTransferredEventArgs(long byteCount) { ByteCount = byteCount; }
    }

    public class FTPFile
    {
        public long Size { get; set; }
    }

    public class FTPConnection : IDisposable
    {
        private FtpClient client;

        /// <summary>
        /// This stub ignores AutoLogin: Connect always logs in with UserName and Password, whereas
        /// edtFTPnet logs in on connecting only when AutoLogin is true.
        /// </summary>
        public bool AutoLogin { get; set; }
        public string ServerAddress { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public int ServerPort { get; set; } = 21;
        /// <summary>Milliseconds.</summary>
        public int Timeout { get; set; }
        public FTPConnectMode ConnectMode { get; set; } = FTPConnectMode.PASV;
        public FTPTransferType TransferType { get; set; }

        public event EventHandler<BytesTransferredEventArgs> BytesTransferred;

        public void Connect()
        {
            client = new FtpClient(ServerAddress, UserName, Password, ServerPort);
            if (Timeout > 0)
                client.Config.ConnectTimeout = client.Config.ReadTimeout = client.Config.DataConnectionConnectTimeout = client.Config.DataConnectionReadTimeout = Timeout;
            try
            {
                client.Connect();
            }
            catch (FtpAuthenticationException e)
            {
                throw new FTPAuthenticationException(e.Message + " (code=" + e.CompletionCode + ")", e);
            }
        }

        /// <summary>The mode and type are read at each transfer, so they may be set after Connect.</summary>
        private FtpClient Client
        {
            get
            {
                client.Config.DataConnectionType = ConnectMode == FTPConnectMode.PASV ? FtpDataConnectionType.PASV : FtpDataConnectionType.PORT;
                client.Config.UploadDataType = client.Config.DownloadDataType = TransferType == FTPTransferType.BINARY ? FtpDataType.Binary : FtpDataType.ASCII;
                return client;
            }
        }

        /// <summary>An empty path names the working directory.</summary>
        public bool DirectoryExists(string path) { return string.IsNullOrEmpty(path) || Client.DirectoryExists(path); }

        public void CreateDirectory(string path) { Client.CreateDirectory(path, true); }

        public void ChangeWorkingDirectory(string path)
        {
            if (!string.IsNullOrEmpty(path))
                Client.SetWorkingDirectory(path);
        }

        private void Progress(FtpProgress progress)
        {
            if (BytesTransferred != null)
                BytesTransferred(this, new BytesTransferredEventArgs(progress.TransferredBytes));
        }

        public void UploadFile(string localPath, string remoteFile)
        {
            if (Client.UploadFile(localPath, remoteFile, FtpRemoteExists.Overwrite, false, FtpVerify.None, Progress) != FtpStatus.Success)
                throw new Exception("Upload of " + remoteFile + " failed");
        }

        public void DownloadFile(string localPath, string remoteFile)
        {
            if (Client.DownloadFile(localPath, remoteFile, FtpLocalExists.Overwrite, FtpVerify.None, Progress) != FtpStatus.Success)
                throw new Exception("Download of " + remoteFile + " failed");
        }

        public bool Exists(string remoteFile) { return Client.FileExists(remoteFile); }

        /// <summary>Describes the one file named.</summary>
        public FTPFile[] GetFileInfos(string remoteFile)
        {
            // Only Size is set, for the single path given; edtFTPnet's GetFileInfos instead lists
            // a directory's entries, with their names, dates and sizes.
            return new[] { new FTPFile { Size = Client.GetFileSize(remoteFile) } };
        }

        /// <summary>Ends a transfer under way by dropping the connection.</summary>
        public void CancelTransfer()
        {
            if (client != null)
                client.Disconnect();
        }

        public void Close()
        {
            if (client != null)
                client.Disconnect();
        }

        public void Dispose()
        {
            if (client != null)
                client.Dispose();
            client = null;
        }
    }
}
