/*
 * Stands in for the DevExpress XtraTabPage (and its PageAppearance), built on the WinForms TabPage.
 * The PageClient appearance colours the page's client area when its UseBackColor option is on.
 */
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class PageAppearance
    {
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        public XtraTabPage()
        {
            Appearance.PageClient.Changed += (sender, e) => Appearance.PageClient.ApplyTo(this);
        }

        public PageAppearance Appearance { get; } = new PageAppearance();
    }
}
