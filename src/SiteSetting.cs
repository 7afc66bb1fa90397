/*
 * Edits the url elements of the keyword XML file and provides BindSites, which the category and
 * keyword dialogs also use to fill their site combos. Add and delete load the file, change it,
 * save it and rebind from that same document.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BaiDuSys.Entity;

namespace BaiDuSys
{
    public partial class SiteSetting : Form
    {
        /// <summary>
        /// 关键词配置文件路径
        /// </summary>
        private string keywordFilePath = Application.StartupPath + "\\keyword\\keyword.xml";

        public SiteSetting()
        {
            InitializeComponent();
            BindSites(lboxSite, XDocument.Load(keywordFilePath));
        }

        /// <summary>
        /// 将网址列表绑定到列表控件，分组和关键词设置也使用
        /// </summary>
        /// <param name="box"></param>
        /// <param name="doc"></param>
        internal static void BindSites(ListControl box, XDocument doc)
        {
            // Taking a ListControl lets one method fill this ListBox and the other dialogs'
            // ComboBoxes; members are set before DataSource so binding events already see UrlId
            // values.
            box.DisplayMember = "UrlName";
            box.ValueMember = "UrlId";
            box.DataSource = (from e in doc.Descendants("url")
                              select new UrlEntity { UrlId = e.Attribute("id").Value, UrlName = e.Attribute("name").Value }).ToList();
        }

        /// <summary>
        /// 添加网址，编号为文件中最大网址编号加一
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string name = txtSiteName.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("请输入网址");
                return;
            }
            XDocument doc = XDocument.Load(keywordFilePath);
            // Highest url id plus one: with ids up to 4 the new site gets 5, and with no sites
            // DefaultIfEmpty makes it 1.
            int id = doc.Descendants("url").Select(x => (int)x.Attribute("id")).DefaultIfEmpty().Max() + 1;
            // Appended to the root, so the new site is listed last.
            doc.Root.Add(new XElement("url", new XAttribute("id", id), new XAttribute("name", name)));
            doc.Save(keywordFilePath);
            txtSiteName.Text = "";
            BindSites(lboxSite, doc);
        }

        /// <summary>
        /// 删除选中的网址及其分组和关键词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lboxSite.SelectedValue == null)
                return;
            XDocument doc = XDocument.Load(keywordFilePath);
            // Removing the url element takes all its categories and keywords with it.
            doc.Descendants("url").Single(x => x.Attribute("id").Value == lboxSite.SelectedValue.ToString()).Remove();
            doc.Save(keywordFilePath);
            BindSites(lboxSite, doc);
        }
    }
}
