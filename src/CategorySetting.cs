/*
 * Edits the category elements nested under each url element of the keyword XML file. The site
 * combo is filled by SiteSetting.BindSites at construction, and each site change reloads the file
 * and lists that site's categories. Add and delete each load the file, change it, save it and
 * rebind from that same document, so the file is the only state shared with the other setting
 * forms.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BaiDuSys.Entity;

namespace BaiDuSys
{
    public partial class CategorySetting : Form
    {
        /// <summary>
        /// 关键词配置文件路径
        /// </summary>
        private string keywordFilePath = Application.StartupPath + "\\keyword\\keyword.xml";

        public CategorySetting()
        {
            InitializeComponent();
            SiteSetting.BindSites(cboxWeb, XDocument.Load(keywordFilePath));
        }

        /// <summary>
        /// 绑定所选网址的分组列表
        /// </summary>
        /// <param name="doc"></param>
        private void BindCategories(XDocument doc)
        {
            lboxCategory.DisplayMember = "CategoryName";
            lboxCategory.ValueMember = "CategoryId";
            // With no site selected the cast yields null, so no url matches and the list comes out
            // empty.
            lboxCategory.DataSource = (from e in doc.Descendants("url")
                                       where e.Attribute("id").Value == (string)cboxWeb.SelectedValue
                                       from c in e.Elements("category")
                                       select new CategoryEntity { CategoryId = c.Attribute("id").Value, CategoryName = c.Attribute("name").Value }).ToList();
        }

        private void cboxWeb_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindCategories(XDocument.Load(keywordFilePath));
        }

        /// <summary>
        /// 在所选网址下添加分组，编号为文件中最大分组编号加一
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string name = txtCategoryName.Text.Trim();
            if (name == "" || cboxWeb.SelectedValue == null)
            {
                MessageBox.Show("请选择网址并输入分组名称");
                return;
            }
            XDocument doc = XDocument.Load(keywordFilePath);
            // Highest category id anywhere in the file plus one: ids 1 and 2 give 3, and
            // DefaultIfEmpty makes the first id 1.
            int id = doc.Descendants("category").Select(x => (int)x.Attribute("id")).DefaultIfEmpty().Max() + 1;
            // Single throws when the selected id matches no url or several.
            doc.Descendants("url").Single(x => x.Attribute("id").Value == cboxWeb.SelectedValue.ToString())
                .Add(new XElement("category", new XAttribute("id", id), new XAttribute("name", name)));
            doc.Save(keywordFilePath);
            txtCategoryName.Text = "";
            BindCategories(doc);
        }

        /// <summary>
        /// 删除选中的分组及其关键词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lboxCategory.SelectedValue == null)
                return;
            XDocument doc = XDocument.Load(keywordFilePath);
            // Removing the element also drops its keyword children; Single throws unless exactly
            // one category has this id.
            doc.Descendants("category").Single(x => x.Attribute("id").Value == lboxCategory.SelectedValue.ToString()).Remove();
            doc.Save(keywordFilePath);
            BindCategories(doc);
        }
    }
}
