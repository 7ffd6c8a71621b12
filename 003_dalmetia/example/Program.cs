using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;

namespace dalmetia.example
{
    /// <summary>
    /// A collected link, the model the example's grid shows.
    /// </summary>
    public class LinkModel
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public decimal Price { get; set; }
        public int Sales { get; set; }
    }

    /// <summary>
    /// A form with one grid; as an IForm it names the columns its editor mode may change.
    /// </summary>
    public class ExampleForm : XtraForm, IForm
    {
        public readonly GridControl Grid = new GridControl { Dock = DockStyle.Fill };
        public readonly GridView View = new GridView();
        private readonly ListBox m_Log = new ListBox { Dock = DockStyle.Bottom, Height = 200 };

        public ExampleForm()
        {
            Text = "dalmetia example";
            Size = new System.Drawing.Size(720, 520);
            Grid.MainView = View;
            Controls.Add(Grid);
            Controls.Add(m_Log);
            OpModeInfo.AuthCodes["Title"] = UniModeTime.UniRead;
            OpModeInfo.AuthCodes["Price"] = UniModeTime.UniWrite;
        }

        public FormOpModeInfo OpModeInfo { get; } = new FormOpModeInfo();

        /// <summary>
        /// Shows a step's result in the window and on the console.
        /// </summary>
        public void Log(string text)
        {
            m_Log.Items.Add(text);
            Console.WriteLine(text);
        }
    }

    internal static class Program
    {
        private const string ColumnSettings = @"[
            {FieldName: 'Id', Caption: '编号', Width: 60, IsFixedCol: true, ONLYSHOW: 'Y'},
            {FieldName: 'Title', Caption: '标题', Width: 260},
            {FieldName: 'Price', Caption: '价格', Width: 90, DotRound: 2, FooterStat: 'Sum'},
            {FieldName: 'Sales', Caption: '销量', Width: 80, DataType: 'int32', FooterStat: 'Max'}]";

        /// <summary>
        /// The example's steps, in order; each one logs what it did.
        /// </summary>
        private static readonly List<Action<ExampleForm>> Steps = new List<Action<ExampleForm>>
        {
            form =>
            {
                form.View.CreateByJson(JArray.Parse(ColumnSettings));
                form.Log("columns: " + string.Join(", ", form.View.Columns.Select(o => $"{o.FieldName} '{o.Caption}' {o.Width}px")));
            },
            form =>
            {
                form.View.XC_SetRealDataSourceObj(new List<LinkModel>
                {
                    new LinkModel { Id = 1, Title = "保温杯 500ml", Price = 39.9m, Sales = 120 },
                    new LinkModel { Id = 2, Title = "机械键盘 87键", Price = 199m, Sales = 35 },
                    new LinkModel { Id = 3, Title = "手机支架", Price = 12.5m, Sales = 410 },
                });
                form.Log("filled: " + form.View.RowCount + " rows");
            },
            form =>
            {
                form.View.TryAutoFocusedByModelId<LinkModel>(2);
                LinkModel model = form.View.GetFocusedModelEx<LinkModel>();
                form.Log($"focused row {form.View.FocusedRowHandle}: #{model.Id} {model.Title} {model.Price}");
            },
            form =>
            {
                form.View.RemoveFocusedModelEx<LinkModel>();
                form.Log($"removed #2: {form.View.RowCount} rows left, focused #{form.View.GetFocusedModelEx<LinkModel>().Id}");
            },
            form =>
            {
                form.View.RunAsReader();
                form.Log("reader: editable " + form.View.OptionsBehavior.Editable);
            },
            form =>
            {
                form.View.RunAsEditor();
                form.Log("editor: editable " + form.View.OptionsBehavior.Editable + "; "
                    + string.Join(", ", form.View.Columns.Select(o => o.FieldName + (o.OptionsColumn.AllowEdit ? " editable" : " read-only"))));
            },
        };

        /// <summary>
        /// Runs the steps once the window shows, then closes it after the seconds given (3 when
        /// none are).
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            int seconds = args.Length > 0 ? int.Parse(args[0]) : 3;
            ExampleForm form = new ExampleForm();
            Timer timer = new Timer { Interval = seconds * 1000 };
            timer.Tick += (sender, e) => form.Close();
            form.Shown += (sender, e) =>
            {
                foreach (Action<ExampleForm> step in Steps)
                    step(form);
                timer.Start();
            };
            Application.Run(form);
        }
    }
}
