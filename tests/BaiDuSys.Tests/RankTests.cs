/*
 * Runs rank queries and export against the search server in stubs, started once for the whole
 * class on a free loopback port and fed a temporary corpus. Each querying test points
 * WebRequest.DefaultWebProxy at that port before opening the form, so requests made through the
 * default proxy reach the local server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BaiDuSys.Tests
{
    /// <summary>
    /// 经由stubs中的搜索服务器替身测试排名查询与导出
    /// </summary>
    public class RankTests
    {
        /// <summary>
        /// One site with one category holding three keywords, ids 1 to 3.
        /// </summary>
        const string OneSite = "<keywords><url id=\"1\" name=\"www.mine.example\"><category id=\"1\" name=\"茶\">"
            + "<keyword id=\"1\">红茶</keyword><keyword id=\"2\">绿茶</keyword><keyword id=\"3\">乌龙</keyword></category></url></keywords>";

        static readonly int ServerPort = StartServer();

        static int FreePort()
        {
            // Port 0 lets the system pick a free port, which is read back and released.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static int StartServer()
        {
            string corpus = Path.GetTempFileName();
            // Tab-separated side, site and title, the line format the server reads.
            File.WriteAllLines(corpus, new[] { "left\twww.other.example\t红茶大全", "left\twww.mine.example\t红茶、绿茶商城",
                "right\twww.mine.example\t红茶特价", "left\twww.other.example\t乌龙茶" });
            int port = FreePort();
            new Thread(() => SearchServer.Program.Main(new[] { port.ToString(), corpus })) { IsBackground = true }.Start();
            // Polls every 20 ms until the port is listening, so the first query cannot arrive
            // before the server thread is ready.
            while (!IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Any(e => e.Port == port))
                Thread.Sleep(20);
            return port;
        }

        /// <summary>
        /// 选择网址和分组后点击开始查询
        /// </summary>
        static MainForm QueryRanks()
        {
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ServerPort);
            var form = Ui.Open(OneSite);
            Ui.Choose(form, "cboxWeb", "www.mine.example");
            Ui.Choose(form, "cboxCategory", "茶");
            Ui.Find<Button>(form, "btn_Start").PerformClick();
            return form;
        }

        [Fact]
        public void StartShowsLeftAndRightRanks()
        {
            using (var form = QueryRanks())
            {
                var rows = Ui.Find<DataGridView>(form, "dgvKeywords").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow);
                // Expected ranks follow the corpus: for 红茶 the site is the second left result and
                // the first right one, for 绿茶 the first left only, and for 乌龙 it is absent on both
                // sides, shown as 0.
                Assert.Equal(new[] { "红茶 2 1", "绿茶 1 0", "乌龙 0 0" },
                    rows.Select(r => r.Cells["KeywordName"].Value + " " + r.Cells["LeftR"].Value + " " + r.Cells["RightR"].Value));
                var bar = Ui.Find<ProgressBar>(form, "progressBar1");
                Assert.Equal(bar.Maximum, bar.Value);
            }
        }

        [Fact]
        public void StartWithoutCategoryAsksNothing()
        {
            // 代理指向无人监听的端口：若程序发出请求则抛出异常
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", FreePort());
            using (var form = Ui.Open(OneSite))
            {
                Ui.Choose(form, "cboxWeb", "www.mine.example");
                // With a site but no category chosen, the click must stop at this prompt.
                Assert.Equal("请先选择关键字", Ui.MessageOf(Ui.Find<Button>(form, "btn_Start")));
            }
        }

        [Fact]
        public void ExportWritesRanksAsGb2312Text()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            using (var form = QueryRanks())
            {
                // Set up before the export click, whose dialog is modal; it types the path into
                // the first editable combo box and presses Save.
                Ui.OnModal("DialogForm", dialog =>
                {
                    var all = Descendants(dialog).ToList();
                    all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    all.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                });
                Ui.Find<Button>(form, "btnExport").PerformClick();
            }
            // Each line ends with a tab after its last field, and the file is read back as GB2312
            // even though it is named .xls.
            Assert.Equal(new[] { "关键词\t左\t右\t", "红茶\t2\t1\t", "绿茶\t1\t0\t", "乌龙\t0\t0\t" },
                File.ReadAllLines(file, Encoding.GetEncoding("GB2312")));
            File.Delete(file);
        }

        [Fact]
        public void ExportOfEmptyGridWritesNothing()
        {
            using (var form = Ui.Open(OneSite))
            {
                Assert.Equal("没有可导出的数据", Ui.MessageOf(Ui.Find<Button>(form, "btnExport")));
            }
        }

        static IEnumerable<Control> Descendants(Control parent)
        {
            // Depth-first: each control is followed by all of its own descendants.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }
    }
}
