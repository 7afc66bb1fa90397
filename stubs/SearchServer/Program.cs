// Stand-in for Baidu's search server (www.baidu.com/s), for running and testing BaiDuSys on this
// machine only; it is not Baidu's code. It serves result pages built from a corpus file and is
// reached by starting BaiDuSys with http_proxy=http://127.0.0.1:PORT.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web;

namespace SearchServer
{
    public static class Program
    {
        /// <summary>
        /// 用法：SearchServer.exe 端口 语料文件（每行：left或right、网址、标题，以制表符分隔；#开头的行为注释）
        /// </summary>
        public static void Main(string[] args)
        {
            var corpus = File.ReadAllLines(args[1]).Where(l => l != "" && !l.StartsWith("#")).Select(l => l.Split('\t')).ToList();
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            while (true)
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var stream = client.GetStream();
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    // 代理式请求行：GET http://www.baidu.com/s?wd=...&num=... HTTP/1.1
                    var uri = new Uri(new Uri("http://www.baidu.com"), reader.ReadLine().Split(' ')[1]);
                    while (!string.IsNullOrEmpty(reader.ReadLine()))
                    {
                    }
                    string status = "404 Not Found";
                    var page = new StringBuilder();
                    if (uri.AbsolutePath == "/s")
                    {
                        status = "200 OK";
                        string wd = HttpUtility.ParseQueryString(uri.Query)["wd"];
                        // Matching here is a plain substring test of the query against the title
                        // column, and the num parameter is ignored, so every match comes back on
                        // one page, whereas the real service ranks and pages its own results.
                        var found = corpus.Where(e => e[2].Contains(wd)).ToList();
                        page.Append("<html><body><div id=\"content_left\">");
                        foreach (var e in found.Where(e => e[0] == "left"))
                            page.Append("<table class=\"result\"><tr><td><h3>" + e[2] + "</h3>" + e[1] + "</td></tr></table>");
                        page.Append("</div><div id=\"ec_im_container\">");
                        foreach (var e in found.Where(e => e[0] == "right"))
                            page.Append("<div class=\"EC_fr EC_PP\"><h3>" + e[2] + "</h3>" + e[1] + "</div>");
                        page.Append("</div></body></html>");
                    }
                    byte[] body = Encoding.GetEncoding("GB2312").GetBytes(page.ToString());
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/html; charset=gb2312\r\nContent-Length: "
                        + body.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(body, 0, body.Length);
                }
            }
        }
    }
}
