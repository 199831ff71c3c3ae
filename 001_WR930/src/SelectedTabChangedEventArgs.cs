/*
 * Event data that carries the TabStripButton which became selected when a tab-change event fires.
 */
using System;
using System.Windows.Forms;

namespace WR930
{
    public class SelectedTabChangedEventArgs : EventArgs
    {
        public readonly TabStripButton SelectedTab;

        public SelectedTabChangedEventArgs(TabStripButton tab)
        {
            SelectedTab = tab;
        }
    }


}
