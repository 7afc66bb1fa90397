/*
 * Opens the main form on the two-site fixture and checks the cascade: each combo starts with a
 * prompt item, choosing a site lists its categories, and choosing a category fills the keyword
 * grid with KeywordId hidden and three visible columns.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BaiDuSys.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartListsSitesCategoriesAndKeywords()
        {
            using (var form = Ui.Open(Ui.TwoSites))
            {
                Assert.Equal(new[] { "请选择网址", "www.tea.example", "www.cup.example" }, Ui.Texts(Ui.Find<ComboBox>(form, "cboxWeb")));
                Ui.Choose(form, "cboxWeb", "www.tea.example");
                Assert.Equal(new[] { "请选择分组", "红茶", "绿茶" }, Ui.Texts(Ui.Find<ComboBox>(form, "cboxCategory")));
                Ui.Choose(form, "cboxCategory", "红茶");

                var grid = Ui.Find<DataGridView>(form, "dgvKeywords");
                Assert.False(grid.Columns["KeywordId"].Visible);
                Assert.Equal(new[] { "关键词", "左", "右" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
                // The blank new-entry row, if shown, is left out.
                Assert.Equal(new[] { "祁门红茶", "正山小种" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["KeywordName"].Value));
            }
        }
    }
}
