/*
 * Downloads one file, named by a URL prefix plus a file name, into a target folder, holding the
 * whole body in memory before writing it to disk. Progress goes out through the static
 * bytesDownloaded event, using one ByteArgs object that is updated and raised again after every
 * read. Any exception is shown in a message box and becomes a false return.
 */
using System;
using System.IO;
using System.Net;
using System.Linq;
using System.Windows.Forms;
namespace ZalreNor
{
    public delegate void BytesDownloadedEventHandler(ByteArgs e);
    class webdata
    {
       /// <summary>
       /// Static, so every handler hears every download in the process. It is checked for null
       /// before each raise because it has no subscribers by default.
       /// </summary>
       public static event BytesDownloadedEventHandler bytesDownloaded;
       public static bool downloadFromWeb(string URL,string file,string targetFolder )
        {
            try
            {
                byte[] bt = new byte[0];
                WebRequest wr = WebRequest.Create(URL + file);
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls;
                WebResponse response = wr.GetResponse();
                Stream sm = response.GetResponseStream();
                byte[] buffer = new byte[1024];
                // ContentLength is -1 when the server sends no length, so total and the final
                // downloaded value can then be -1.
                int total = (int)(response.ContentLength);
                ByteArgs ab = new ByteArgs();
                ab.downloaded = 0;
                ab.total = total;
                if (bytesDownloaded != null)
                {
                    bytesDownloaded(ab);
                }

                MemoryStream ms = new MemoryStream();
                int fileread;
                while ((fileread = sm.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, fileread);
                    // During the loop, downloaded holds the running sum of the bytes read.
                    ab.downloaded += fileread;
                    ab.total = total;
                    if (bytesDownloaded != null)
                    {
                        bytesDownloaded(ab);
                    }
                }
                ab.downloaded = total;
                ab.total = total;
                if (bytesDownloaded != null)
                {
                    bytesDownloaded(ab);
                }
                bt = ms.ToArray();
                sm.Close();
                ms.Close();
                // The path is a plain concatenation, so targetFolder needs a trailing separator.
                // FileMode.Create replaces any existing file.
                FileStream fs = new FileStream(targetFolder + file, FileMode.Create);
                fs.Write(bt, 0, bt.Length);
                fs.Close();

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return false;
            }
        }
      
    }
}
