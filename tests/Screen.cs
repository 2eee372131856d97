// Test helper: starts the screen as the example does, on one UI thread for all tests, and
// answers the host's dialogs.
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ice.Lib.Framework;
using Erp.UI.App.JPPaymentStatementEntry;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class Ui
{
    static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
    static Ui()
    {
        var t = new Thread(() => { foreach (var a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
    }

    /// <summary>Runs the test body on the UI thread and rethrows its failure.</summary>
    public static void Run(Action body)
    {
        Exception error = null;
        using (var done = new ManualResetEventSlim())
        {
            work.Add(() => { try { body(); } catch (Exception ex) { error = ex; } finally { done.Set(); } });
            done.Wait();
        }
        if (error != null) throw new Exception(error.Message, error);
    }
}

public sealed class Screen : IDisposable
{
    public readonly JPPerBillStmtEntryForm Form;
    public readonly Transaction Trans;
    public readonly List<DialogRequest> Dialogs = new List<DialogRequest>();
    /// <summary>How the test answers a dialog (pick lists: the rows to choose).</summary>
    public Func<DialogRequest, object> Respond;

    static readonly List<Exception> errors = new List<Exception>();
    static Screen() { Application.ThreadException += (s, e) => errors.Add(e.Exception); }

    public Screen()
    {
        errors.Clear();
        Erp.Server.Store.Reset();
        HostDialogs.Answer = r => { Dialogs.Add(r); return Respond?.Invoke(r); };
        var launch = new Ice.Lib.App.Launch();
        Form = (JPPerBillStmtEntryForm)launch.Start();
        Trans = (Transaction)launch.Transaction;
        Form.Show();
        Pump();
    }

    public static void Pump() { for (int i = 0; i < 10; i++) Application.DoEvents(); }

    public static T Get<T>(object o, string name)
    {
        var f = o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        return (T)f.GetValue(o);
    }

    public MainPanel Main => Get<MainPanel>(Form, "mainPanel1");

    /// <summary>Clicks the drawn item of a tool, opening the menus so that their items exist.</summary>
    public void Click(string key)
    {
        var items = Form.ToolbarsManager.GetItems(key);
        if (items.Length == 0)
        {
            foreach (var menu in new[] { "NewMenuTool", "EditMenu", "ActionsMenu" }.SelectMany(m => Form.ToolbarsManager.GetItems(m)).OfType<ToolStripDropDownItem>())
            { Open(menu); menu.HideDropDown(); }
            items = Form.ToolbarsManager.GetItems(key);
        }
        items.First().PerformClick();
        Pump();
    }

    static void Open(ToolStripDropDownItem menu)
    {
        menu.ShowDropDown();
        foreach (var sub in menu.DropDownItems.OfType<ToolStripDropDownItem>().Where(m => m.Tag is Infragistics.Win.UltraWinToolbars.PopupMenuTool)) Open(sub);
    }

    /// <summary>Presses a key in a grid, as a person does.</summary>
    public static void Key(DataGridView grid, Keys key)
    {
        grid.Focus(); Pump();
        typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(key) });
        Pump();
    }

    /// <summary>Opens the stored group by typing its ID into the key field.</summary>
    public void Open(string id)
    {
        Main.ActivateSheet("detail");
        Type(Main.detailPanel1.txtKeyField, id);
    }

    public string Sheet => FormFunctions.GetActiveSheetKey(Main);

    public bool Enabled(string key) => Form.ToolbarsManager.Tools[key].SharedProps.Enabled;

    /// <summary>Types into a field and leaves it, as a person does.</summary>
    public void Type(Control field, string text)
    {
        field.Focus(); Pump();
        field.Text = text;
        Form.SelectNextControl(field, true, true, true, true);
        Pump();
    }

    public void Dispose()
    {
        HostDialogs.Answer = r => null;
        Form.Dispose();
        HostDialogs.Answer = null;
        if (errors.Count > 0) throw new Exception("unhandled: " + errors[0], errors[0]);
    }
}
