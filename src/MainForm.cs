/*
 * Checks where a chosen site appears in search results for a list of keywords, in a WinForms
 * window. One XML file under the startup folder holds url elements that contain category elements,
 * and these contain keyword elements. The site combo, the category combo and the grid are filled
 * from it in that order, and picking a site or category reloads the file and rebinds the next
 * level. Start fetches one results page per keyword, parses it with HtmlAgilityPack, and records
 * the 1-based position of the first left-hand and right-hand block whose text contains the site
 * name, or 0 when none does. The grid then shows these ranks and can be exported as tab-separated
 * text.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Net;
using System.Xml.Linq;
using System.Web;
using System.Data;
using HtmlAgilityPack;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using BaiDuSys.Entity;

namespace BaiDuSys
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 关键词配置文件路径
        /// </summary>
        private string keywordFilePath = Application.StartupPath + "\\keyword\\keyword.xml";

        /// <summary>
        /// PC端左侧排名样式
        /// </summary>
        private string[] leftClasses = new string[] { "EC_mr15", "result-op", "result", "ec_pp_f" };

        /// <summary>
        /// PC端左侧排名属性
        /// </summary>
        private string[] leftAttrs = new string[] { "mu" };

        /// <summary>
        /// 需要排除的PC端左侧排名样式
        /// </summary>
        private string[] leftExcludeClasses = new string[] { "op_qidian_t" };

        /// <summary>
        /// PC端右侧排名样式
        /// </summary>
        private string[] rightClasses = new string[] { "EC_fr EC_PP" };

        /// <summary>
        /// Takes no arguments and returns bool; CallBackMethod expects an instance of this delegate
        /// as the AsyncState of the result it ends.
        /// </summary>
        private delegate bool DelegateSendReset();

        public MainForm()
        {
            // Must run first: the Navigate call below uses webBrowser1, which is created here.
            InitializeComponent();

            //初始化窗体位置
            this.StartPosition = FormStartPosition.CenterScreen;

            //初始化浏览器地址，访问百度
            webBrowser1.Navigate("http://www.baidu.com");
        }

        /// <summary>
        /// 随机产生一个GUID值
        /// </summary>
        public string guid = Guid.NewGuid().ToString();

        /// <summary>
        /// 供调试使用的字符串
        /// </summary>
        public StringBuilder urlbuilder = new StringBuilder();


        /// <summary>
        /// 查询之前的预检查
        /// </summary>
        public bool PreCheckForQuery()
        {
            // With no bound site list there is nothing to check, so this returns false without any
            // message, unlike the two checks below.
            if (cboxWeb.SelectedValue == null)
                return false;

            // The grid's source is a DataTable only after BindGdvKeywords has run;
            // cboxCategory_SelectedIndexChanged sets it to null for the placeholder category,
            // which fails this check.
            var keywordTable = dgvKeywords.DataSource as DataTable;
            if (keywordTable == null || keywordTable.Rows.Count == 0)
            {
                MessageBox.Show("请先选择关键字");
                return false;
            }

            // Value "0" is the placeholder row that InsertUrlNullRow puts at index 0, so leaving
            // the combo on it counts as no site chosen.
            if (cboxWeb.Text == "" || cboxWeb.SelectedValue.ToString() == "0")
            {
                MessageBox.Show("请选择网址");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 执行关键词查询
        /// </summary>
        private void QueryKeywords()
        {
            // The match text is the displayed site name (UrlName), not its id. After trimming, it
            // is compared with the page text in ContainWebsite.
            if (cboxWeb.Text == null)
                return;
            //要查询的网址
            string website = cboxWeb.Text.Trim();
            // This is read before PreCheckForQuery, which checks it for null and for having no
            // rows before the loop uses it.
            var KeywordTable = dgvKeywords.DataSource as DataTable;

            // This needs a bound DataTable with at least one row and a chosen site.
            if (!PreCheckForQuery())
                return;

            //用于分类关键词查询结果的表格
            var resultTable = new DataTable();
            // These column names match BindKeywords, so BindGdvKeywords can format the result
            // grid, and a later run can read this table back as its input.
            resultTable.Columns.Add("KeywordId");
            resultTable.Columns.Add("KeywordName");
            resultTable.Columns.Add("LeftR");
            resultTable.Columns.Add("RightR");

            int progress = 0;
            // The maximum is the keyword count, and progress goes up once per keyword, so the bar
            // ends exactly full.
            progressBar1.Maximum = KeywordTable.Rows.Count;

            for (int i = 0; i < KeywordTable.Rows.Count; i++)
            {
                var resultRow = resultTable.NewRow();
                // Fetched before the row values are set; a failed request throws out of the loop,
                // leaving the rows built so far unbound and the bar part-way.
                var doc = LoadHtmlFromWeb(KeywordTable, i);

                resultRow["KeywordId"] = KeywordTable.Rows[i]["KeywordId"];
                resultRow["KeywordName"] = KeywordTable.Rows[i]["KeywordName"];
                // Both ranks are ints stored in untyped columns; 0 means the site was not found in
                // that part of the page.
                resultRow["LeftR"] = GetLeftRank(website, doc);
                resultRow["RightR"] = GetRightRank(website, doc);
                resultTable.Rows.Add(resultRow);
                progress++;
                // The loop runs on the UI thread, so the bar is updated between blocking requests
                // rather than in parallel with them.
                progressBar1.Value = progress;
            }

            // The grid is rebound to the new table, so the ranks replace the empty LeftR and
            // RightR columns shown before the run.
            BindGdvKeywords(resultTable);
        }

        /// <summary>
        /// 判断样式是否在指定的样式列表中
        /// </summary>
        /// <param name="cssClasses">样式列表</param>
        /// <param name="cssClass">要判断的样式</param>
        /// <returns></returns>
        private bool IsContainClass(string[] cssClasses,string cssClass)
        {
            // Compares the whole class attribute by exact, case-sensitive equality. A node with
            // class "result c-container" does not match "result", and "EC_fr EC_PP" in
            // rightClasses matches only that exact two-word value.
            foreach(var item in cssClasses)
            {
                if (cssClass == item)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 提取Html中特定样式的节点
        /// </summary>
        /// <param name="rawNodes"></param>
        /// <param name="includeCssArr"></param>
        /// <returns></returns>
        private HtmlNodeCollection FilterNodeWithCssAdAttr(HtmlNodeCollection rawNodes, string[] includeCssArr)
        {
            // The kept nodes are gathered as children of a new detached element, so the returned
            // collection lists only the matches, in their original document order.
            var newDoc = new HtmlAgilityPack.HtmlDocument();
            var resultNode = new HtmlNode(HtmlNodeType.Element, newDoc, 0);

            if (rawNodes != null)
            {
                for (var i = 0; i < rawNodes.Count; i++)
                {
                    var node = rawNodes[i];
                    // "nono" is a sentinel default for a node without a class attribute; it is not
                    // in any class list, so such a node can pass only through ContainsAttr.
                    var classValue = node.GetAttributeValue("class", "nono");
                    // The attribute test always uses leftAttrs, so for the right-hand list as
                    // well, a node carrying any listed attribute is kept whatever its class.
                    if (IsContainClass(includeCssArr,classValue) || ContainsAttr(node,leftAttrs))
                    {
                        resultNode.AppendChild(node);
                    }
                }
            }
            // When rawNodes is null, which is what SelectNodes returns on no match, this is an
            // empty collection, so callers can loop without a null check.
            return resultNode.ChildNodes;
        }

        /// <summary>
        /// 判断Html是否包含指定的属性
        /// </summary>
        /// <param name="node"></param>
        /// <param name="includeAttr"></param>
        /// <returns></returns>
        private bool ContainsAttr(HtmlNode node,string[] includeAttr)
        {
            // An empty or null list means no attribute can qualify a node.
            if (includeAttr == null || includeAttr.Length == 0)
                return false;
            foreach(var item in includeAttr)
            {
                // Only presence is tested, through the same "nono" sentinel; an attribute whose
                // value is literally "nono" counts as absent.
                if(node.GetAttributeValue(item,"nono") != "nono")
                {
                    return true;
                }
            }
            return false;

        }
        /// <summary>
        /// 获取PC版关键词左侧排名
        /// </summary>
        /// <param name="website"></param>
        /// <param name="doc"></param>
        /// <returns></returns>
        private int GetLeftRank(string website, HtmlAgilityPack.HtmlDocument doc)
        {
            // Every table in the page is taken, nested ones included, in document order; the
            // filter then keeps only the ranking blocks.
            var tableNode = doc.DocumentNode.SelectNodes("//table");
            var newTableNode = FilterNodeWithCssAdAttr(tableNode, leftClasses);

            // The rank is the position among the filtered tables only. For filtered tables A, B, C
            // with the site name in C's text, this returns 3.
            for (var i = 0; i < newTableNode.Count; i++)
            {
                if (ContainWebsite(newTableNode[i].InnerText,website))
                {
                    return (i + 1);
                }
            }
            return 0;
        }

        /// <summary>
        /// 获取PC版关键词右侧排名
        /// </summary>
        /// <param name="website"></param>
        /// <param name="doc"></param>
        /// <returns></returns>
        private int GetRightRank(string website, HtmlAgilityPack.HtmlDocument doc)
        {
            // The right-hand blocks are searched only inside this element; a page without it gets
            // right rank 0.
            var rightNode = doc.GetElementbyId("ec_im_container");
            if (rightNode == null)
                return 0;

            // The relative path ".//div" limits the search to divs inside the container, not the
            // whole page.
            var divNode = rightNode.SelectNodes(".//div");

            var newRightNode = FilterNodeWithCssAdAttr(divNode, rightClasses);
            for (var i = 0; i < newRightNode.Count; i++)
            {
                if (ContainWebsite(newRightNode[i].InnerText, website))
                {
                    return (i + 1);
                }
            }
            return 0;
        }

        /// <summary>
        /// 查询Html文档中是否包含特定的内容
        /// </summary>
        /// <param name="innerText"></param>
        /// <param name="website"></param>
        /// <returns></returns>
        private bool ContainWebsite(string innerText, string website)
        {
            // Case-insensitive substring test. Site "Abc" matches text "xxABCxx", and any longer
            // name that contains the site text also matches.
            return innerText.ToLower().IndexOf(website.ToLower()) > -1;
        }

        /// <summary>
        /// 使用HtmlAgilityPack工具加载百度搜索内容
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private HtmlAgilityPack.HtmlDocument LoadHtmlFromWeb(DataTable dt,int rowIndex)
        {
            // The KeywordName column must exist and hold the search term; both the bound keyword
            // table and the result table have it.
            string keyword = dt.Rows[rowIndex]["KeywordName"].ToString();
            // Each request gets a fresh GUID in the num parameter. For rowIndex = 0, 10, 20 and so
            // on, a random fraction is appended as well.
            string num = Guid.NewGuid().ToString();
            if(rowIndex % 10 == 0)
            {
                num += (new Random()).NextDouble().ToString();
            }
            // The keyword is URL-encoded here, as in the preview in dgvKeywords_CellDoubleClick.
            string searchUrl = "http://www.baidu.com/s?wd=" + HttpUtility.UrlEncode(keyword) + "&num=" + num;
            // Each request URL is appended to the shared urlbuilder, which grows with every
            // keyword of every run.
            urlbuilder.AppendLine(searchUrl);
            WebRequest request = WebRequest.Create(searchUrl);
            using (WebResponse response = request.GetResponse())
            {
                Stream resStream = response.GetResponseStream();
                // The response body is decoded as GB2312 whatever charset the server declares.
                StreamReader sr = new StreamReader(resStream, Encoding.GetEncoding("GB2312"));
                string resultStr = sr.ReadToEnd();
                sr.Close();
                sr = null;
                resStream.Close();
                resStream = null;

                var doc = new HtmlAgilityPack.HtmlDocument();
                // The HTML is parsed from the downloaded string, so the stream is no longer needed
                // once ReadToEnd returns.
                doc.LoadHtml(resultStr);
                return doc;
            }
        }

        /// <summary>
        /// 异步回调方法
        /// </summary>
        /// <param name="ar"></param>
        private void CallBackMethod(IAsyncResult ar)
        {
            // AsyncState must be the DelegateSendReset that was started; EndInvoke completes that
            // asynchronous call and rethrows anything it threw.
            var del = (DelegateSendReset)ar.AsyncState;
            del.EndInvoke(ar);
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The keyword file must exist at startup; XDocument.Load throws on a missing or
            // malformed file, before any combo is bound.
            XDocument doc = XDocument.Load(keywordFilePath);

            BindUrl(doc);
            // A null document is passed only because urlId "0" takes the placeholder branch in
            // BindCategory, which never reads the document.
            BindCategory(null, "0");

            // The tray icon stays hidden until MainForm_SizeChanged sees the form minimized.
            notifyIcon1.Visible = false;
        }

        private void btn_Data_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 加载文档
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        private List<string> LoadDoc(string filepath)
        {
            var list = new List<string>();
            FileInfo f1 = new FileInfo(filepath);
            // OpenText reads the file as UTF-8 text.
            StreamReader sr = f1.OpenText();
            string content = sr.ReadToEnd();
            sr.Dispose();
            sr.Close();
            sr = null;
            f1 = null;

            if (string.IsNullOrEmpty(content))
            {
                // An empty file yields null rather than an empty list, so callers must handle
                // both.
                return null;
            }

            // CRLF line breaks are turned into '|' and then split. A '|' already in the text
            // splits too, and a trailing line break leaves an empty last item: "a\r\nb\r\n" gives
            // "a", "b" and "".
            var reg = new Regex("\r\n");
            content = reg.Replace(content, "|");

            var raw = content.Split('|');

            foreach (var element in raw)
            {
                list.Add(element);
            }

            return list;
        }

        /// <summary>
        /// 合成表
        /// </summary>
        /// <returns></returns>
        private DataTable CompositeTable(List<string> keywords)
        {
            DataTable table = new DataTable();
            DataColumn c = new DataColumn();

            // The columns are added before the null check below, but a null list still returns
            // null, not the empty table.
            c.ColumnName = "KeywordId";
            table.Columns.Add(c);

            DataColumn c1 = new DataColumn();
            c1.ColumnName = "KeywordName";
            table.Columns.Add(c1);

            c = new DataColumn();
            c.ColumnName = "LeftR";
            table.Columns.Add(c);

            c = new DataColumn();
            c.ColumnName = "RightR";
            table.Columns.Add(c);

            if (keywords == null)
            {
                return null;
            }

            DataRow dr;
            for (int i = 0; i < keywords.Count; i++)
            {
                dr = table.NewRow();
                // Each string goes into column 0, which is KeywordId; KeywordName, LeftR and
                // RightR stay empty.
                dr[0] = keywords[i];
                table.Rows.Add(dr);

            }
            return table;
        }

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            // This undoes MainForm_SizeChanged: the form is shown again, restored, and the tray icon
            // is hidden.
            this.Visible = true;
            // Restoring the state after making the form visible brings it back from Minimized; the
            // tray icon is hidden because the form is reachable again.
            this.WindowState = FormWindowState.Normal;
            this.notifyIcon1.Visible = false;
        }

        /// <summary>
        /// 窗体大小发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                // The form sets ShowInTaskbar to false, so once hidden it can be reached only
                // through the tray icon's double-click.
                this.Hide();
                notifyIcon1.Visible = true;

            }
        }

        private void btn_Start_Click(object sender, EventArgs e)
        {
            // Resetting first means a second run starts the bar from zero; QueryKeywords sets the
            // new maximum.
            progressBar1.Value = 0;
            QueryKeywords();
        }

        /// <summary>
        /// 查询数据中是否已存在关键词
        /// </summary>
        /// <param name="storedData">已存在的关键词列表</param>
        /// <param name="keyword">查询的关键词</param>
        /// <returns></returns>
        private bool HasKey(List<string> storedData, string keyword)
        {
            // Null and empty lists both give false, and the comparison below is exact and
            // case-sensitive.
            if (storedData == null || storedData.Count == 0)
            {
                return false;
            }
            foreach (var stored in storedData)
            {
                if (stored == keyword)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 点击链接时将触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("www.rank-tools.example");
        }

        /// <summary>
        /// 点击导出按钮执行导出操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            // The filter offers .xls, but the content written is GB2312 tab-separated text, one
            // line per grid row.
            dlg.DefaultExt = "*.xls";
            dlg.Filter = "Microsoft Excel 文档|*.xls";
            int columnCount = dgvKeywords.Columns.Count;
            // RowCount is 0 when the grid has no source, for example after the placeholder
            // category is chosen.
            if (dgvKeywords.RowCount == 0)
            {
                MessageBox.Show("没有可导出的数据", "提示");
            }
            else
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    System.IO.FileStream fs = null;
                    try
                    {
                        fs = System.IO.File.Open(dlg.FileName, FileMode.Create, FileAccess.Write);
                    }
                    catch (Exception ex)
                    {
                        // If the file cannot be opened, the export stops with a message.
                        MessageBox.Show("导出失败：" + ex.Message, "提示");
                        return;
                    }
                    StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("gb2312"));
                    StringBuilder strHeader = new StringBuilder();
                    // Index 0 is skipped in the header and in every row because it is the hidden
                    // KeywordId column. Each line ends with a trailing tab, so a row gives
                    // "keyword\t3\t0\t".
                    for (int i = 0; i < columnCount; i++)
                    {
                        if (i > 0)
                        {
                            DataGridViewColumn column = dgvKeywords.Columns[i];
                            strHeader.Append(column.HeaderText + "\t");
                        }

                    }
                    sw.WriteLine(strHeader);
                    foreach (DataGridViewRow row in dgvKeywords.Rows)
                    {
                        // 跳过表格末尾供输入新行的空行
                        if (row.IsNewRow)
                            continue;
                        StringBuilder strData = new StringBuilder();
                        for (int i = 0; i < row.Cells.Count; i++)
                        {
                            if (i > 0)
                            {
                                DataGridViewCell cell = row.Cells[i];
                                // A null cell value adds only the tab, leaving an empty field.
                                strData.Append(cell.Value + "\t");
                            }

                        }
                        sw.WriteLine(strData.ToString());
                    }
                    sw.Close();
                    fs.Close();
                }
            }
        }

        private void dgvKeywords_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row with an empty name is ignored.
            if (e.RowIndex < 0 || dgvKeywords.Rows[e.RowIndex].Cells["KeywordName"].Value == null)
                return;
            string key = dgvKeywords.Rows[e.RowIndex].Cells["KeywordName"].Value.ToString();
            // Unlike LoadHtmlFromWeb, this preview URL has no num parameter; it only shows the
            // page in the embedded browser and computes no rank.
            string url = "http://www.baidu.com/s?wd=" + HttpUtility.UrlEncode(key);
            Uri serverUrl = new Uri(url);
            webBrowser1.Url = serverUrl;
        }

        /// <summary>
        /// 绑定Url
        /// </summary>
        /// <param name="doc"></param>
        private void BindUrl(XDocument doc)
        {
            // Every url element, at any depth, needs both an id and a name attribute; a missing
            // one makes Attribute return null and .Value throw.
            var elems = from e in doc.Descendants("url")
                        select new UrlEntity
                        {
                            UrlId = e.Attribute("id").Value,
                            UrlName = e.Attribute("name").Value
                        };
            DataTable table = new DataTable();
            table.Columns.Add("UrlId", typeof(string));
            table.Columns.Add("UrlName", typeof(string));
            // The query result is never null, so this branch is taken only when the file has no
            // url elements; both branches add the placeholder and bind.
            if (elems == null || elems.Count() == 0)
            {
                InsertUrlNullRow(table);
                BindCbUrl(table);
            }
            else
            {
                var urllist = elems.ToList();
                foreach (var item in urllist)
                {
                    var row = table.NewRow();
                    row["UrlId"] = item.UrlId;
                    row["UrlName"] = item.UrlName;
                    table.Rows.Add(row);
                }
                // The placeholder is inserted at index 0 after the real rows, so it is the first
                // entry and the default selection after binding.
                InsertUrlNullRow(table);
                BindCbUrl(table);
            }
        }

        private void InsertUrlNullRow(DataTable table)
        {
            var row = table.NewRow();
            row["UrlId"] = "0";
            row["UrlName"] = "请选择网址";
            // Its id "0" is the value every handler treats as no selection.
            table.Rows.InsertAt(row, 0);
        }

        /// <summary>
        /// 绑定Category
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="urlId"></param>
        private void BindCategory(XDocument doc, string urlId)
        {
            var table = new DataTable();
            table.Columns.Add("CategoryId", typeof(string));
            table.Columns.Add("CategoryName", typeof(string));
            // Null, empty or "0" gives a list with only the placeholder and never touches doc,
            // which is why MainForm_Load can pass null.
            if (string.IsNullOrEmpty(urlId) || urlId == "0")
            {
                InsertCategoryNullRow(table);
                BindCbCategory(table);
            }
            else
            {
                // url ids must be unique, since SingleOrDefault throws InvalidOperationException
                // on duplicates, and must exist, because the next line reads the result without a
                // null check.
                var entity = doc.Descendants("url").SingleOrDefault(e => e.Attribute("id").Value == urlId);
                // Categories are taken at any depth under the chosen url element.
                var resultlist = entity.Descendants("category").ToList();
                if (resultlist == null || resultlist.Count() == 0)
                {
                    InsertCategoryNullRow(table);
                    BindCbCategory(table);
                }
                else
                {
                    var categories = from e in resultlist
                                     select new CategoryEntity
                                     {
                                         CategoryId = e.Attribute("id").Value,
                                         CategoryName = e.Attribute("name").Value
                                     };
                    var catelist = categories.ToList();
                    foreach (var item in catelist)
                    {
                        var row = table.NewRow();
                        row["CategoryId"] = item.CategoryId;
                        row["CategoryName"] = item.CategoryName;
                        table.Rows.Add(row);
                    }
                    // Placeholder "0" goes first, as in BindUrl, so the category combo also opens
                    // on a no-selection entry.
                    InsertCategoryNullRow(table);
                    BindCbCategory(table);
                }
            }
        }

        private void InsertCategoryNullRow(DataTable table)
        {
            var row = table.NewRow();
            row["CategoryId"] = "0";
            row["CategoryName"] = "请选择分组";
            // "0" here makes cboxCategory_SelectedIndexChanged clear the grid and
            // btnKeywordSetting_Click skip its reload.
            table.Rows.InsertAt(row, 0);
        }

        /// <summary>
        /// Url名称选项发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboxWeb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue can be null while the combo is being bound or after the placeholder is
            // cleared, so such events are ignored.
            if (cboxWeb.SelectedValue == null)
                return;
            var value = cboxWeb.SelectedValue;
            if (value == null)
            {
                BindEmptyUrl();
            }
            else
            {
                var urlId = cboxWeb.SelectedValue.ToString();
                // The placeholder site clears the category combo instead of binding categories.
                if (urlId == "0")
                {
                    BindEmptyUrl();
                }
                else
                {
                    // The file is read again on each change, so edits saved by the settings
                    // dialogs appear without restarting.
                    XDocument doc = XDocument.Load(keywordFilePath);
                    BindCategory(doc, urlId);
                }
            }
        }

        /// <summary>
        /// 绑定空的URL
        /// </summary>
        private void BindEmptyUrl()
        {
            // Clearing the source removes the old site's categories, so no category of another
            // site stays selectable.
            cboxCategory.DataSource = null;
            cboxCategory.Text = "请选择分组";
            cboxCategory.DataSource = null;

        }

        private void BindCbUrl(DataTable table)
        {
            // ValueMember and DisplayMember are set before DataSource, so SelectedValue gives
            // UrlId as soon as the table is bound.
            cboxWeb.ValueMember = "UrlId";
            cboxWeb.DisplayMember = "UrlName";
            cboxWeb.DataSource = table;
        }

        private void BindCbCategory(DataTable table)
        {

            cboxCategory.ValueMember = "CategoryId";
            cboxCategory.DisplayMember = "CategoryName";
            // Binding here can raise cboxCategory_SelectedIndexChanged, which rebinds or clears
            // the grid for the new selection.
            cboxCategory.DataSource = table;
        }


        /// <summary>
        /// 绑定关键词列表
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="categoryId"></param>
        private void BindKeywords(XDocument doc, string categoryId)
        {
            // Categories are matched across the whole file by their first attribute, not by a
            // named one, so a category id must be unique across all sites and written as the first
            // attribute.
            var entity = doc.Descendants("category").SingleOrDefault(e => e.FirstAttribute.Value == categoryId);
            if (entity == null)
            {
                MessageBox.Show("请选择分组!");
                return;
            }
            // Every descendant of the category is read as a keyword: its first attribute is the id
            // and its full text is the name. An element without attributes makes FirstAttribute
            // null and throws.
            var result = from e in entity.Descendants()
                         select new KeywordEntity
                         {
                             KeywordId = e.FirstAttribute.Value,
                             KeywordName = e.Value
                         };
            var keywordlist = result.ToList();
            var table = new DataTable();
            table.Columns.Add("KeywordId", typeof(string));
            table.Columns.Add("KeywordName", typeof(string));
            table.Columns.Add("LeftR", typeof(string));
            table.Columns.Add("RightR", typeof(string));
            foreach (var item in keywordlist)
            {
                var row = table.NewRow();
                row["KeywordId"] = item.KeywordId;
                row["KeywordName"] = item.KeywordName;
                // Ranks start empty; QueryKeywords replaces this table with one that holds the
                // computed ranks.
                row["LeftR"] = string.Empty;
                row["RightR"] = string.Empty;
                table.Rows.Add(row);
            }
            BindGdvKeywords(table);
        }

        private void BindGdvKeywords(DataTable table)
        {
            dgvKeywords.DataSource = table;
            // These names must match the table columns built in BindKeywords and QueryKeywords.
            // An unknown name makes the indexer return null.
            dgvKeywords.Columns["KeywordId"].Visible = false;
            dgvKeywords.Columns["KeywordName"].HeaderText = "关键词";
            dgvKeywords.Columns["KeywordName"].Width = 140;
            dgvKeywords.Columns["LeftR"].HeaderText = "左";
            dgvKeywords.Columns["LeftR"].Width = 30;
            dgvKeywords.Columns["RightR"].HeaderText = "右";
            dgvKeywords.Columns["RightR"].Width = 30;
        }

        private void cboxCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            var value = cboxCategory.SelectedValue;
            // Null or the placeholder "0" clears the grid, which later makes PreCheckForQuery ask
            // for keywords.
            if (value == null || value.ToString() == "0")
            {
                dgvKeywords.DataSource = null;
            }
            else
            {
                var categoryId = value.ToString();
                XDocument doc = XDocument.Load(keywordFilePath);
                // The file is reloaded on each selection, so keywords added in KeywordSetting are
                // shown.
                BindKeywords(doc, categoryId);
            }
        }

        private void btnSiteSetting_Click(object sender, EventArgs e)
        {
            SiteSetting site = new SiteSetting();
            // ShowDialog blocks until the dialog closes, so the reload below sees whatever it
            // saved.
            DialogResult result = site.ShowDialog();

            // The current site is read before BindUrl, which rebuilds the list and resets the
            // combo to the placeholder.
            var urlvalue = cboxWeb.SelectedValue;
            if (urlvalue == null)
                return;
            // Only a Cancel result, which is also what closing the dialog window gives, triggers
            // the reload; any other result leaves the combo as it was.
            if (result == DialogResult.Cancel)
            {
                XDocument doc = XDocument.Load(keywordFilePath);
                BindUrl(doc);
                if (urlvalue != null)
                {
                    // Restoring the previous id selects that site again, which in turn reloads its
                    // categories through cboxWeb_SelectedIndexChanged.
                    cboxWeb.SelectedValue = urlvalue.ToString();
                }

            }
        }

        private void btnCategorySetting_Click(object sender, EventArgs e)
        {
            CategorySetting category = new CategorySetting();
            DialogResult result = category.ShowDialog();
            // The selected category is taken before BindCategory replaces the list, so it can be
            // selected again afterwards.
            var categoryId = cboxCategory.SelectedValue;
            if (result == DialogResult.Cancel)
            {
                XDocument doc = XDocument.Load(keywordFilePath);
                // Without both a site and a category selected there is nothing to rebind, so the
                // file loaded above goes unused.
                if (cboxWeb.SelectedValue == null || categoryId == null)
                {
                    return;
                }
                var urlid = cboxWeb.SelectedValue.ToString();
                BindCategory(doc, urlid);
                if (categoryId != null)
                    cboxCategory.SelectedValue = categoryId.ToString();
            }
        }

        private void btnKeywordSetting_Click(object sender, EventArgs e)
        {
            KeywordSetting keyword = new KeywordSetting();
            DialogResult result = keyword.ShowDialog();
            if (result == DialogResult.Cancel)
            {
                var value = cboxCategory.SelectedValue;
                // The placeholder or no selection means no category's keywords are shown, so there
                // is nothing to refresh.
                if (value == null || string.IsNullOrEmpty(value.ToString()) || value.ToString() == "0")
                {
                    return;
                }
                XDocument doc = XDocument.Load(keywordFilePath);
                // The grid is rebound from the saved file, so any ranks shown before are replaced
                // by empty columns.
                BindKeywords(doc, cboxCategory.SelectedValue.ToString());
            }
        }
    }
}
