/*
 * Fills a VGridControl with rows built from parameters, keeping only those allowed by the access
 * mode and marked ShowInGrid. CreatePropertyGrid adds the rows flat, while CreateMethodGrid sorts
 * them into category rows. CreateMethodGrid adds the top-level categories in a fixed order, nests
 * some groups inside others, and hops to the grid's thread when needed. Between method-grid builds
 * the previous categories are kept, so each category reopens with the expanded state the user left
 * it in.
 */
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.FloatParameters;
using Entities.UIBuilder.DevExpressGridControls.EditorRows;

namespace Entities.UIBuilder.DevExpressGridControls;

/// <summary>
/// Class that allows one to build a property or method grid based on a list of parameters
/// </summary>
public class VGridBuilder
{
    /// <summary>
    /// Category rows of the last method grid build, keyed by group; SetRowExpandedAsPrevious reads
    /// it and CreateMethodGrid replaces it after each build.
    /// </summary>
    private Dictionary<ParameterGroup, CategoryRow> _parameterGroups = new Dictionary<ParameterGroup, CategoryRow>();
    
    /// <summary>
    /// Builds a property tree grid for the specified VGridControl using the provided parameters and access mode.
    /// </summary>
    /// <param name="gridControl">VGridControl to add rows to</param>
    /// <param name="parameters">List of parameters that are used to configure and extend the Grid</param>
    /// <param name="accessMode">Whether the parameter is a observer mode or control mode</param>
    public static void CreatePropertyGrid(VGridControl gridControl, List<GarteniaParameter> parameters, AccessMode accessMode)
    {
        // Clear the grid; to ensure there is no duplicate overlap
        gridControl.Rows.Clear();

        foreach (var parameter in parameters)
        {
            // Access modes are compared by their enum order: a parameter is shown when its mode is
            // at or below the requested one.
            if (parameter.AccessMode <= accessMode && parameter.ShowInGrid)
            {
                var row = parameter.GetComponent();
                gridControl.Rows.Add(row);
            }
        }
    }

    /// <summary>
    /// Builds a method tree grid for the specified VGridControl using the provided parameters and access mode.
    /// </summary>
    /// <param name="gridControl">VGridControl to add rows to; thread safe</param>
    /// <param name="parameters">List of parameters that are used to configure and extend the Grid</param>
    /// <param name="accessMode">Whether the parameter is a observer mode or control mode</param>
    public void CreateMethodGrid(VGridControl gridControl, List<GarteniaParameter> parameters, AccessMode accessMode)
    {
        // Clear the grid; to ensure there is no duplicate overlap
        if (gridControl.InvokeRequired)
        {
            gridControl.Invoke(() => gridControl.Rows.Clear());
        }
        else
        {
            gridControl.Rows.Clear();
        }
        
        // A fresh map is built because the old one must stay readable while the new categories
        // take their expanded state from it.
        Dictionary<ParameterGroup, CategoryRow> parameterGroups = new Dictionary<ParameterGroup, CategoryRow>();
        // Rows are grouped in parameter order, so each category's children appear in the order of
        // the list.
        foreach (var p in parameters)
        {
            // Only add valid parameters to the group
            if (p.AccessMode <= accessMode && p.ShowInGrid)
            {
                // Get category row
                CategoryRow category = GetOrCreateCategoryRow(parameterGroups, p.ParameterGroup);
                
                var row = p.GetComponent();
                category.ChildRows.Add(row);
            }
        }
        
        // Add directly to grid control
        if (gridControl.InvokeRequired)
        {
            gridControl.Invoke(() =>
            {
                AddCategoryRowsToMethodGridControl(gridControl, parameterGroups);
            });
        }
        else
        {
            AddCategoryRowsToMethodGridControl(gridControl, parameterGroups);
        }
        
        // Delete the groups
        _parameterGroups.Clear();
        // The swap comes after the rows are added; replacing the map earlier would make every
        // category fall back to its default expanded state.
        _parameterGroups = parameterGroups;
    }

    /// <summary>
    /// Adds the top-level categories in a fixed order whatever the parameter order was. A group
    /// that is neither in this sequence nor nested below one of these roots is built but never
    /// added to the grid.
    /// </summary>
    private void AddCategoryRowsToMethodGridControl(VGridControl gridControl, Dictionary<ParameterGroup, CategoryRow> groups)
    {
        if (groups.TryGetValue(ParameterGroup.Technique, out CategoryRow technique))
        {
            SetRowExpandedAsPrevious(technique, ParameterGroup.Technique, true);
            gridControl.Rows.Add(technique);
        }
        
        if (groups.TryGetValue(ParameterGroup.DataHandling, out CategoryRow dataHandling))
        {
            SetRowExpandedAsPrevious(dataHandling, ParameterGroup.DataHandling, true);
            gridControl.Rows.Add(dataHandling);
        }
        
        if (groups.TryGetValue(ParameterGroup.Configuration, out CategoryRow configuration))
        {
            SetRowExpandedAsPrevious(configuration, ParameterGroup.Configuration, true);
            gridControl.Rows.Add(configuration);
        }
        
        if (groups.TryGetValue(ParameterGroup.ApplyAndMeasure, out CategoryRow applyMeasure))
        {
            SetRowExpandedAsPrevious(applyMeasure, ParameterGroup.ApplyAndMeasure, true);
            gridControl.Rows.Add(applyMeasure);
        }

        // EISAndACMeasurement is nested under EISAndAC and starts collapsed; without the EISAndAC
        // root it is not shown.
        if (groups.TryGetValue(ParameterGroup.EISAndAC, out CategoryRow eisAndAcRoot))
        {
            SetRowExpandedAsPrevious(eisAndAcRoot, ParameterGroup.EISAndAC, true);
            foreach (var (key, value) in groups)
            {
                if (key == ParameterGroup.EISAndACMeasurement)
                {
                    SetRowExpandedAsPrevious(value, key, false);
                    eisAndAcRoot.ChildRows.Add(value);
                }
            }
            gridControl.Rows.Add(eisAndAcRoot);
        }
        
        if (groups.TryGetValue(ParameterGroup.PreAndPostMeasurement, out CategoryRow preAndPost))
        {
            SetRowExpandedAsPrevious(preAndPost, ParameterGroup.PreAndPostMeasurement, true);
            gridControl.Rows.Add(preAndPost);
        }
        
        if (groups.TryGetValue(ParameterGroup.OptionsAndModulesGeneral, out CategoryRow optionsAndModulesGeneral))
        {
            SetRowExpandedAsPrevious(optionsAndModulesGeneral, ParameterGroup.OptionsAndModulesGeneral, true);
            foreach (var (key, value) in groups)
            {
                // These display groups are nested under OptionsAndModulesGeneral, start collapsed,
                // and follow the dictionary's enumeration order.
                if (key is ParameterGroup.Colors or ParameterGroup.Xaxis or ParameterGroup.Yaxis or ParameterGroup.Magnitude or ParameterGroup.Phase or ParameterGroup.Ep or ParameterGroup.Ip)
                {
                    SetRowExpandedAsPrevious(value, key, false);
                    optionsAndModulesGeneral.ChildRows.Add(value);
                }
            }
            gridControl.Rows.Add(optionsAndModulesGeneral);
        }
        
        if (groups.TryGetValue(ParameterGroup.Service, out CategoryRow service))
        {
            SetRowExpandedAsPrevious(service, ParameterGroup.Service, true);
            gridControl.Rows.Add(service);
        }
    }
    
    /// <summary>
    /// Copies Expanded from the same group's row in the previous build; otherwise uses the default,
    /// e.g. true for a root on the first build.
    /// </summary>
    private void SetRowExpandedAsPrevious(CategoryRow row, ParameterGroup parameterGroup, bool defaultExpanded = true)
    {
        if (_parameterGroups.TryGetValue(parameterGroup, out CategoryRow oldRow))
        {
            row.Expanded = oldRow.Expanded;
        }
        else
        {
            row.Expanded = defaultExpanded;
        }
    }
    
    /// <summary>
    /// Tries to get a <see cref="CategoryRow">CategoryRow</see> that is consistent with the given <see cref="ParameterGroup">ParameterGroup</see>
    /// </summary>
    /// <param name="groups">List of all possible groups</param>
    /// <param name="parameterGroup">The parameter group to find</param>
    /// <returns>The values if found, the value is added as seen in the description</returns>
    private static CategoryRow GetOrCreateCategoryRow(Dictionary<ParameterGroup, CategoryRow> groups, ParameterGroup parameterGroup)
    {
        if (groups.TryGetValue(parameterGroup, out var group))
        {
            return group;
        }
        
        // TryAdd follows a failed lookup on a map used by one thread, so it succeeds and the throw
        // below is not reached in that flow.
        if (groups.TryAdd(parameterGroup, new CategoryRow(parameterGroup.GetEnumDescription()){Height = 27}))
        {
            return groups[parameterGroup];
        }

        throw new ArgumentException($"Could not find or create {parameterGroup}");
    }
}
