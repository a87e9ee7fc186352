/*
 * Each operation builds its own one-shot request through Forespørsel from the stored folder
 * address, user and password. Nothing else is shared between calls, so upload, download and delete
 * can be called in any order and as often as needed.
 */
using System;
using System.IO;
using System.Net;

namespace Sjekk_programvare
{
    /// <summary>
    /// Upload, download and delete of single files in one folder on an FTP server.
    /// </summary>
    class ftpkode
    {
        private string host;
        private string user;
        private string pass;

        /// <param name="hostIP">The folder's address, ending with a slash, e.g. ftp://server/Upload/</param>
        public ftpkode(string hostIP, string userName, string password)
        {
            host = hostIP;
            user = userName;
            pass = password;
        }

        private FtpWebRequest Forespørsel(string fil, string metode)
        {
            FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(host + fil);
            ftpRequest.Credentials = new NetworkCredential(user, pass);
            // Binary mode sends the bytes unchanged, and KeepAlive false closes the control
            // connection once each request is done.
            ftpRequest.UseBinary = true;
            ftpRequest.KeepAlive = false;
            ftpRequest.Method = metode;
            return ftpRequest;
        }

        public void upload(string remoteFile, string localFile)
        {
            FtpWebRequest ftpRequest = Forespørsel(remoteFile, WebRequestMethods.Ftp.UploadFile);
            // The request stream must be closed before GetResponse, which completes the upload;
            // the using blocks end first for that reason.
            using (Stream ftpStream = ftpRequest.GetRequestStream())
            using (FileStream localFileStream = File.OpenRead(localFile))
            {
                localFileStream.CopyTo(ftpStream);
            }
            // An FTP error reply comes back here as a WebException to the caller.
            ftpRequest.GetResponse().Close();
        }

        public void download(string remoteFile, string localFile)
        {
            FtpWebRequest ftpRequest = Forespørsel(remoteFile, WebRequestMethods.Ftp.DownloadFile);
            using (FtpWebResponse ftpResponse = (FtpWebResponse)ftpRequest.GetResponse())
            using (Stream ftpStream = ftpResponse.GetResponseStream())
            using (FileStream localFileStream = File.Create(localFile))
            {
                ftpStream.CopyTo(localFileStream);
            }
        }

        public void delete(string deleteFile)
        {
            FtpWebRequest ftpRequest = Forespørsel(deleteFile, WebRequestMethods.Ftp.DeleteFile);
            // Nothing is sent until GetResponse. The response is closed at once, because only
            // success or an exception matters.
            ftpRequest.GetResponse().Close();
        }
    }
}
