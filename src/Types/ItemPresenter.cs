namespace Vector.CANalyzer.Wlan.Types
{
    /// <summary>
    /// Base of the items the grids show: an identifying text and a display name.
    /// </summary>
    public class ItemPresenter
    {
        public string Id { get; set; }

        public virtual string Name { get; set; }
    }
}
