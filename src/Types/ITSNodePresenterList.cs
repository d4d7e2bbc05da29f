/*
 * A bindable list of ITS node presenters that adds no members of its own.
 */
using System.ComponentModel;

namespace Vector.CANalyzer.Wlan.Types
{
    public class ITSNodePresenterList : BindingList<ITSNodeItemPresenter>
    {
        public ITSNodePresenterList()
        {
        }
    }
}
