/*
 * Finds the presenter whose Car2xNode equals the given node by linear search, returning the first
 * match or null.
 */
using System;
using System.Collections.Generic;

namespace Vector.CANalyzer.Wlan.Types
{
    public class PresensterUtillity
    {
        public static ITSNodeItemPresenter GetPresenter(ICar2xNode node, IList<ITSNodeItemPresenter> presenters)
        {
            foreach (ITSNodeItemPresenter presenter in presenters)
            {
                if (presenter.Car2xNode.Equals(node))
                    return presenter;
            }

            return null;
        }

    }
}
