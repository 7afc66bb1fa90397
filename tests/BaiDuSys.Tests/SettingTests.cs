/*
 * Drives each setting dialog from its main-form button, acts inside it, closes it, then checks
 * that the main form's lists were refreshed and that the keyword file holds the expected ids.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace BaiDuSys.Tests
{
    /// <summary>
    /// 经由主窗体的设置按钮测试三个设置对话框
    /// </summary>
    public class SettingTests
    {
        /// <summary>
        /// 点击主窗体的按钮，在打开的对话框中执行act后关闭它
        /// </summary>
        static void InDialog(Form form, string button, string dialogName, System.Action<Form> act)
        {
            // Registered before the click because the dialog is modal; closing it lets the click
            // return.
            Ui.OnModal(dialogName, dialog =>
            {
                act(dialog);
                dialog.Close();
            });
            Ui.Find<Button>(form, button).PerformClick();
            // Runs pending window messages before the caller's assertions.
            Application.DoEvents();
        }

        static void Add(Form dialog, string box, string text)
        {
            Ui.Find<TextBox>(dialog, box).Text = text;
            Ui.Find<Button>(dialog, "btnAdd").PerformClick();
        }

        [Fact]
        public void SiteSettingAddsAndDeletesSites()
        {
            using (var form = Ui.Open(Ui.TwoSites))
            {
                InDialog(form, "btnSiteSetting", "SiteSetting", dialog =>
                {
                    Add(dialog, "txtSiteName", "www.pot.example");
                    Ui.Find<ListBox>(dialog, "lboxSite").SelectedIndex = 0;
                    Ui.Find<Button>(dialog, "btnDelete").PerformClick();
                });
                Assert.Equal(new[] { "请选择网址", "www.cup.example", "www.pot.example" }, Ui.Texts(Ui.Find<ComboBox>(form, "cboxWeb")));
            }
            var urls = XDocument.Load(Ui.KeywordFile).Descendants("url");
            Assert.Equal(new[] { "4 www.cup.example", "5 www.pot.example" }, urls.Select(u => u.FirstAttribute.Value + " " + u.Attribute("name").Value));
            Assert.Empty(XDocument.Load(Ui.KeywordFile).Descendants("category"));
        }

        [Fact]
        public void CategorySettingRefusesEmptyNameAndAddsCategory()
        {
            using (var form = Ui.Open(Ui.TwoSites))
            {
                Ui.Choose(form, "cboxWeb", "www.cup.example");
                string refusal = null;
                InDialog(form, "btnCategorySetting", "CategorySetting", dialog =>
                {
                    Ui.Choose(dialog, "cboxWeb", "www.cup.example");
                    // The name box is still empty here, so this first click is expected to be
                    // refused with the prompt.
                    refusal = Ui.MessageOf(Ui.Find<Button>(dialog, "btnAdd"));
                    Add(dialog, "txtCategoryName", "白茶");
                });
                Assert.Equal("请选择网址并输入分组名称", refusal);
                Assert.Equal(new[] { "请选择分组", "白茶" }, Ui.Texts(Ui.Find<ComboBox>(form, "cboxCategory")));
            }
            // 编号取全文件分组编号的最大值加一
            var added = XDocument.Load(Ui.KeywordFile).Descendants("category").Last();
            Assert.Equal("3 白茶 4", added.FirstAttribute.Value + " " + added.Attribute("name").Value + " " + added.Parent.Attribute("id").Value);
        }

        [Fact]
        public void KeywordSettingAddsKeywordToChosenCategory()
        {
            using (var form = Ui.Open(Ui.TwoSites))
            {
                Ui.Choose(form, "cboxWeb", "www.tea.example");
                Ui.Choose(form, "cboxCategory", "红茶");
                string[] listed = null;
                InDialog(form, "btnKeywordSetting", "KeywordSetting", dialog =>
                {
                    Ui.Choose(dialog, "cboxCategory", "红茶");
                    // Captured before adding, so it holds only the keywords already under 红茶.
                    listed = Ui.Texts(Ui.Find<ListBox>(dialog, "lboxKeyword"));
                    Add(dialog, "txtKeyword", "滇红");
                });
                Assert.Equal(new[] { "祁门红茶", "正山小种" }, listed);
                var rows = Ui.Find<DataGridView>(form, "dgvKeywords").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow);
                // The main grid is expected to show the new keyword after the dialog closes,
                // without choosing the category again.
                Assert.Equal(new[] { "祁门红茶", "正山小种", "滇红" }, rows.Select(r => r.Cells["KeywordName"].Value));
            }
            // Third keyword in document order: the new one follows 红茶's two keywords, and the
            // fixture's highest keyword id is 3, so it gets 4 under category 1.
            var added = XDocument.Load(Ui.KeywordFile).Descendants("keyword").ElementAt(2);
            Assert.Equal("4 滇红 1", added.FirstAttribute.Value + " " + added.Value + " " + added.Parent.Attribute("id").Value);
        }
    }
}
