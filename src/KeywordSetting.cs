/*
 * Edits keyword elements, reached by choosing a site and then one of its categories in the keyword
 * XML file. Changing the site rebinds the category combo from a fresh load of the file; changing
 * the category rebinds the keyword list. Add and delete load the file, change it, save it and
 * rebind from that document, so each step sees what the other setting forms saved.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BaiDuSys.Entity;

namespace BaiDuSys
{
    public partial class KeywordSetting : Form
    {
        /// <summary>
        /// 关键词配置文件路径
        /// </summary>
        private string keywordFilePath = Application.StartupPath + "\\keyword\\keyword.xml";

        public KeywordSetting()
        {
            InitializeComponent();
            SiteSetting.BindSites(cboxWeb, XDocument.Load(keywordFilePath));
        }

        /// <summary>
        /// 网址变化时绑定其分组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboxWeb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Set before DataSource so a selection change raised while binding already reads the
            // CategoryId string as SelectedValue; otherwise SelectedValue would be the entity
            // itself and the string cast in BindKeywords would fail.
            cboxCategory.DisplayMember = "CategoryName";
            cboxCategory.ValueMember = "CategoryId";
            cboxCategory.DataSource = (from u in XDocument.Load(keywordFilePath).Descendants("url")
                                       where u.Attribute("id").Value == (string)cboxWeb.SelectedValue
                                       from c in u.Elements("category")
                                       select new CategoryEntity { CategoryId = c.Attribute("id").Value, CategoryName = c.Attribute("name").Value }).ToList();
        }

        /// <summary>
        /// 绑定所选分组的关键词列表
        /// </summary>
        /// <param name="doc"></param>
        private void BindKeywords(XDocument doc)
        {
            lboxKeyword.DisplayMember = "KeywordName";
            lboxKeyword.ValueMember = "KeywordId";
            // Categories are matched by id across the whole file, which relies on category ids
            // being unique file-wide; a keyword's name is its element text.
            lboxKeyword.DataSource = (from c in doc.Descendants("category")
                                      where c.Attribute("id").Value == (string)cboxCategory.SelectedValue
                                      from k in c.Elements("keyword")
                                      select new KeywordEntity { KeywordId = k.Attribute("id").Value, KeywordName = k.Value }).ToList();
        }

        private void cboxCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindKeywords(XDocument.Load(keywordFilePath));
        }

        /// <summary>
        /// 在所选分组下添加关键词，编号为文件中最大关键词编号加一
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string name = txtKeyword.Text.Trim();
            if (name == "" || cboxCategory.SelectedValue == null)
            {
                MessageBox.Show("请选择分组并输入关键词");
                return;
            }
            XDocument doc = XDocument.Load(keywordFilePath);
            // Highest keyword id in the file plus one: with ids 1 to 3 present the new keyword
            // gets 4, and with no keywords DefaultIfEmpty makes it 1.
            int id = doc.Descendants("keyword").Select(x => (int)x.Attribute("id")).DefaultIfEmpty().Max() + 1;
            doc.Descendants("category").Single(x => x.Attribute("id").Value == cboxCategory.SelectedValue.ToString())
                .Add(new XElement("keyword", new XAttribute("id", id), name));
            doc.Save(keywordFilePath);
            txtKeyword.Text = "";
            BindKeywords(doc);
        }

        /// <summary>
        /// 删除选中的关键词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lboxKeyword.SelectedValue == null)
                return;
            XDocument doc = XDocument.Load(keywordFilePath);
            // Single throws unless exactly one keyword has the selected id.
            doc.Descendants("keyword").Single(x => x.Attribute("id").Value == lboxKeyword.SelectedValue.ToString()).Remove();
            doc.Save(keywordFilePath);
            BindKeywords(doc);
        }
    }
}
