using DevExpress.XtraBars.Docking2010.Views.Tabbed;

namespace CycliLab.DetailView
{
    partial class DocumentManagerControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DocumentManager = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.TabbedView = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.DocumentManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabbedView)).BeginInit();
            this.SuspendLayout();
            // 
            // DocumentManager
            // 
            this.DocumentManager.ContainerControl = this;
            this.DocumentManager.View = this.TabbedView;
            this.DocumentManager.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.TabbedView});
            this.DocumentManager.DocumentActivate += DocumentManager_DocumentActivate;
            // 
            // TabbedView
            // 
            this.TabbedView.DocumentProperties.AllowPin = true;
            this.TabbedView.EnableFreeLayoutMode = DevExpress.Utils.DefaultBoolean.True;
            this.TabbedView.DocumentAdded += TabbedView_DocumentAdded;
            this.TabbedView.DocumentClosing += TabbedView_DocumentClosing;
            // 
            // DocumentManagerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DocumentManagerControl";
            this.Size = new System.Drawing.Size(486, 258);
            ((System.ComponentModel.ISupportInitialize)(this.DocumentManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabbedView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraBars.Docking2010.DocumentManager DocumentManager;
        private TabbedView TabbedView;
    }
}
