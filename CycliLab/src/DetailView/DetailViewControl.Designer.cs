namespace CycliLab.DetailView;

internal partial class DetailViewControl
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        CurrentFormsPlot = new Entities.UIBuilder.Graphs.GarteniaPlotControl();
        PotentialFormsPlot = new Entities.UIBuilder.Graphs.GarteniaPlotControl();
        splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
        splitContainerControl1.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
        splitContainerControl1.Panel2.SuspendLayout();
        splitContainerControl1.SuspendLayout();
        SuspendLayout();

        CurrentFormsPlot.DisplayScale = 1F;
        CurrentFormsPlot.Dock = DockStyle.Fill;
        CurrentFormsPlot.Location = new Point(0, 0);
        CurrentFormsPlot.Name = "CurrentFormsPlot";
        CurrentFormsPlot.Size = new Size(840, 326);
        CurrentFormsPlot.TabIndex = 0;

        PotentialFormsPlot.DisplayScale = 1F;
        PotentialFormsPlot.Dock = DockStyle.Fill;
        PotentialFormsPlot.Location = new Point(0, 0);
        PotentialFormsPlot.Name = "PotentialFormsPlot";
        PotentialFormsPlot.Size = new Size(840, 348);
        PotentialFormsPlot.TabIndex = 1;

        splitContainerControl1.Dock = DockStyle.Fill;
        splitContainerControl1.Horizontal = false;
        splitContainerControl1.Location = new Point(0, 0);
        splitContainerControl1.Name = "splitContainerControl1";
        splitContainerControl1.Panel1.Controls.Add(CurrentFormsPlot);
        splitContainerControl1.Panel1.Text = "Panel1";
        splitContainerControl1.Panel2.Controls.Add(PotentialFormsPlot);
        splitContainerControl1.Panel2.Text = "Panel2";
        splitContainerControl1.Size = new Size(840, 684);
        splitContainerControl1.SplitterPosition = 400;
        splitContainerControl1.TabIndex = 2;

        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        Controls.Add(splitContainerControl1);
        Name = "DetailViewControl";
        Size = new Size(840, 684);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).EndInit();
        splitContainerControl1.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).EndInit();
        splitContainerControl1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
        splitContainerControl1.ResumeLayout(false);
        ResumeLayout(false);
    }

    #endregion

    private Entities.UIBuilder.Graphs.GarteniaPlotControl CurrentFormsPlot;
    private Entities.UIBuilder.Graphs.GarteniaPlotControl PotentialFormsPlot;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
}
