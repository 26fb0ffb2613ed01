// Stands in for the DevExpress LabelControl and SimpleButton on the WinForms Label and Button,
// with their Appearance, ImageOptions (SVG icons: not drawn), ToolTip and StyleController.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraEditors
{
    /// <summary>A text label whose Appearance (font, colours, alignment) is applied to it.</summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) =>
            {
                Appearance.ApplyTo(this);
                if (Appearance.Options.UseTextOptions) TextAlign = Appearance.ContentAlignment;
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>Picture settings of a SimpleButton.</summary>
    public class SimpleButtonImageOptions
    {
        public SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public Image Image { get; set; }
    }

    /// <summary>A push button with a tool tip and DevExpress image options.</summary>
    public class SimpleButton : Button
    {
        private static readonly System.Windows.Forms.ToolTip SharedToolTip = new System.Windows.Forms.ToolTip();
        private string _toolTip = "";

        public SimpleButton()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>
        /// Keeps the designer's size when a form scales to its font: Mono draws no caption on a button
        /// lower than 22 px, and its fonts (7×14) shrink the designers' 7×15 forms below that.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            Size size = Size;
            base.ScaleControl(factor, specified);
            Size = size;
        }

        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public IStyleController StyleController { get; set; }

        public string ToolTip
        {
            get => _toolTip;
            set { _toolTip = value ?? ""; SharedToolTip.SetToolTip(this, _toolTip); }
        }
    }
}
