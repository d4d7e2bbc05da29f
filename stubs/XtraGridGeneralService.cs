// Stand-in for the host's shared grid service, which gives a grid view the host's row look.
using DevExpress.XtraGrid.Views.Grid;

namespace Vector.Common.DevExpress
{
    public class XtraGridGeneralService
    {
        readonly GridView mView;

        public XtraGridGeneralService(GridView view) { mView = view; }

        public void InitAppearance()
        {
            mView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(242, 245, 250);
            mView.RefreshData();
        }
    }
}
