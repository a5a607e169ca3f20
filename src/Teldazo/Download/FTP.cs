using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace Teldazo.Download
{
    /// <summary>
    /// A plain FTP client (RFC 959) on one control connection; uploads go over passive data
    /// connections in binary mode. A reply other than the expected one throws with the server's
    /// text.
    /// </summary>
    public class FTP
    {
        private TcpClient _control;
        private StreamReader _reader;
        private StreamWriter _writer;

        /// <summary>
        /// The server is "host" or "host:port"; the port defaults to 21.
        /// </summary>
        public void Connect(string server)
        {
            string host = server;
            int port = 21;
            int colon = server.LastIndexOf(':');
            if (colon > 0)
            {
                host = server.Substring(0, colon);
                port = int.Parse(server.Substring(colon + 1));
            }
            _control = new TcpClient(host, port);
            NetworkStream stream = _control.GetStream();
            _reader = new StreamReader(stream, Encoding.UTF8);
            _writer = new StreamWriter(stream, new UTF8Encoding(false));
            _writer.NewLine = "\r\n";
            _writer.AutoFlush = true;
            Expect(ReadReply(), 220);
        }

        public void Login(string user, string password)
        {
            string reply = Command("USER " + user);
            // 230 straight after USER means the server needs no password.
            if (reply.StartsWith("331"))
                reply = Command("PASS " + password);
            Expect(reply, 230);
        }

        public void SetCurrentDirectory(string dir)
        {
            Expect(Command("CWD " + dir), 250);
        }

        /// <summary>
        /// Stores the file under its own name in remoteFolder; an empty folder stores it in the
        /// current directory.
        /// </summary>
        public void Upload(string localFile, string remoteFolder)
        {
            if (remoteFolder.Length > 0)
                SetCurrentDirectory(remoteFolder);
            Expect(Command("TYPE I"), 200);

            // 227 Entering Passive Mode (h1,h2,h3,h4,p1,p2)
            string reply = Expect(Command("PASV"), 227);
            string[] parts = reply.Substring(reply.IndexOf('(') + 1).TrimEnd(')', '.', ' ').Split(',');
            string dataHost = string.Join(".", parts, 0, 4);
            int dataPort = int.Parse(parts[4]) * 256 + int.Parse(parts[5]);

            using (TcpClient data = new TcpClient(dataHost, dataPort))
            {
                reply = Command("STOR " + Path.GetFileName(localFile));
                if (!reply.StartsWith("125") && !reply.StartsWith("150"))
                    throw new ApplicationException(reply);
                using (FileStream file = File.OpenRead(localFile))
                using (NetworkStream dataStream = data.GetStream())
                {
                    file.CopyTo(dataStream);
                }
            }
            Expect(ReadReply(), 226);
        }

        public void Disconnect()
        {
            Command("QUIT");
            _control.Close();
        }

        private string Command(string line)
        {
            _writer.WriteLine(line);
            return ReadReply();
        }

        /// <summary>
        /// Reads one reply; a multi-line reply ("123-" ... "123 ") returns its last line.
        /// </summary>
        private string ReadReply()
        {
            string line = ReadLine();
            if (line.Length > 3 && line[3] == '-')
            {
                string end = line.Substring(0, 3) + " ";
                do
                    line = ReadLine();
                while (!line.StartsWith(end));
            }
            return line;
        }

        private string ReadLine()
        {
            string line = _reader.ReadLine();
            if (line == null)
                throw new ApplicationException("The FTP server closed the connection.");
            return line;
        }

        private static string Expect(string reply, int code)
        {
            if (!reply.StartsWith(code.ToString()))
                throw new ApplicationException(reply);
            return reply;
        }
    }
}
