/*
 * Test helpers write keyword XML beside the application's startup path, open the main form on it
 * and then drive its controls by name. OnModal polls the open forms on a 50 ms timer, so code can
 * act on a modal window while the caller is blocked inside it; MessageOf arms that poll and then
 * clicks. Tests run one at a time because they share this file and the UI thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BaiDuSys.Tests
{
    /// <summary>
    /// 测试辅助：写入关键词文件、查找控件、操作模态窗口
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// 两个网址，第一个含两个分组；各类编号互不相同
        /// </summary>
        public const string TwoSites = "<keywords><url id=\"1\" name=\"www.tea.example\">"
            + "<category id=\"1\" name=\"红茶\"><keyword id=\"1\">祁门红茶</keyword><keyword id=\"2\">正山小种</keyword></category>"
            + "<category id=\"2\" name=\"绿茶\"><keyword id=\"3\">龙井</keyword></category></url>"
            + "<url id=\"4\" name=\"www.cup.example\" /></keywords>";

        /// <summary>
        /// Computed once from Application.StartupPath; each Open call overwrites this file.
        /// </summary>
        public static string KeywordFile = Path.Combine(Application.StartupPath, "keyword", "keyword.xml");

        /// <summary>
        /// 写入关键词文件后打开主窗体
        /// </summary>
        public static MainForm Open(string xml)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(KeywordFile));
            File.WriteAllText(KeywordFile, xml);
            var form = new MainForm();
            form.Show();
            // Lets the new form handle its pending messages before the test reads its controls.
            Application.DoEvents();
            return form;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls; if no control has that name, indexing [0] throws.
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static string[] Texts(ComboBox box)
        {
            return box.Items.Cast<object>().Select(box.GetItemText).ToArray();
        }

        public static string[] Texts(ListBox box)
        {
            return box.Items.Cast<object>().Select(box.GetItemText).ToArray();
        }

        /// <summary>
        /// 在下拉框中选择显示为text的项
        /// </summary>
        public static void Choose(Control parent, string box, string text)
        {
            var cbox = Find<ComboBox>(parent, box);
            // If no item shows this text, IndexOf gives -1, which clears the selection.
            cbox.SelectedIndex = Array.IndexOf(Texts(cbox), text);
            Application.DoEvents();
        }

        /// <summary>
        /// 类型名为typeName的模态窗口出现时对其执行act
        /// </summary>
        public static void OnModal(string typeName, Action<Form> act)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Matches only the short type name, without its namespace.
                var form = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.GetType().Name == typeName);
                if (form == null)
                    return;
                // Stopped before act runs, so act runs at most once.
                timer.Stop();
                act(form);
            };
            timer.Start();
        }

        /// <summary>
        /// 点击按钮，关闭随之出现的消息框并返回其文字
        /// </summary>
        public static string MessageOf(Button button)
        {
            // Set inside the callback while the click is still blocked in the modal loop; stays
            // null if no such box appears.
            string text = null;
            OnModal("MessageBoxForm", box =>
            {
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            });
            // Must follow OnModal, because the click does not return until the modal box is
            // closed.
            button.PerformClick();
            return text;
        }
    }
}
