/*
 * xUnit tests for the station manager. Each test builds its own Host over the sample cache, acts
 * through toolbar clicks, cell edits, keys, mouse events and drag-drop, then checks the grid rows,
 * the data manager's nodes and what the host application recorded. The only shared state is
 * static: the running application and the last help topic. Test parallelization is disabled for
 * the whole assembly, so these never overlap. Each Host is disposed at the end of its test, which
 * closes its window and deletes its cache file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using Vector.CANalyzer;
using Vector.CANalyzer.Wlan;
using Vector.CANalyzer.Wlan.Controls;
using Vector.CANalyzer.Wlan.Types;
using Xunit;

namespace StationManager.Tests
{
    /// <summary>One test for each job of the station manager, run as its user runs it.</summary>
    public class JobTests
    {
        [Fact]
        public void OpenShowsToolbarGridAndStatusBarWithTheStoredMode()
        {
            using (Host host = new Host())
            {
                // Captions are compared in display order, before any import.
                Assert.Equal(new[] { "Pin", "Name", "Type", "Color", "Trace", "Node" }, host.Stations.Columns.Select(c => c.Caption));
                Assert.True(host.Get<ToolStrip>("mToolStrip").Visible);
                Assert.True(host.Get<StatusStrip>("statusStrip").Visible);
                // The assignments drop-down shows the image of its chosen mode, so this checks
                // that "keep" is the mode stored in the default options.
                Assert.Same(host.Tool("keepAssignToolStripMenuItem").Image, host.Tool("tsDrDwnAssignments").Image);
                Assert.True(host.Tool("tsImportData").Enabled);
                Assert.Equal("Car2x Station Manager", host.Proxy.Control.Text);
            }
        }

        [Fact]
        public void ImportMakesRowsHashedIdRowsAndNodeList()
        {
            using (Host host = new Host())
            {
                host.Import();
                // A second import must not duplicate anything: there are still three rows and five
                // nodes (two database nodes and three stations).
                host.Import();
                Assert.Equal(new[] { "Station_1", "Station_2", "Car" }, host.Names);
                Assert.Equal(5, host.Data.Nodes.Count);
                // Station_1's two addresses share one HashedId8, so they form one grouped entry
                // with two colon-formatted addresses.
                AdressHashIdPresenter grouped = host.Row(0).AdressHashedIds.Single();
                Assert.Equal("0011223344556677", grouped.HashedId8);
                Assert.Equal(new[] { "00:1A:2B:3C:4D:5E", "00:1A:2B:3C:4D:5F" }, grouped.AddressList.Select(a => a.Address));
                // Station_2's line has an address but no hashed id, which gives an empty HashedId8
                // string rather than null.
                Assert.Equal("", host.Row(1).AdressHashedIds.Single().HashedId8);
                // The third station refers to database node 100, so its row holds the database
                // "Car", not the station of that name.
                Assert.Equal(host.Node("Car", false), host.Row(2).AssignedNode.Car2xNode);
                // Focusing a station fills the lower grid with that station's grouped entries.
                host.Stations.FocusedRowHandle = 0;
                Assert.Equal(1, host.HashedIds.RowCount);
                Assert.Same(grouped, host.HashedIds.GetRow(0));
                // The node editor lists a blank entry first, then each database node as
                // Database::Name.
                Assert.Equal(new[] { "", "Vehicles::Car", "Vehicles::Truck" }, host.Get<RepositoryItemImageComboBox>("riImgComboNodes").Items.Select(i => i.Description));
            }
        }

        [Fact]
        public void ExportWritesWhatImportReadsBack()
        {
            using (Host host = new Host())
            {
                host.Import();
                // The rename makes the round trip carry an edit, not just the contents of the
                // original file.
                Host.Edit(host.Stations, 0, "Name", "Bus");
                host.Tool("tsExportData").PerformClick();
                // The second Host reads the file the first one exported to. Its `HostApplication`
                // becomes the running application from here on.
                using (Host again = new Host(null, File.ReadAllText(host.CacheFile)))
                {
                    again.Import();
                    Assert.Equal(Describe(host), Describe(again));
                    Assert.Equal("Bus", again.Row(0).Name);
                }
            }
        }

        /// <summary>
        /// One line per row: name, ARGB color, pin, trace, assigned node name, and each hashed id
        /// with its addresses joined by "+". Two grids are equal exactly when these strings match.
        /// </summary>
        static string Describe(Host host)
        {
            return string.Join("\n", Enumerable.Range(0, host.Stations.RowCount).Select(host.Row).Select(r => string.Join(";", r.Name, r.Color.ToArgb(), r.Pin, r.TraceHighlight,
                r.AssignedNode == null ? "" : r.AssignedNode.Car2xNode.Name, string.Join(",", r.AdressHashedIds.Select(h => h.HashedId8 + "/" + string.Join("+", h.AddressList.Select(a => a.Address)))))));
        }

        [Fact]
        public void ResetAsksOnlyWhenStationsExistAndEmptiesEverything()
        {
            using (Host host = new Host())
            {
                // With no stations, reset asks nothing and returns 0 boxes answered.
                Assert.Equal(0, Host.Answer(DialogResult.Yes, () => host.Tool("tsResetToDefaults").PerformClick()));
                host.Import();
                Assert.Equal(1, Host.Answer(DialogResult.Yes, () => host.Tool("tsResetToDefaults").PerformClick()));
                Assert.Empty(host.Data.Nodes);
                Assert.Equal(0, host.Stations.RowCount);
                // After reset only the blank entry remains, and its value is null.
                Assert.Equal(new object[] { null }, host.Get<RepositoryItemImageComboBox>("riImgComboNodes").Items.Select(i => i.Value));
            }
        }

        [Fact]
        public void ChoosingAModeSetsOptionsAndActsOnce()
        {
            using (Host host = new Host())
            {
                Car2xGlobalOptions options = host.Data.GetGlobalOptions();
                ToolStripItem specific = host.Tool("specificAssignToolStripMenuItem"), clear = host.Tool("clearAssignToolStripMenuItem");
                // Choosing "specific" turns the node cache off and the user cache on. The three
                // stations appear without an import, and the configuration is marked modified.
                specific.PerformClick();
                Assert.True(!options.NodeCacheEnabled && options.NodeUserCacheEnabled);
                Assert.Equal(3, host.Stations.RowCount);
                Assert.Same(specific.Image, host.Tool("tsDrDwnAssignments").Image);
                Assert.True(host.App.Configuration.Modified);

                // "Clear" turns both caches off, empties the grid and disables import.
                clear.PerformClick();
                Assert.True(!options.NodeCacheEnabled && !options.NodeUserCacheEnabled);
                Assert.Equal(0, host.Stations.RowCount);
                Assert.False(host.Tool("tsImportData").Enabled);

                // The user cache is reloaded and the configuration reopened, which resets
                // `Modified`. Clicking "clear" again, while it is already the mode, must do
                // nothing: the three rows stay and `Modified` stays false.
                host.Data.LoadNodeUserCacheFile();
                host.App.Configuration.Open();
                clear.PerformClick();
                Assert.Equal(3, host.Stations.RowCount);
                Assert.False(host.App.Configuration.Modified);

                host.Tool("keepAssignToolStripMenuItem").PerformClick();
                // "Keep" turns the node cache on and the user cache off.
                Assert.True(options.NodeCacheEnabled && !options.NodeUserCacheEnabled);
                Assert.Same(host.Tool("keepAssignToolStripMenuItem").Image, host.Tool("tsDrDwnAssignments").Image);
            }
        }

        [Fact]
        public void EditingAStationTellsTheDataManager()
        {
            using (Host host = new Host())
            {
                host.Import();
                // `Edit` returns true only if the editor's value was posted. The name then reaches
                // the node with DeviceId 1.
                Assert.True(Host.Edit(host.Stations, 0, "Name", "Bus 1"));
                Assert.Equal("Bus 1", host.Data.Nodes.Single(n => n.DeviceId == 1).Name);
                // A single click on a check cell changes the node directly, without opening an
                // editor. After these two clicks, Pin is set and TraceHighlight is cleared.
                Host.Click(host.Stations, 0, "Pin");
                Host.Click(host.Stations, 0, "TraceHighlight");
                Assert.True(host.Node("Bus 1").Pin);
                Assert.False(host.Node("Bus 1").TraceHighlight);
                Assert.True(Host.Edit(host.Stations, 0, "Color", Color.FromArgb(0x12, 0x34, 0x56)));
                // The node keeps the color as 0xRRGGBB with no alpha, so the color 0x12, 0x34,
                // 0x56 is stored as 0x123456.
                Assert.Equal(0x123456u, host.Node("Bus 1").Color);
                // Colors are compared with `ToArgb`, because `Color` equality also compares how
                // the color was made, not only its value.
                Assert.Equal(Color.FromArgb(0x12, 0x34, 0x56).ToArgb(), host.Row(0).Color.ToArgb());
            }
        }

        [Fact]
        public void AssigningANodeRenamesUniquelyAndTheBlankEntryClears()
        {
            using (Host host = new Host())
            {
                host.Import();
                ChooseNode(host, 0, "Vehicles::Car");
                ChooseNode(host, 1, "Vehicles::Car");
                // Two stations assigned to the same database node are named Car1 and Car2. The
                // third station, already named Car, keeps its name.
                Assert.Equal(new[] { "Car1", "Car2", "Car" }, host.Names);
                Assert.Equal(host.Node("Car", false), host.Data.Nodes.Single(n => n.DeviceId == 1).AssignedNode);
                // The node cell shows the assigned node as Database::Name.
                Assert.Equal("Vehicles::Car", host.Stations.Grid[Host.Column(host.Stations, "AssignedNode").Shown.Index, 0].FormattedValue);
                // Choosing the blank entry clears the assignment on both the node and the row.
                ChooseNode(host, 0, "");
                Assert.Null(host.Data.Nodes.Single(n => n.DeviceId == 1).AssignedNode);
                Assert.Null(host.Row(0).AssignedNode);
            }
        }

        static void ChooseNode(Host host, int row, string description)
        {
            Host.Click(host.Stations, row, "AssignedNode");
            // The click on the node cell has opened a combo editor. Closing its list before
            // setting `SelectedIndex` commits the choice as a pick from the closed box.
            ComboBox list = host.Stations.ActiveEditor.Controls.OfType<ComboBox>().Single();
            list.DroppedDown = false;
            // A description that is not listed gives index -1, which selects nothing.
            list.SelectedIndex = list.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(description);
            Application.DoEvents();
        }

        [Fact]
        public void RemovingSelectedStationsAsksAndDeletes()
        {
            using (Host host = new Host())
            {
                host.Import();
                host.Stations.ClearSelection();
                host.Stations.SelectRow(0);
                host.Stations.SelectRow(1);
                // Deleting rows 0 and 1 asks once. "No" keeps all three rows.
                Assert.Equal(1, Host.Answer(DialogResult.No, () => Host.Key(host.Stations, Keys.Delete)));
                Assert.Equal(3, host.Stations.RowCount);
                Assert.Equal(1, Host.Answer(DialogResult.Yes, () => Host.Key(host.Stations, Keys.Delete)));
                Assert.Equal(new[] { "Car" }, host.Names);
                // Only station nodes are checked, because deleting stations leaves the database
                // nodes in place.
                Assert.Equal(new[] { "Car" }, host.Data.Nodes.Where(n => n.IsItsNode).Select(n => n.Name));
                // The menu command removes the one station left. Its question box is answered but
                // not counted.
                Host.Answer(DialogResult.Yes, () => host.Tool("removeStationToolStripMenuItem").PerformClick());
                Assert.Equal(0, host.Stations.RowCount);
            }
        }

        [Fact]
        public void DraggingAStationOntoAnotherMergesIt()
        {
            using (Host host = new Host())
            {
                host.Import();
                GridControl grid = host.Get<GridControl>("mGridITSNodes");
                // A drop onto the row that was pressed changes nothing: same names, and Station_1
                // still has two frame infos.
                Host.Mouse(host.Stations, 0, MouseButtons.Left);
                Point self = Host.ScreenPoint(host.Stations, 0);
                Host.Raise(grid, "OnDragDrop", new DragEventArgs(null, 0, self.X, self.Y, DragDropEffects.All, DragDropEffects.Move));
                Assert.Equal(new[] { "Station_1", "Station_2", "Car" }, host.Names);
                Assert.Equal(2, host.Node("Station_1").Infos.Count);

                host.Stations.FocusedRowHandle = 0;
                // Pressing and releasing on the detail grid, then pressing on station row 0, makes
                // Station_1 the thing being dragged.
                Host.Mouse(host.HashedIds, 0, MouseButtons.Left);
                Host.Mouse(host.HashedIds, 0, MouseButtons.Left, true);
                Host.Mouse(host.Stations, 0, MouseButtons.Left);
                Point target = Host.ScreenPoint(host.Stations, 2);
                // Dropping Station_1 onto the Car row merges it into Car. Station_1 disappears and
                // its group follows Car's own, so Car has 1 + 2 = 3 frame infos.
                Host.Raise(grid, "OnDragDrop", new DragEventArgs(null, 0, target.X, target.Y, DragDropEffects.All, DragDropEffects.Move));
                Assert.Equal(new[] { "Station_2", "Car" }, host.Names);
                Assert.Equal(new[] { "8899AABBCCDDEEFF", "0011223344556677" }, host.Row(1).AdressHashedIds.Select(h => h.HashedId8));
                Assert.Equal(3, host.Node("Car").Infos.Count);
            }
        }

        [Fact]
        public void RemovingHashedIdRowsDeletesTheirFrameInfos()
        {
            using (Host host = new Host())
            {
                host.Import();
                host.Stations.FocusedRowHandle = 0;
                Host.Mouse(host.HashedIds, 0, MouseButtons.Left);
                // Deleting Station_1's only group removes both of its frame infos, while Station_2
                // keeps its own.
                Host.Key(host.HashedIds, Keys.Delete);
                Assert.Empty(host.Node("Station_1").Infos);
                Assert.Equal(0, host.HashedIds.RowCount);
                Assert.Single(host.Node("Station_2").Infos);
            }
        }

        [Fact]
        public void AssignToStationMovesAHashedIdRow()
        {
            using (Host host = new Host())
            {
                host.Import();
                host.Stations.FocusedRowHandle = 1;
                // A right press and release on Station_2's detail row opens the context menu for
                // that row.
                Host.Mouse(host.HashedIds, 0, MouseButtons.Right);
                Host.Mouse(host.HashedIds, 0, MouseButtons.Right, true);
                ContextMenuStrip menu = host.Get<ContextMenuStrip>("contextMenuMACHash");
                ToolStripMenuItem assign = menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == Host.Text("strAssignStation"));
                // The submenu lists every station except the focused one, in grid order. Index 1
                // is Car.
                Assert.Equal(new[] { "Station_1", "Car" }, assign.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                assign.DropDownItems[1].PerformClick();
                menu.Close();
                Assert.Empty(host.Node("Station_2").Infos);
                // Row 2 is still Car, because Station_2 keeps its row even with no infos left.
                // Car's own address comes first, then the moved one.
                Assert.Equal(new[] { "02:03:04:05:06:07", "0A:0B:0C:0D:0E:0F" }, host.Row(2).AdressHashedIds.Select(h => h.FirstAdress));
            }
        }

        [Fact]
        public void PopupAddsEditsAndRemovesAddressesKeepingTheHashedId()
        {
            using (Host host = new Host())
            {
                host.Import();
                UC_MACAddresses panel = OpenAddresses(host, 0);
                Assert.True(host.Get<PopupContainerControl>("puCntrMACs").Visible);
                // The address is typed without separators. After the add, Station_1 has three
                // frame infos.
                Field<MaskedTextBox>(panel, "mtAddress").Text = "001A2B3C4D60";
                Field<Button>(panel, "btnAdd").PerformClick();
                Assert.Equal(3, host.Node("Station_1").Infos.Count);

                // The popup is reopened before each step, and the panel's fields are read again
                // each time.
                panel = OpenAddresses(host, 0);
                DevExpress.XtraGrid.Views.Grid.GridView addresses = Field<DevExpress.XtraGrid.Views.Grid.GridView>(panel, "mGridViewAddresses");
                Assert.True(Host.Edit(addresses, 2, "Address", "00:1A:2B:3C:4D:61"));
                // An address entered with colons is stored as six bytes. They are compared as hex
                // with no separators.
                Assert.Equal("001A2B3C4D61", string.Concat(host.Node("Station_1").Infos[2].GnMacAddress.Select(b => b.ToString("X2"))));

                panel = OpenAddresses(host, 0);
                addresses = Field<DevExpress.XtraGrid.Views.Grid.GridView>(panel, "mGridViewAddresses");
                addresses.Grid.SelectAll();
                // The key-up Delete with every address selected removes all the addresses, but one
                // frame info stays with a null MAC, so the hashed id row stays too.
                Host.Key(addresses, Keys.Delete, true);
                Car2xFrameInfo kept = host.Node("Station_1").Infos.Single();
                Assert.Null(kept.GnMacAddress);
                Assert.Equal("0011223344556677", host.Row(0).AdressHashedIds.Single().HashedId8);
            }
        }

        internal static UC_MACAddresses OpenAddresses(Host host, int station)
        {
            host.Stations.FocusedRowHandle = station;
            // A double click on the first group's address cell opens the popup editor. The panel
            // shown inside it is returned.
            Host.Click(host.HashedIds, 0, "FirstAdress", true);
            Assert.IsType<PopupContainerEdit>(host.HashedIds.ActiveEditor);
            return host.Get<UC_MACAddresses>("uC_MACAddresses");
        }

        internal static T Field<T>(UC_MACAddresses panel, string name)
        {
            return (T)typeof(UC_MACAddresses).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(panel);
        }

        [Fact]
        public void StationsFollowTheDataManagerLive()
        {
            using (Host host = new Host())
            {
                // Nodes added straight to the data manager show up without an import. A station
                // node becomes a row; a database node only becomes a node-editor entry.
                Car2xNode bus = host.Data.AddNode(new Car2xNode { IsItsNode = true, DeviceId = 7, Name = "Bus" });
                host.Data.AddNode(new Car2xNode { DeviceId = 70, DatabaseName = "Db", Name = "Tram" });
                host.Data.NodeAddFrameInfo(bus, null, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, new byte[] { 1, 2, 3, 4, 5, 6 });
                // Color 0x00FF00 shows as `Color.Lime`.
                host.Data.NodeSetColor(bus, 0x00FF00);
                Assert.Equal(new[] { "Bus" }, host.Names);
                Assert.Equal("0102030405060708", host.Row(0).AdressHashedIds.Single().HashedId8);
                Assert.Equal(Color.Lime.ToArgb(), host.Row(0).Color.ToArgb());
                Assert.Contains("Db::Tram", host.Get<RepositoryItemImageComboBox>("riImgComboNodes").Items.Select(i => i.Description));
                // Reset on the data manager empties the rows and leaves only the blank node entry.
                host.Data.Reset();
                Assert.Equal(0, host.Stations.RowCount);
                Assert.Single(host.Get<RepositoryItemImageComboBox>("riImgComboNodes").Items);
            }
        }

        [Fact]
        public void MeasurementLocksTheToolbar()
        {
            using (Host host = new Host())
            {
                string[] locked = { "tsResetToDefaults", "tsImportData", "tsExportData", "tsDrDwnAssignments" };
                // While a measurement runs, reset, import, export and the assignment modes are
                // disabled. Stop enables them again.
                host.Proxy.StartMeasurement();
                Assert.All(locked, name => Assert.False(host.Tool(name).Enabled));
                host.Proxy.StopMeasurement();
                Assert.All(locked, name => Assert.True(host.Tool(name).Enabled));
            }
        }

        [Fact]
        public void StationOpenedElsewhereIsFocusedAndSelectedAlone()
        {
            using (Host host = new Host())
            {
                host.Import();
                host.Stations.SelectRow(0);
                // Another part of the host opens station 3, which is the Car row at handle 2. It
                // becomes the focused row, and the earlier selection of row 0 is replaced.
                host.App.GetITSStationManagerAccess().Open(3);
                Assert.Equal(2, host.Stations.FocusedRowHandle);
                Assert.Equal(new[] { 2 }, host.Stations.GetSelectedRows());
            }
        }

        [Fact]
        public void SettingsButtonOpensTheHostSettings()
        {
            using (Host host = new Host())
            {
                // The toolbar button reaches the host's settings, which count one request.
                host.Tool("tbGlobalOptions").PerformClick();
                Application.DoEvents();
                Assert.Equal(1, host.App.ITSStationManagerSettings.OpenCount);
            }
        }

        [Fact]
        public void OptionsAndConfigurationAreFollowed()
        {
            using (Host host = new Host())
            {
                Car2xGlobalOptions options = host.Data.GetGlobalOptions();
                options.NodeCacheEnabled = options.NodeUserCacheEnabled = false;
                options.TraceHighlightStation = false;
                // The options-changed event alone updates the mode image, the import button and
                // the trace column.
                host.App.Options.Change();
                Assert.Same(host.Tool("clearAssignToolStripMenuItem").Image, host.Tool("tsDrDwnAssignments").Image);
                Assert.False(host.Tool("tsImportData").Enabled);
                Assert.False(Host.Column(host.Stations, "TraceHighlight").Shown.Visible);
                options.TraceHighlightStation = true;
                // Opening a configuration also rereads the options, so the trace column shows
                // again.
                host.App.Configuration.Open();
                Assert.True(Host.Column(host.Stations, "TraceHighlight").Shown.Visible);
            }
        }

        [Fact]
        public void HelpAsksTheHostForTopic333()
        {
            using (Host host = new Host())
            {
                // A help request on the control asks the host for topic "333", which the host
                // records.
                Host.Raise(host.Proxy.Control, "OnHelpRequested", new HelpEventArgs(Point.Empty));
                Assert.Equal("333", Vector.CANalyzer.Help.LastTopic);
            }
        }

        [Fact]
        public void RestoredProxyWorksAndDisposedOneNoLongerListens()
        {
            using (Host host = new Host())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                MemoryStream stream = new MemoryStream();
                // The proxy is serialized with the host application inside it, and comes back
                // bound to the running application, so the restored proxy uses the same data
                // manager.
                formatter.Serialize(stream, host.Proxy);
                stream.Position = 0;
                ObjectManagerProxy restored = (ObjectManagerProxy)formatter.Deserialize(stream);
                Assert.Same(host.Data, restored.Car2xDataManager);
                ITSNodePresenterList oldRows = host.Get<ITSNodePresenterList>("mITSNodes");
                // The disposed proxy must stop following the data manager: reloading the cache
                // leaves its old row list empty, while the restored control's list gets all three
                // stations.
                host.Proxy.Dispose();
                host.Data.LoadNodeUserCacheFile();
                Assert.Empty(oldRows);
                ITSNodePresenterList rows = (ITSNodePresenterList)typeof(ObjectManagerControl).GetField("mITSNodes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(restored.Control);
                Assert.Equal(3, rows.Count);
                restored.Dispose();
            }
        }
    }
}
