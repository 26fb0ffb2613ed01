/*
 * Supplies the plot's right-click menu. A list of label and action items is filled with the
 * standard entries on construction and on Reset. Each time the menu opens at a pixel, that list is
 * turned into a new ContextMenuStrip. Almost every action forwards to the owning plot control,
 * which does the scaling, settings, legend, saving and export work; only the clipboard copy
 * renders the plot here. Callers may Clear, Add or remove items between openings, and the changes
 * show on the next opening.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ScottPlot;

namespace Entities.UIBuilder.Graphs;

internal class GarteniaMenuControl : IPlotMenu
{
    private static readonly string _saveImage = "Save Image";
    private static readonly string _saveImageAsDefault = "Save Image as Default";
    private static readonly string _saveAsCSV = "Save as CSV";
    private static readonly string _copyToClipboard = "Copy to Clipboard";
    private static readonly string _autoscale = "Autoscale";
    private static readonly string _manualScale = "Scale Manually";
    private static readonly string _graphSettings = "Change Graph Visuals";
    /// <summary>
    /// Owning control: the menu is shown on it, plots are looked up through it, and most actions
    /// call back into it.
    /// </summary>
    private readonly GarteniaPlotControl _plotControl;
    private static readonly string _detachLegend = "Detach Legend and Choose Data";

    /// <summary>
    /// The order of this list is the order of the menu entries.
    /// </summary>
    public List<ContextMenuItem> ContextMenuItems { get; set; } = new();

    public GarteniaMenuControl(GarteniaPlotControl control)
    {
        _plotControl = control;
        // Filling the list here means a new menu starts with the standard items instead of being
        // empty.
        Reset();
    }

    public List<ContextMenuItem> StandardContextMenuItems()
    {
        var saveImage = new ContextMenuItem {Label = _saveImage, OnInvoke = OpenSaveImageDialog};
        var saveImageDefault = new ContextMenuItem {Label = _saveImageAsDefault, OnInvoke = SaveImageAsDefault};
        var saveCSV = new ContextMenuItem {Label = _saveAsCSV, OnInvoke = SaveAsCSV};
        var copyPng = new ContextMenuItem {Label = _copyToClipboard, OnInvoke = CopyImageToClipboard};
        var autoScale = new ContextMenuItem {Label = _autoscale, OnInvoke = Autoscale};
        var manualScale = new ContextMenuItem {Label = _manualScale, OnInvoke = ManualScale};
        var graphSettings = new ContextMenuItem {Label = _graphSettings, OnInvoke = AdjustGraphSettings};
        var detachLegend = new ContextMenuItem {Label = _detachLegend, OnInvoke = LaunchDetachedLegend};
        // One separator instance is listed three times. GetContextMenu creates a new
        // ToolStripSeparator for every occurrence, so each one still draws its own line.
        var separator = new ContextMenuItem { IsSeparator = true};

        var contextMenuItems = new List<ContextMenuItem>
        {
            autoScale, 
            manualScale,
            separator,
            graphSettings,
            detachLegend,
            separator,
            copyPng,
            separator,
            saveImage, 
            saveImageDefault, 
            saveCSV
        };

        return contextMenuItems;
    }

    private static void CopyImageToClipboard(Plot plot)
    {
        // Renders at the figure size of the last render, so the copied image has the pixel size of
        // the plot as last drawn.
        using (var ms = new MemoryStream(plot.GetImageBytes((int)plot.RenderManager.LastRender.FigureRect.Size.Width, (int)plot.RenderManager.LastRender.FigureRect.Size.Height)))
        using (var image = new Bitmap(ms))
        {
            Clipboard.SetImage(image);
        }
    }

    private void Autoscale(Plot plot)
    {
        _plotControl.AutoScale();
    }

    private void ManualScale(Plot plot)
    {
        _plotControl.ManualScale();
    }

    private void OpenSaveImageDialog(Plot plot)
    {
        _plotControl.SaveImageAs();
    }

    private void SaveImageAsDefault(Plot plot)
    {
        _plotControl.SaveAsDefaultImage();
    }

    private void SaveAsCSV(Plot plot)
    {
        _plotControl.SaveAsCSV();
    }

    private void LaunchDetachedLegend(Plot plot)
    {
        _plotControl.DetachLegend();
    }

    private void AdjustGraphSettings(Plot plot)
    {
        _plotControl.AdjustGraphSettings();
    }

    /// <summary>
    /// The strip is rebuilt from the current list on every opening. Each click handler captures its
    /// own item and the plot the menu was opened on.
    /// </summary>
    private ContextMenuStrip GetContextMenu(Plot plot)
    {
        ContextMenuStrip ctx = new ContextMenuStrip();
        foreach (ContextMenuItem item in ContextMenuItems)
        {
            if (item.IsSeparator)
            {
                ctx.Items.Add(new ToolStripSeparator());
            }
            else
            {
                ToolStripMenuItem toolStripItem = new(item.Label);
                toolStripItem.Click += (s, e) => { item.OnInvoke(plot); };
                ctx.Items.Add(toolStripItem);
            }
        }

        return ctx;
    }

    public void ShowContextMenu(Pixel pixel)
    {
        Plot plot = _plotControl.GetPlotAtPixel(pixel);

        // Nothing is shown when no plot lies under the cursor or when the list has been cleared.
        if (plot is null || ContextMenuItems.Count == 0)
            return;

        ContextMenuStrip ctx = GetContextMenu(plot);
        // The pixel coordinates are truncated to integers and treated as relative to the plot
        // control.
        ctx.Show(_plotControl, new Point((int)pixel.X, (int)pixel.Y));
    }

    public void Reset()
    {
        Clear();
        ContextMenuItems.AddRange(StandardContextMenuItems());
    }

    public void Clear()
    {
        ContextMenuItems.Clear();
    }

    /// <summary>
    /// Appends to the end of the list, after the standard export items unless Clear was called
    /// first.
    /// </summary>
    public void Add(string Label, Action<Plot> action)
    {
        ContextMenuItems.Add(
            new ContextMenuItem
            {
                Label = Label,
                OnInvoke = action
            });
    }

    public void AddSeparator()
    {
        ContextMenuItems.Add(new ContextMenuItem {IsSeparator = true});
    }

    /// <summary>
    /// Matches on the label text, so only the first item with that label is removed.
    /// </summary>
    public void RemoveDetachLegend()
    {
        ContextMenuItem itemToRemove = ContextMenuItems.Find(x => x.Label == _detachLegend);
        ContextMenuItems.Remove(itemToRemove);
    }

    /// <summary>
    /// Removes CSV export and default-image saving, but keeps Save Image and the clipboard copy.
    /// </summary>
    public void RemoveExports()
    {
        ContextMenuItem save = ContextMenuItems.Find(x => x.Label == _saveAsCSV);
        ContextMenuItems.Remove(save);
        ContextMenuItem saveDefault = ContextMenuItems.Find(x => x.Label == _saveImageAsDefault);
        ContextMenuItems.Remove(saveDefault);
    }
}
