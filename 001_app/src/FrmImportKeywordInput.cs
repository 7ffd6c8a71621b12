/*
 * Edits and stores the settings of a keyword link collection run in conf_TaobaoLink.json: a price
 * box, a sort choice, a list of option ticks and the chosen link file, whose path is shown in the
 * title. On load, _InitData calls LoadConf and then ShowLinkFile. LoadConf writes the file through
 * SaveConf first when it is missing. Changing the sort or a tick saves straight away. The start
 * button saves, passes GetConf's JObject and the file name to the CrossPageData callback, and
 * closes. GetTargetUrl is static and turns a keyword and such settings into a search URL.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System.IO;
using Newtonsoft.Json.Linq;
using DataCollect.Models;
using DataCollect.Helper;
using Newtonsoft.Json;


namespace app
{
    public class FrmImportKeywordInput : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Carries the callback that receives the settings JObject and the settings file name when
        /// the task starts.
        /// </summary>
        public class SCrossPageData
        {
            Action<JObject, string> _actParamJsn;
            public Action<JObject, string> actParamJsn
            {
                get { return _actParamJsn; }
                set { _actParamJsn = value; }
            }
        }
        //自定义传参用的
        SCrossPageData _crossPageData;
        /// <summary>
        /// Set by the caller before showing the form; if it or its callback is null, the start
        /// button only saves and closes.
        /// </summary>
        public SCrossPageData CrossPageData
        {
            get { return _crossPageData; }
            set { _crossPageData = value; }
        }

        private IContainer components;
        private CheckedListBoxControl checkedListBoxControl1;
        private ComboBoxEdit comboBoxEdit1;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private LabelControl labelControl1;
        private MemoEdit memoEdit1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem7;
        private LabelControl labelControl2;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem2;
        private SimpleSeparator simpleSeparator2;
        private SimpleSeparator simpleSeparator1;

        public FrmImportKeywordInput()
        {

            InitializeComponent();
        }
        private void FrmImportKeywordInput_Load(object sender, EventArgs e)
        {
            _InitData();
        }
        public void _InitData()
        {
            LoadConf();
            ShowLinkFile();
        }
        /// <summary>
        /// The chosen link file stands in the title.
        /// </summary>
        private void ShowLinkFile()
        {
            using (DictionaryScaffold conf = new DictionaryScaffold("conf_TaobaoLink.json"))
            {
                // The using block disposes the scaffold right after reading, so the title shows
                // the value stored at this moment.
                this.Text = $"链接文件: {conf[DataCollect.Conf.TaobaoLinkConf.LINK_FILE]}";
            }
        }
        /// <summary>
        /// Reads the controls directly, not the file; the price stays the trimmed text (e.g. " 120
        /// " gives "120"), unlike SaveConf, which stores a decimal.
        /// </summary>
        public JObject GetConf()
        {
            JObject conf = new JObject();

            conf["sMinPrice"] = this.memoEdit1.Text.Trim();

            conf["sSortIndex"] = this.comboBoxEdit1.Text.Trim();

            var checked_options = new JArray();

            foreach (object item in this.checkedListBoxControl1.CheckedItems)
            {
                checked_options.Add(item);
            }

            conf["checked_options"] = checked_options;

            return conf;
        }
        public bool LoadConf()
        {

            // On first run the file is created from the designer defaults, so the read below has
            // something to parse.
            if (File.Exists("conf_TaobaoLink.json") == false)
            {
                SaveConf();
            }

            string json = File.ReadAllText("conf_TaobaoLink.json");

            // JObject.Parse throws on malformed JSON, and the form's Load then fails.
            JObject obj = JObject.Parse(json);

            // A missing sMinPrice key interpolates to an empty string.
            this.memoEdit1.Text = $"{obj["sMinPrice"]}";


            $"{obj["sSortIndex"]}".UpdateElementValue<string>(this.comboBoxEdit1, (key, v) =>
            {
                return true;
            });
            // When the stored sort text matched no entry, the first entry is selected.
            if (this.comboBoxEdit1.SelectedIndex < 0)
                this.comboBoxEdit1.SelectedIndex = 0;



            JArray jarr = (JArray)obj["checked_options"];

            // Each item is ticked when the file lists it and unticked otherwise, so an unticked
            // stop_qq (checked by default) stays unticked.
            for (int i = 0; i < this.checkedListBoxControl1.ItemCount; i++)
            {
                this.checkedListBoxControl1.SetItemChecked(i, jarr.ContainsItem(this.checkedListBoxControl1.Items[i]));
            }


            return true;
        }
        /// <summary>
        /// Writes the current control values under the keys that LoadConf and GetTargetUrl read.
        /// </summary>
        public bool SaveConf()
        {
            using (DictionaryScaffold conf = new DictionaryScaffold("conf_TaobaoLink.json"))
            {
                decimal minPrice;
                // A failed parse leaves minPrice at 0, so "abc" is stored as 0 and "12.5" as 12.5;
                // the parse follows the current culture.
                decimal.TryParse(this.memoEdit1.Text.Trim(), out minPrice);
                conf["sMinPrice"] = minPrice;

                // The sort is stored as its display text, not its index, and LoadConf matches it
                // back by that text.
                conf["sSortIndex"] = this.comboBoxEdit1.Text.Trim();

                var checked_options = new JArray();

                foreach (object item in this.checkedListBoxControl1.CheckedItems)
                {
                    // Ticks are stored as strings so that LoadConf can compare them with the list
                    // items.
                    checked_options.Add(item.ToString());
                }

                conf[TaobaoLinkSpider_ConfNameSpace.checked_options] = checked_options;
                conf.Save();
            }


            return true;
        }

        /// <summary>
        /// The search-page URL of a keyword: the URL template of the settings (sUrlTemplate) with
        /// {keyword}, {sort} (sSortIndex), {price} (sMinPrice) and {page} (nPage) filled in. A line
        /// that is already a link (http, https, file) is used as it is.
        /// </summary>
        public static string GetTargetUrl(string keyword, JObject conf)
        {
            Uri uri;
            if (Uri.TryCreate(keyword, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeFile))
            {
                return keyword;
            }
            // Example: template "q={keyword}&p={page}" with keyword "a b" and nPage 2 gives
            // "q=a%20b&p=2"; {page} is not escaped, and a missing key becomes empty text.
            return $"{conf[DataCollect.Conf.TaobaoLinkConf.URL_TEMPLATE]}"
                .Replace("{keyword}", Uri.EscapeDataString(keyword))
                .Replace("{sort}", Uri.EscapeDataString($"{conf[TaobaoLinkSpider_ConfNameSpace.sSortIndex]}"))
                .Replace("{price}", Uri.EscapeDataString($"{(string)conf[TaobaoLinkSpider_ConfNameSpace.sMinPrice]}"))
                .Replace("{page}", $"{conf["nPage"]}");
        }

        /// <summary>
        /// Each sort change is persisted at once.
        /// </summary>
        private void comboBoxEdit1_SelectedValueChanged(object sender, EventArgs e)
        {
            SaveConf();
        }
        private void checkedListBoxControl1_ItemCheck(object sender, EventArgs e)
        {
            SaveConf();
        }
        /// <summary>
        /// 设置链接文件: a text file, one keyword or search link per line.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "文本文件|*.txt|所有文件|*.*";
                // Cancelling leaves the stored link file and the title unchanged.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                using (DictionaryScaffold conf = new DictionaryScaffold("conf_TaobaoLink.json"))
                {
                    conf[DataCollect.Conf.TaobaoLinkConf.LINK_FILE] = dlg.FileName;
                    conf.Save();
                }
                // The title is refreshed by reading the value back from the file.
                ShowLinkFile();
            }
        }
        /// <summary>
        /// 开始任务: saves, hands the settings and their file back, and closes.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Saving first makes the file match the JObject handed to the callback.
            SaveConf();
            CrossPageData?.actParamJsn?.Invoke(GetConf(), "conf_TaobaoLink.json");
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The checklist items and sort entries set here are the values that LoadConf matches and
        /// SaveConf stores; stop_qq starts ticked.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl();
            checkedListBoxControl1 = new CheckedListBoxControl();
            comboBoxEdit1 = new ComboBoxEdit();
            simpleButton1 = new SimpleButton();
            simpleButton2 = new SimpleButton();
            Root = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            layoutControlItem5 = new LayoutControlItem();
            layoutControlItem6 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            layoutControlItem7 = new LayoutControlItem();
            labelControl1 = new LabelControl();
            memoEdit1 = new MemoEdit();
            labelControl2 = new LabelControl();
            emptySpaceItem2 = new EmptySpaceItem();
            emptySpaceItem1 = new EmptySpaceItem();
            layoutControlItem2 = new LayoutControlItem();
            simpleSeparator2 = new SimpleSeparator();
            simpleSeparator1 = new SimpleSeparator();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)checkedListBoxControl1).BeginInit();
            ((ISupportInitialize)comboBoxEdit1.Properties).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)layoutControlItem5).BeginInit();
            ((ISupportInitialize)layoutControlItem6).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)layoutControlItem7).BeginInit();
            ((ISupportInitialize)memoEdit1.Properties).BeginInit();
            ((ISupportInitialize)emptySpaceItem2).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)simpleSeparator2).BeginInit();
            ((ISupportInitialize)simpleSeparator1).BeginInit();
            base.SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowDrop = true;
            layoutControl1.Controls.Add(simpleButton1);
            layoutControl1.Controls.Add(simpleButton2);
            layoutControl1.Controls.Add(checkedListBoxControl1);
            layoutControl1.Controls.Add(comboBoxEdit1);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(885, 332);
            layoutControl1.TabIndex = 0;
            // 
            // checkedListBoxControl1
            // 
            checkedListBoxControl1.CheckOnClick = true;
            checkedListBoxControl1.Items.AddRange(new CheckedListBoxItem[] {
            new CheckedListBoxItem("stop_qq", "结束窗口(QQ)", System.Windows.Forms.CheckState.Checked),
            new CheckedListBoxItem("stop_sale", "销量差 < 间距"),
            new CheckedListBoxItem("non_valid", "排除不符合属性"),
            new CheckedListBoxItem("skip_captcha", "跳过验证码"),
            new CheckedListBoxItem("del_unavalid", "去掉无效替换")});
            checkedListBoxControl1.Location = new System.Drawing.Point(77, 168);
            checkedListBoxControl1.MultiColumn = true;
            checkedListBoxControl1.Name = "checkedListBoxControl1";
            checkedListBoxControl1.Size = new System.Drawing.Size(510, 20);
            checkedListBoxControl1.StyleController = layoutControl1;
            checkedListBoxControl1.TabIndex = 5;
            checkedListBoxControl1.ItemCheck += checkedListBoxControl1_ItemCheck;
            // 
            // comboBoxEdit1
            // 
            comboBoxEdit1.Location = new System.Drawing.Point(127, 12);
            comboBoxEdit1.Name = "comboBoxEdit1";
            comboBoxEdit1.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            comboBoxEdit1.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboBoxEdit1.Properties.Items.AddRange(new object[] {
            "综合排序",
            "销量排序（淘宝）",
            "信用排序",
            "评价排序",
            "销量排序（京东）",
            "销量排序（拼多多）",
            "销量排序（苏宁）",
            "销量排序（唯品会）",
            "销量排序（当当）"});
            comboBoxEdit1.Size = new System.Drawing.Size(750, 22);
            comboBoxEdit1.StyleController = layoutControl1;
            comboBoxEdit1.TabIndex = 7;
            comboBoxEdit1.SelectedValueChanged += comboBoxEdit1_SelectedValueChanged;
            // 
            // simpleButton1
            // 
            simpleButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            simpleButton1.Location = new System.Drawing.Point(591, 260);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new System.Drawing.Size(282, 60);
            simpleButton1.StyleController = layoutControl1;
            simpleButton1.TabIndex = 8;
            simpleButton1.Text = "开始任务";
            simpleButton1.Click += simpleButton1_Click;
            // 
            // simpleButton2
            // 
            simpleButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F);
            simpleButton2.Location = new System.Drawing.Point(12, 260);
            simpleButton2.Name = "simpleButton2";
            simpleButton2.Size = new System.Drawing.Size(137, 60);
            simpleButton2.StyleController = layoutControl1;
            simpleButton2.TabIndex = 11;
            simpleButton2.Text = "设置链接文件";
            simpleButton2.Click += simpleButton2_Click;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = true;
            Root.ExpandButtonVisible = true;
            Root.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Normal;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] {
            layoutControlItem1,
            layoutControlItem3,
            layoutControlItem7,
            emptySpaceItem2,
            emptySpaceItem1,
            layoutControlItem2});
            Root.Location = new System.Drawing.Point(0, 0);
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(885, 332);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = comboBoxEdit1;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Padding = new DevExpress.XtraLayout.Padding(5, 5, 5, 5);
            layoutControlItem1.Size = new System.Drawing.Size(865, 44);
            layoutControlItem1.Text = "排序方式";
            layoutControlItem1.TextSize = new System.Drawing.Size(99, 19);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Location = new System.Drawing.Point(178, 86);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(667, 26);
            layoutControlItem4.Text = "每页采集个数：";
            layoutControlItem4.TextSize = new System.Drawing.Size(99, 19);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = this.memoEdit1;
            layoutControlItem5.Location = new System.Drawing.Point(178, 46);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(689, 26);
            layoutControlItem5.Text = "最高价格：";
            layoutControlItem5.TextSize = new System.Drawing.Size(99, 19);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Location = new System.Drawing.Point(178, 126);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(667, 26);
            layoutControlItem6.Text = "采集页数：";
            layoutControlItem6.TextSize = new System.Drawing.Size(99, 19);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = labelControl1;
            layoutControlItem3.Location = new System.Drawing.Point(0, 82);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Padding = new DevExpress.XtraLayout.Padding(10, 4, 4, 4);
            layoutControlItem3.Size = new System.Drawing.Size(69, 32);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = labelControl2;
            layoutControlItem7.Location = new System.Drawing.Point(0, 40);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Padding = new DevExpress.XtraLayout.Padding(10, 4, 4, 4);
            layoutControlItem7.Size = new System.Drawing.Size(69, 32);
            layoutControlItem7.TextVisible = false;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(8, 84);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(55, 30);
            labelControl1.StyleController = layoutControl1;
            labelControl1.TabIndex = 3;
            labelControl1.Text = "间隔销量";
            // 
            // memoEdit1
            // 
            memoEdit1.Location = new System.Drawing.Point(127, 48);
            memoEdit1.Name = "memoEdit1";
            memoEdit1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            memoEdit1.Properties.Appearance.Options.UseBackColor = true;
            memoEdit1.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            memoEdit1.Properties.AppearanceDisabled.Options.UseBackColor = true;
            memoEdit1.Size = new System.Drawing.Size(750, 26);
            memoEdit1.StyleController = layoutControl1;
            memoEdit1.TabIndex = 4;
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(8, 42);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(55, 30);
            labelControl2.StyleController = layoutControl1;
            labelControl2.TabIndex = 5;
            labelControl2.Text = "价格";
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.CustomizationFormText = "排序方式";
            emptySpaceItem2.Location = new System.Drawing.Point(0, 150);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(865, 20);
            emptySpaceItem2.Text = "排序方式";
            emptySpaceItem2.TextLocation = DevExpress.Utils.Locations.Left;
            emptySpaceItem2.TextSize = new System.Drawing.Size(99, 19);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(578, 244);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(287, 66);
            emptySpaceItem1.TextSize = new System.Drawing.Size(99, 19);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = simpleButton2;
            layoutControlItem2.Location = new System.Drawing.Point(0, 244);
            layoutControlItem2.MinSize = new System.Drawing.Size(147, 51);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(578, 66);
            layoutControlItem2.TextSize = new System.Drawing.Size(99, 19);
            // 
            // simpleSeparator2
            // 
            simpleSeparator2.AllowHotTrack = false;
            simpleSeparator2.Location = new System.Drawing.Point(0, 230);
            simpleSeparator2.Name = "simpleSeparator2";
            simpleSeparator2.Size = new System.Drawing.Size(865, 10);
            simpleSeparator2.Text = "simpleSeparator1";
            simpleSeparator2.TextSize = new System.Drawing.Size(99, 19);
            // 
            // simpleSeparator1
            // 
            simpleSeparator1.Location = new System.Drawing.Point(0, 64);
            simpleSeparator1.Name = "simpleSeparator1";
            simpleSeparator1.Size = new System.Drawing.Size(865, 10);
            simpleSeparator1.Text = "simpleSeparator1";
            simpleSeparator1.TextSize = new System.Drawing.Size(99, 19);
            // 
            // FrmImportKeywordInput
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(885, 332);
            Controls.Add(layoutControl1);
            Location = new System.Drawing.Point(200, 200);
            Name = "FrmImportKeywordInput";
            StartPosition = FormStartPosition.Manual;
            Load += FrmImportKeywordInput_Load;
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)checkedListBoxControl1).EndInit();
            ((ISupportInitialize)comboBoxEdit1.Properties).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)layoutControlItem5).EndInit();
            ((ISupportInitialize)layoutControlItem6).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)layoutControlItem7).EndInit();
            ((ISupportInitialize)memoEdit1.Properties).EndInit();
            ((ISupportInitialize)emptySpaceItem2).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)simpleSeparator2).EndInit();
            ((ISupportInitialize)simpleSeparator1).EndInit();
            ResumeLayout(false);
        }
    }
}
