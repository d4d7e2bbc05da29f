/*
 * Tests the station manager's input rules through a Host fixture. The rules covered are
 * station-name validation, the assignment mode set by two option flags, grouping of frame
 * addresses by hashed id, rejection of bad MAC addresses in the address popup, and FormatUtil's
 * hex parsing. Every test except the last builds its own Host in a using block, imports data and
 * then drives grid edits or controls. The FormatUtil test calls its static helpers directly.
 */
using System.Linq;
using System.Windows.Forms;
using Vector.CANalyzer.Wlan;
using Vector.CANalyzer.Wlan.Controls;
using Vector.CANalyzer.Wlan.Util;
using Xunit;

namespace StationManager.Tests
{
    /// <summary>The rules and error paths the jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void StationNamesMustBeValidAndUnique()
        {
            using (Host host = new Host())
            {
                host.Import();
                // An illegal character and an empty name must both produce the same valid-name
                // message.
                foreach (string invalid in new[] { "Bad!", "" })
                {
                    Assert.False(Host.Edit(host.Stations, 0, "Name", invalid));
                    Assert.Equal(Host.Text("strValidName"), host.Stations.ActiveEditor.ErrorText);
                }
                // After the import, "Car" belongs to another row, so the edit fails the uniqueness
                // check instead.
                Assert.False(Host.Edit(host.Stations, 0, "Name", "Car"));
                Assert.Equal(Host.Text("strUniqueName"), host.Stations.ActiveEditor.ErrorText);
                // Rejected edits leave the row's imported name unchanged.
                Assert.Equal("Station_1", host.Row(0).Name);
                // Re-entering the row's own name succeeds, so the uniqueness check ignores the row
                // being edited.
                Assert.True(Host.Edit(host.Stations, 0, "Name", "Station_1"));
            }
        }

        /// <summary>
        /// With both flags off, clear mode is selected and import is disabled. With both on,
        /// specific mode is selected and import is enabled.
        /// </summary>
        [Theory]
        [InlineData(false, false, "clearAssignToolStripMenuItem", false)]
        [InlineData(true, true, "specificAssignToolStripMenuItem", true)]
        public void TwoOptionFlagsGiveThreeModes(bool cache, bool userCache, string mode, bool importEnabled)
        {
            using (Host host = new Host(o => { o.NodeCacheEnabled = cache; o.NodeUserCacheEnabled = userCache; }))
            {
                // The dropdown shows the selected mode item's image, compared by reference.
                Assert.Same(host.Tool(mode).Image, host.Tool("tsDrDwnAssignments").Image);
                Assert.Equal(importEnabled, host.Tool("tsImportData").Enabled);
            }
        }

        [Fact]
        public void AddressesAreGroupedUnderTheirHashedId()
        {
            // The second argument supplies one import line, which creates the node "Bus".
            using (Host host = new Host(null, "its;1;Bus;00000000;0;0;;\n"))
            {
                host.Import();
                Car2xNode bus = host.Node("Bus");
                byte[] first = { 1, 1, 1, 1, 1, 1, 1, 1 }, second = { 2, 2, 2, 2, 2, 2, 2, 2 };
                // The two addresses sent with the same hashed id end up in one group, in arrival
                // order.
                host.Data.NodeAddFrameInfo(bus, null, first, new byte[] { 0, 0, 0, 0, 0, 1 });
                host.Data.NodeAddFrameInfo(bus, null, first, new byte[] { 0, 0, 0, 0, 0, 2 });
                // A null hashed id still forms a group, shown as an empty id.
                host.Data.NodeAddFrameInfo(bus, null, null, new byte[] { 0, 0, 0, 0, 0, 3 });
                // A null address opens the group for the second id without adding an entry, so
                // address 04 joins it.
                host.Data.NodeAddFrameInfo(bus, null, second, null);
                host.Data.NodeAddFrameInfo(bus, null, second, new byte[] { 0, 0, 0, 0, 0, 4 });
                // Each entry reads id, colon, then its addresses joined by commas: uppercase hex
                // bytes separated by colons.
                Assert.Equal(new[] { "0101010101010101:00:00:00:00:00:01,00:00:00:00:00:02", ":00:00:00:00:00:03", "0202020202020202:00:00:00:00:00:04" },
                    host.Row(0).AdressHashedIds.Select(h => h.HashedId8 + ":" + string.Join(",", h.AddressList.Select(a => a.Address))));
            }
        }

        [Fact]
        public void PopupRefusesInvalidAddresses()
        {
            using (Host host = new Host())
            {
                host.Import();
                UC_MACAddresses panel = JobTests.OpenAddresses(host, 0);
                ErrorProvider errors = JobTests.Field<ErrorProvider>(panel, "errorProvider");
                MaskedTextBox address = JobTests.Field<MaskedTextBox>(panel, "mtAddress");
                // Both an empty field and a non-hex digit (G) are refused with the same error.
                foreach (string typed in new[] { "", "001A2B3C4D5G" })
                {
                    address.Text = typed;
                    JobTests.Field<Button>(panel, "btnAdd").PerformClick();
                    Assert.Equal("Please enter a valid MAC address", errors.GetError(address));
                }
                DevExpress.XtraGrid.Views.Grid.GridView addresses = JobTests.Field<DevExpress.XtraGrid.Views.Grid.GridView>(panel, "mGridViewAddresses");
                // The hyphenated form fails in the grid too, because only the colon form counts as
                // valid.
                Assert.False(Host.Edit(addresses, 0, "Address", "00-1A-2B-3C-4D-5E"));
                Assert.Equal("Please enter a valid MAC address", addresses.ActiveEditor.ErrorText);
                // The node still holds its two imported entries, so no rejected address was
                // stored.
                Assert.Equal(2, host.Node("Station_1").Infos.Count);
            }
        }

        [Fact]
        public void FormatUtilReadsHexAndChecksAddresses()
        {
            // Two hex digits make one byte, so 16 digits give 8 bytes and 12 give 6.
            Assert.Equal(new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77 }, FormatUtil.GetBytes("0011223344556677"));
            Assert.Equal(new byte[] { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E }, FormatUtil.GetBytes("001A2B3C4D5E"));
            // Colons are skipped, and the result equals the unseparated form.
            Assert.Equal(new byte[] { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E }, FormatUtil.GetBytes("00:1A:2B:3C:4D:5E"));
            Assert.Empty(FormatUtil.GetBytes(""));

            // Letter case doesn't matter, and the second argument names the separator.
            Assert.True(FormatUtil.IsHexAddress("00:1a:2B:3C:4D:5E", ":"));
            Assert.True(FormatUtil.IsHexAddress("001A2B3C4D5E", ""));
            Assert.False(FormatUtil.IsHexAddress("", ":"));
            // Five or seven groups, the wrong separator, or a non-hex digit each fail.
            Assert.False(FormatUtil.IsHexAddress("00:1A:2B:3C:4D", ":"));
            Assert.False(FormatUtil.IsHexAddress("00:1A:2B:3C:4D:5E:6F", ":"));
            Assert.False(FormatUtil.IsHexAddress("00-1A-2B-3C-4D-5E", ":"));
            Assert.False(FormatUtil.IsHexAddress("00:1A:2B:3C:4D:5G", ":"));
        }
    }
}
