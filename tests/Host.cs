/*
 * Sets up the host around one station manager window and lets the tests drive it the way a person
 * would. The constructor writes a cache file, builds the application and proxy over it, and shows
 * the proxy's control in a real window so that the grids have handles and a layout. Private fields
 * of the control are reached by name through `Get`. The static helpers select a cell or row first
 * and then raise the control's protected `On…` handlers with `Raise`, pumping messages after each
 * call. Question boxes are answered by `Answer`.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Vector.CANalyzer;
using Vector.CANalyzer.Wlan;
using Vector.CANalyzer.Wlan.Types;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StationManager.Tests
{
    /// <summary>
    /// Plays the host around one station manager window, as the example does, and drives its grid the
    /// way a person does: clicks, keys and editors.
    /// </summary>
    sealed class Host : IDisposable
    {
        /// <summary>
        /// Two database lines and three station lines. The tests depend on these counts: three
        /// station rows and five nodes after an import, and a station named "Car" beside a database
        /// node also named "Car".
        /// </summary>
        public const string Sample = "db;100;Vehicles;Car\ndb;101;Vehicles;Truck\n"
            + "its;1;Station_1;00FF0000;0;1;;0011223344556677/001A2B3C4D5E,0011223344556677/001A2B3C4D5F\n"
            + "its;2;Station_2;0000AA00;1;0;;/0A0B0C0D0E0F\n"
            + "its;3;Car;000000FF;0;1;100;8899AABBCCDDEEFF/020304050607\n";

        /// <summary>
        /// A new temporary file for each Host. The data manager reads it as its user cache, export
        /// writes back into it, and `Dispose` deletes it.
        /// </summary>
        public readonly string CacheFile = Path.GetTempFileName();
        public readonly HostApplication App;
        public readonly Car2xDataManager Data;
        public readonly ObjectManagerProxy Proxy;
        readonly Form mWindow = new Form { Width = 800, Height = 500 };

        /// <summary>
        /// `options` runs on the data manager's global options before the proxy is created, so the
        /// control already sees those options when it is built.
        /// </summary>
        public Host(Action<Car2xGlobalOptions> options = null, string cache = Sample)
        {
            File.WriteAllText(CacheFile, cache);
            App = new HostApplication(CacheFile);
            Data = (Car2xDataManager)App.GetCar2xDataManager();
            options?.Invoke(Data.GetGlobalOptions());
            Proxy = new ObjectManagerProxy(App);
            Proxy.Control.Dock = DockStyle.Fill;
            mWindow.Controls.Add(Proxy.Control);
            // The window is shown and messages are pumped so that the control creates its handles
            // and lays out its grids before a test reads cell rectangles.
            mWindow.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// The field is looked up on `ObjectManagerControl` and read from `Proxy.Control`. A
        /// misspelt name makes `GetField` return null, and the call then fails with a
        /// `NullReferenceException`; a wrong `T` fails the cast.
        /// </summary>
        public T Get<T>(string field)
        {
            return (T)typeof(ObjectManagerControl).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Proxy.Control);
        }

        public GridView Stations { get { return Get<GridView>("mGridViewITSNodes"); } }
        public GridView HashedIds { get { return Get<GridView>("mGridViewMACHAshId_MD"); } }
        public ToolStripItem Tool(string name) { return Get<ToolStripItem>(name); }
        public ITSNodeItemPresenter Row(int handle) { return (ITSNodeItemPresenter)Stations.GetRow(handle); }
        public string[] Names { get { return Enumerable.Range(0, Stations.RowCount).Select(i => Row(i).Name).ToArray(); } }
        /// <summary>
        /// `its` is needed because a station node and a database node can share a name, as "Car"
        /// does in the sample. `Single` throws when no node or more than one node matches.
        /// </summary>
        public Car2xNode Node(string name, bool its = true) { return Data.Nodes.Single(n => n.Name == name && n.IsItsNode == its); }

        /// <summary>
        /// Reads strings from the plug-in's own resources, so menu texts are compared with whatever
        /// text the plug-in shows.
        /// </summary>
        public static string Text(string name)
        {
            return new ResourceManager("Vector.CANalyzer.Wlan.Properties.Resources", typeof(ObjectManagerControl).Assembly).GetString(name);
        }

        public void Import()
        {
            Tool("tsImportData").PerformClick();
            Application.DoEvents();
        }

        /// <summary>Runs an action and answers each question box it opens; returns how many opened.</summary>
        public static int Answer(DialogResult answer, Action action)
        {
            // The timer only ticks while messages are pumped. That happens inside a modal box's
            // loop, so an action that opens no box returns 0.
            int asked = 0;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // `ToList` copies the forms first, because setting `DialogResult` closes the
                    // box and changes `OpenForms` while it is being enumerated.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        asked++;
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
                timer.Stop();
            }
            Application.DoEvents();
            return asked;
        }

        public static GridColumn Column(ColumnView view, string field)
        {
            return view.Columns.Single(c => c.FieldName == field);
        }

        /// <summary>Focuses a cell, opens its editor, gives it a value and posts it.</summary>
        public static bool Edit(ColumnView view, int row, string field, object value)
        {
            // Focus and column are set before `ShowEditor`, which opens the editor of the focused
            // cell. If no editor opens, `ActiveEditor` is null and the next line throws.
            view.FocusedRowHandle = row;
            view.FocusedColumn = Column(view, field);
            view.ShowEditor();
            view.ActiveEditor.EditValue = value;
            bool posted = view.PostEditor();
            Application.DoEvents();
            return posted;
        }

        /// <summary>A click (or double click) on a cell, after the press has made it the current cell.</summary>
        public static void Click(ColumnView view, int row, string field, bool twice = false)
        {
            // `Shown.Index` is the column's index in the displayed grid, which can differ from its
            // place in `Columns`.
            int column = Column(view, field).Shown.Index;
            view.Grid.CurrentCell = view.Grid[column, row];
            Raise(view.Grid, twice ? "OnCellDoubleClick" : "OnCellClick", new DataGridViewCellEventArgs(column, row));
        }

        /// <summary>A mouse button pressed or released over a row.</summary>
        public static void Mouse(ColumnView view, int row, MouseButtons button, bool up = false)
        {
            // Aims 5 pixels into display column 1, halfway down the row. For a cell at X 40, Y 22,
            // height 20, the point is (45, 32).
            Rectangle cell = view.Grid.GetCellDisplayRectangle(1, row, false);
            Raise(view.Grid, up ? "OnMouseUp" : "OnMouseDown", new MouseEventArgs(button, 1, cell.X + 5, cell.Y + cell.Height / 2, 0));
        }

        public static void Key(ColumnView view, Keys key, bool up = false)
        {
            Raise(view.Grid, up ? "OnKeyUp" : "OnKeyDown", new KeyEventArgs(key));
        }

        /// <summary>The screen point over a row, where a drag is dropped.</summary>
        public static Point ScreenPoint(ColumnView view, int row)
        {
            // Same point as `Mouse`, but in screen coordinates, because `DragEventArgs` carries
            // screen coordinates.
            Rectangle cell = view.Grid.GetCellDisplayRectangle(1, row, false);
            return view.Grid.PointToScreen(new Point(cell.X + 5, cell.Y + cell.Height / 2));
        }

        public static void Raise(Control control, string method, EventArgs e)
        {
            // The overload is chosen by the exact runtime type of `e`, so a subclass of the
            // handler's argument type finds no method and the call throws.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The window goes first and the file last, after the proxy that read it is disposed.
            mWindow.Dispose();
            Proxy.Dispose();
            File.Delete(CacheFile);
        }
    }
}
