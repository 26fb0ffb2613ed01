// Stands in for the DevExpress container controls PanelControl, GroupControl, XtraForm and
// XtraUserControl on their WinForms counterparts (Panel, Form, UserControl), applying the
// Appearance and border settings the designer files give them.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>A panel with a DevExpress border style and an Appearance (back colour...).</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles _borderStyle = BorderStyles.Default;

        public PanelControl()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public new BorderStyles BorderStyle
        {
            get => _borderStyle;
            set
            {
                _borderStyle = value;
                base.BorderStyle = value switch
                {
                    BorderStyles.NoBorder => System.Windows.Forms.BorderStyle.None,
                    BorderStyles.Style3D => System.Windows.Forms.BorderStyle.Fixed3D,
                    _ => System.Windows.Forms.BorderStyle.FixedSingle,
                };
            }
        }

        public void BeginInit() { }

        public void EndInit() => Appearance.ApplyTo(this);
    }

    /// <summary>A panel with a caption bar (hidden by ShowCaption = false).</summary>
    public class GroupControl : Panel, ISupportInitialize
    {
        private bool _showCaption = true;

        public GroupControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            UpdateCaptionPadding();
        }

        public GroupStyle GroupStyle { get; set; } = GroupStyle.Default;

        public bool ShowCaption
        {
            get => _showCaption;
            set { _showCaption = value; UpdateCaptionPadding(); Invalidate(); }
        }

        private int CaptionHeight => Font.Height + 6;

        private void UpdateCaptionPadding() => Padding = new Padding(2, _showCaption ? CaptionHeight : 2, 2, 2);

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            using var pen = new Pen(SystemColors.ControlDark);
            e.Graphics.DrawRectangle(pen, bounds);
            if (!_showCaption) return;
            var caption = new Rectangle(0, 0, Width, CaptionHeight);
            using (var brush = new SolidBrush(SystemColors.ControlLight)) e.Graphics.FillRectangle(brush, caption);
            e.Graphics.DrawLine(pen, 0, CaptionHeight, Width, CaptionHeight);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(6, 0, Width - 12, CaptionHeight), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>Icon settings of an XtraForm; the icon goes onto the form.</summary>
    public class FormIconOptions
    {
        private readonly Form _form;

        internal FormIconOptions(Form form) { _form = form; }

        public Icon Icon
        {
            get => _form.Icon;
            set => _form.Icon = value;
        }
    }

    /// <summary>The program's main window base: a Form with IconOptions.</summary>
    public class XtraForm : Form
    {
        public XtraForm() { IconOptions = new FormIconOptions(this); }

        public FormIconOptions IconOptions { get; }
    }

    /// <summary>A user control base for the program's own composite controls.</summary>
    public class XtraUserControl : UserControl
    {
    }
}
