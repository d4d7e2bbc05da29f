namespace Vector.CANalyzer.Wlan.Types
{
    /// <summary>
    /// Wraps a database node for the node column. Two presenters of the same node are equal, so the
    /// combo box finds the item of a node that a fresh presenter stands for.
    /// </summary>
    public class DbNodeItemPresenter
    {
        public DbNodeItemPresenter(ICar2xNode node)
        {
            Car2xNode = node;
        }

        public ICar2xNode Car2xNode { get; private set; }

        public override bool Equals(object obj)
        {
            DbNodeItemPresenter other = obj as DbNodeItemPresenter;
            return other != null && Equals(other.Car2xNode, Car2xNode);
        }

        public override int GetHashCode()
        {
            return Car2xNode == null ? 0 : Car2xNode.GetHashCode();
        }
    }
}
