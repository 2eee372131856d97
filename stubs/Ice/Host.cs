// Stand-in for the host client framework (Ice.*): the host's dialogs, strings, images,
// searches and program launches. Every dialog goes through HostDialogs.Show, which a test or a
// scripted run can answer by setting HostDialogs.Answer.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ice.Lib.Searches;

namespace Ice.Lib.Framework
{
    public enum DialogKind { Message, Exception, PickList, Form }

    public class DialogRequest
    {
        public DialogKind Kind;
        public string Title = "";
        public string Text = "";
        public DataTable Rows;      // PickList: the rows offered
        public bool MultiSelect;    // PickList: more than one may be chosen
        public Form Form;           // Form: the launched program
        public bool Modal = true;
    }

    /// <summary>The one place through which the host shows every dialog.</summary>
    public static class HostDialogs
    {
        /// <summary>Set by a test or a scripted run to answer instead of a person. For a pick list
        /// it returns the chosen DataRows (an IEnumerable of DataRow); otherwise its result is ignored.</summary>
        public static Func<DialogRequest, object> Answer;

        public static object Show(DialogRequest r)
        {
            if (Answer != null) return Answer(r);
            switch (r.Kind)
            {
                case DialogKind.PickList: return PickList(r);
                case DialogKind.Form:
                    if (r.Modal) r.Form.ShowDialog(); else r.Form.Show();
                    return null;
                default:
                    MessageBox.Show(r.Text, r.Title, MessageBoxButtons.OK,
                        r.Kind == DialogKind.Exception ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                    return null;
            }
        }

        static object PickList(DialogRequest r)
        {
            using (var f = new Form { Text = r.Title, Size = new Size(520, 360), StartPosition = FormStartPosition.CenterParent })
            {
                var grid = new DataGridView { Dock = DockStyle.Fill, DataSource = r.Rows, ReadOnly = true, AllowUserToAddRows = false,
                    SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = r.MultiSelect, Name = "grid" };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Name = "ok" };
                f.Controls.Add(grid); f.Controls.Add(ok); f.AcceptButton = ok;
                grid.CellDoubleClick += (s, e) => f.DialogResult = DialogResult.OK;
                if (f.ShowDialog() != DialogResult.OK) return new DataRow[0];
                return grid.SelectedRows.Cast<DataGridViewRow>().Select(x => ((DataRowView)x.DataBoundItem).Row).ToArray();
            }
        }

        public static DataRow[] Pick(string title, DataTable rows, bool multiSelect)
        {
            var answer = Show(new DialogRequest { Kind = DialogKind.PickList, Title = title, Rows = rows, MultiSelect = multiSelect }) as IEnumerable<DataRow>;
            return answer == null ? new DataRow[0] : answer.ToArray();
        }
    }

    public class UIException : Exception
    {
        public UIException() : base("") { }
        public UIException(string message) : base(message) { }
    }

    public class ExceptionBox
    {
        public enum ExceptionBoxIcon { Error, Information, Warning }
        public static void Show(Exception ex) { Show(ex, "Error", ExceptionBoxIcon.Error); }
        /// <summary>Shows the exception unless it is a silent refusal (a UIException without a message).</summary>
        internal static void ShowUnlessSilent(Exception ex) { if (!(ex is UIException) || ex.Message != "") Show(ex); }
        public static void Show(Exception ex, string caption, ExceptionBoxIcon icon)
        {
            HostDialogs.Show(new DialogRequest { Kind = icon == ExceptionBoxIcon.Error ? DialogKind.Exception : DialogKind.Message, Title = caption, Text = ex.Message });
        }
    }

    public class EpiMessageBox
    {
        public static void Show(string text) { HostDialogs.Show(new DialogRequest { Kind = DialogKind.Message, Title = "Message", Text = text }); }
    }

    public static class EpiString
    {
        public static string GetString(string key) { return key; }
    }

    public static class EpiUIImages
    {
        static readonly Bitmap blank = new Bitmap(16, 16);
        public static ImageList SmallEnabledImages = new ImageList();
        public static int IndexOf(string key) { return 0; }
        public static Image GetImage(string key) { return blank; }
    }

    public class Win2WebArgs { }

    public class EpiStyleSettings
    {
        public bool ApplyToChildren { get; set; }
        public string StyleSetCategory { get; set; }
    }

    public class LaunchFormOptions
    {
        public bool IsModal { get; set; }
        public object ValueIn { get; set; }
        public object Sender { get; set; }
    }

    /// <summary>A search adapter that ProcessCaller.LaunchSearch finds by its class name.</summary>
    public interface ISearchAdapter
    {
        /// <summary>All rows that match the options' where clauses, in the first table.</summary>
        DataSet Search(SearchOptions options);
    }

    /// <summary>The server's code lists, found by the host for combos with EpiTableName/EpiFieldName.
    /// The table has the columns CodeID and CodeDesc.</summary>
    public interface ICodeSource
    {
        DataTable GetCodes(string tableName, string fieldName);
    }

    public static class ProcessCaller
    {
        public static Type FindType(Func<Type, bool> match)
        {
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); } catch { continue; }
                var t = types.FirstOrDefault(x => !x.IsAbstract && match(x));
                if (t != null) return t;
            }
            return null;
        }

        public static T Find<T>() where T : class
        {
            var t = FindType(x => typeof(T).IsAssignableFrom(x) && !x.IsInterface);
            return t == null ? null : (T)Activator.CreateInstance(t);
        }

        /// <summary>Runs the named search adapter and offers its rows in a pick list; answers a
        /// DataSet holding the chosen rows (none chosen: an empty table).</summary>
        public static object LaunchSearch(object sender, string adapterName, SearchOptions options)
        {
            var t = FindType(x => x.Name == adapterName && typeof(ISearchAdapter).IsAssignableFrom(x));
            if (t == null) throw new UIException("Search " + adapterName + " is not available.");
            var adapter = (ISearchAdapter)Activator.CreateInstance(t, sender);
            DataSet all = adapter.Search(options);
            return PickInto(all, options);
        }

        internal static DataSet PickInto(DataSet all, SearchOptions options)
        {
            DataTable table = all.Tables[0];
            DataRow[] chosen = HostDialogs.Pick("Search", table, options.SelectMode != SelectMode.SingleSelect);
            var result = new DataSet();
            DataTable copy = table.Clone();
            foreach (DataRow r in chosen) copy.ImportRow(r);
            result.Tables.Add(copy);
            return result;
        }

        /// <summary>Creates the named program (a Form taking LaunchFormOptions) and shows it.</summary>
        public static void LaunchForm(object sender, string formName, LaunchFormOptions options)
        {
            var t = FindType(x => x.FullName == formName && typeof(Form).IsAssignableFrom(x));
            if (t == null) throw new UIException("Program " + formName + " is not available.");
            options.Sender = sender;
            var form = (Form)Activator.CreateInstance(t, options);
            HostDialogs.Show(new DialogRequest { Kind = DialogKind.Form, Title = form.Text, Form = form, Modal = options.IsModal });
        }
    }
}

namespace Ice.Lib.Searches
{
    public enum SearchMode { ShowDialog, AutoSearch }
    public enum DataSetMode { ListDataSet, RowsDataSet }
    public enum SelectMode { MultiSelect, SingleSelect }

    public class NamedSearch
    {
        /// <summary>Where clauses by table name, each a DataTable.Select filter expression.</summary>
        public Dictionary<string, string> WhereClauses { get; } = new Dictionary<string, string>();
    }

    public class SearchOptions
    {
        public SearchOptions(SearchMode mode) { SearchMode = mode; }
        public SearchMode SearchMode { get; set; }
        public DataSetMode DataSetMode { get; set; }
        public SelectMode SelectMode { get; set; }
        public NamedSearch NamedSearch { get; } = new NamedSearch();
    }
}

// Namespaces that the screen imports and uses nothing from.
namespace Ice.Lib.CustomizationExtensions { class Placeholder { } }
namespace Ice.UI.FormFunctions { class Placeholder { } }
namespace Ice.Lib.ExtendedProps { class Placeholder { } }
namespace Ice.Lib.Customization { class Placeholder { } }
