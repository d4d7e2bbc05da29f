// Stand-in for the host's car-to-x data manager: its nodes, frame infos, global options and user
// cache file, kept in memory and reported through the same events the host raises. The user cache
// file is plain text, one node a line, fields separated by ';':
//   db;<device id>;<database name>;<name>
//   its;<device id>;<name>;<colour 0x00RRGGBB in hex>;<pin 0|1>;<trace 0|1>;<assigned db device id or empty>;<frame infos>
// Frame infos are "<hashed id>/<address>" joined by ',', in hex; an empty side is not set.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Vector.CANalyzer.Wlan
{
    [Flags]
    public enum Car2xEventType
    {
        CSBT_CAR2XNODE_CREATED = 1,
        CSBT_CAR2XNODE_ADDFI = 2,
        CSBT_CAR2XNODE_STATUSUPDATE = 4,
    }

    /// <summary>Which fields of a frame info a delete compares.</summary>
    [Flags]
    public enum VFrameInfoMask
    {
        HashedId = 2,
        Adress = 4,
    }

    public interface ICar2xFrameInfo
    {
        byte[] HashedId8 { get; }
        byte[] GnMacAddress { get; }
    }

    public interface ICar2xNode
    {
        uint DeviceId { get; }
        string Name { get; }
        string DatabaseName { get; }
        bool IsItsNode { get; }
        uint Color { get; }
        bool Pin { get; }
        bool TraceHighlight { get; }
        ICar2xNode AssignedNode { get; }
        IEnumerable<ICar2xFrameInfo> FrameInfos { get; }
    }

    public interface ICar2xDataManager
    {
        event EventHandler<Car2xNodeEventArgs> OnCar2xDatamanagerNodeUpdate;
        event EventHandler OnCar2xDatamanagerReset;
        void NodeAddFrameInfo(ICar2xNode node, byte[] mac, byte[] hashedId8, byte[] gnMac);
        void NodeDelFrameInfo(ICar2xNode node, byte[] mac, byte[] hashedId8, byte[] gnMac, VFrameInfoMask mask = VFrameInfoMask.HashedId);
        bool NodeDelete(ICar2xNode node);
        void NodeAssign(ICar2xNode dbNode, ICar2xNode itsNode);
        void NodeRename(ICar2xNode node, string name);
        void NodePin(ICar2xNode node, bool pin);
        void NodeSetTraceHighlight(ICar2xNode node, bool trace);
        void NodeSetColor(ICar2xNode node, uint color);
        void Reset();
        void LoadNodeUserCacheFile();
        void SaveNodeUserCacheFile();
        Car2xGlobalOptions GetGlobalOptions();
    }

    public class Car2xNodeEventArgs : EventArgs
    {
        public Car2xNodeEventArgs(ICar2xNode node, Car2xEventType eventType) { Node = node; EventType = eventType; }
        public ICar2xNode Node { get; }
        public Car2xEventType EventType { get; }
    }

    public class Car2xGlobalOptions
    {
        public bool NodeCacheEnabled { get; set; } = true;
        public bool NodeUserCacheEnabled { get; set; }
        public bool TraceHighlightStation { get; set; } = true;
    }

    public class Car2xFrameInfo : ICar2xFrameInfo
    {
        public byte[] HashedId8 { get; set; }
        public byte[] GnMacAddress { get; set; }
    }

    public class Car2xNode : ICar2xNode
    {
        public uint DeviceId { get; set; }
        public string Name { get; set; }
        public string DatabaseName { get; set; }
        public bool IsItsNode { get; set; }
        public uint Color { get; set; }
        public bool Pin { get; set; }
        public bool TraceHighlight { get; set; }
        public ICar2xNode AssignedNode { get; set; }
        public List<Car2xFrameInfo> Infos { get; } = new List<Car2xFrameInfo>();
        public IEnumerable<ICar2xFrameInfo> FrameInfos { get { return Infos; } }
    }

    public class Car2xDataManager : ICar2xDataManager
    {
        readonly List<Car2xNode> mNodes = new List<Car2xNode>();
        readonly Car2xGlobalOptions mOptions = new Car2xGlobalOptions();
        readonly string mUserCacheFile;

        public Car2xDataManager(string userCacheFile) { mUserCacheFile = userCacheFile; }

        public event EventHandler<Car2xNodeEventArgs> OnCar2xDatamanagerNodeUpdate;
        public event EventHandler OnCar2xDatamanagerReset;

        public IList<Car2xNode> Nodes { get { return mNodes.AsReadOnly(); } }

        /// <summary>The host creates a node, as when it sees a station or loads a database.</summary>
        public Car2xNode AddNode(Car2xNode node)
        {
            mNodes.Add(node);
            Raise(node, Car2xEventType.CSBT_CAR2XNODE_CREATED);
            return node;
        }

        public void NodeAddFrameInfo(ICar2xNode node, byte[] mac, byte[] hashedId8, byte[] gnMac)
        {
            Car2xNode n = (Car2xNode)node;
            byte[] hashed = NotEmpty(hashedId8), address = NotEmpty(gnMac);
            if (hashed != null || address != null)
            {
                bool known = n.Infos.Any(f => Same(f.HashedId8, hashed) && (address == null || Same(f.GnMacAddress, address)));
                Car2xFrameInfo idOnly = n.Infos.FirstOrDefault(f => hashed != null && f.GnMacAddress == null && Same(f.HashedId8, hashed));
                if (!known && idOnly != null)
                    idOnly.GnMacAddress = address;
                else if (!known)
                    n.Infos.Add(new Car2xFrameInfo { HashedId8 = hashed, GnMacAddress = address });
            }
            Raise(n, Car2xEventType.CSBT_CAR2XNODE_ADDFI);
        }

        public void NodeDelFrameInfo(ICar2xNode node, byte[] mac, byte[] hashedId8, byte[] gnMac, VFrameInfoMask mask = VFrameInfoMask.HashedId)
        {
            Car2xNode n = (Car2xNode)node;
            byte[] hashed = NotEmpty(hashedId8), address = NotEmpty(gnMac);
            n.Infos.RemoveAll(f => ((mask & VFrameInfoMask.HashedId) == 0 || Same(f.HashedId8, hashed))
                && ((mask & VFrameInfoMask.Adress) == 0 || Same(f.GnMacAddress, address)));
            Raise(n, Car2xEventType.CSBT_CAR2XNODE_ADDFI);
        }

        public bool NodeDelete(ICar2xNode node) { return mNodes.Remove((Car2xNode)node); }

        public void NodeAssign(ICar2xNode dbNode, ICar2xNode itsNode)
        {
            List<Car2xNode> changed = itsNode != null ? new List<Car2xNode> { (Car2xNode)itsNode }
                : mNodes.Where(n => n.IsItsNode && n.AssignedNode == dbNode).ToList();
            foreach (Car2xNode n in changed)
            {
                n.AssignedNode = itsNode != null ? dbNode : null;
                Raise(n, Car2xEventType.CSBT_CAR2XNODE_STATUSUPDATE);
            }
        }

        public void NodeRename(ICar2xNode node, string name) { Update(node, n => n.Name = name); }
        public void NodePin(ICar2xNode node, bool pin) { Update(node, n => n.Pin = pin); }
        public void NodeSetTraceHighlight(ICar2xNode node, bool trace) { Update(node, n => n.TraceHighlight = trace); }
        public void NodeSetColor(ICar2xNode node, uint color) { Update(node, n => n.Color = color); }

        public void Reset()
        {
            mNodes.Clear();
            OnCar2xDatamanagerReset?.Invoke(this, EventArgs.Empty);
        }

        public Car2xGlobalOptions GetGlobalOptions() { return mOptions; }

        public void LoadNodeUserCacheFile()
        {
            string[][] lines = File.ReadAllLines(mUserCacheFile).Where(l => l.Trim().Length > 0 && !l.StartsWith("#"))
                .Select(l => l.Split(';')).ToArray();
            Dictionary<uint, Car2xNode> dbNodes = new Dictionary<uint, Car2xNode>();
            foreach (string[] f in lines.Where(f => f[0] == "db"))
                dbNodes[uint.Parse(f[1])] = AddNode(new Car2xNode { DeviceId = uint.Parse(f[1]), DatabaseName = f[2], Name = f[3] });
            foreach (string[] f in lines.Where(f => f[0] == "its"))
            {
                Car2xNode node = new Car2xNode
                {
                    IsItsNode = true, DeviceId = uint.Parse(f[1]), Name = f[2],
                    Color = uint.Parse(f[3], NumberStyles.HexNumber), Pin = f[4] == "1", TraceHighlight = f[5] == "1",
                    AssignedNode = f[6].Length > 0 ? dbNodes[uint.Parse(f[6])] : null,
                };
                foreach (string info in f[7].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] parts = info.Split('/');
                    node.Infos.Add(new Car2xFrameInfo { HashedId8 = NotEmpty(Bytes(parts[0])), GnMacAddress = NotEmpty(Bytes(parts[1])) });
                }
                AddNode(node);
            }
        }

        public void SaveNodeUserCacheFile()
        {
            IEnumerable<string> lines = mNodes.Where(n => !n.IsItsNode).Select(n => string.Join(";", "db", n.DeviceId, n.DatabaseName, n.Name))
                .Concat(mNodes.Where(n => n.IsItsNode).Select(n => string.Join(";", "its", n.DeviceId, n.Name, n.Color.ToString("X8"),
                    n.Pin ? 1 : 0, n.TraceHighlight ? 1 : 0, n.AssignedNode == null ? "" : n.AssignedNode.DeviceId.ToString(),
                    string.Join(",", n.Infos.Select(i => Hex(i.HashedId8) + "/" + Hex(i.GnMacAddress))))));
            File.WriteAllLines(mUserCacheFile, lines);
        }

        void Update(ICar2xNode node, Action<Car2xNode> change)
        {
            change((Car2xNode)node);
            Raise(node, Car2xEventType.CSBT_CAR2XNODE_STATUSUPDATE);
        }

        void Raise(ICar2xNode node, Car2xEventType type)
        {
            OnCar2xDatamanagerNodeUpdate?.Invoke(this, new Car2xNodeEventArgs(node, type));
        }

        static byte[] NotEmpty(byte[] bytes) { return bytes == null || bytes.Length == 0 ? null : bytes; }
        static bool Same(byte[] a, byte[] b) { return a == null ? b == null : b != null && a.SequenceEqual(b); }
        static string Hex(byte[] bytes) { return bytes == null ? "" : string.Concat(bytes.Select(b => b.ToString("X2"))); }
        static byte[] Bytes(string hex)
        {
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
        }
    }
}
