// Stand-in for DevExpress.XtraBars.Ribbon (commercial, not served here): a ribbon is not
// rendered; the control only keeps the style it is given.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, MacOffice, Office2007, Office2010, Office2013, OfficeUniversal, TabletOffice }

    public class RibbonControl : Control
    {
        public RibbonControlStyle RibbonStyle { get; set; }
    }
}
