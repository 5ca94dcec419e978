using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace AE.HillValley.Helpers
{
  /// <summary>
  /// Puts a select-all check box over the header cell of the column named by RelativeColumnName.
  /// The box is added to the Grid holding the RadGridView and moved on each layout pass.
  /// </summary>
  public static class CreateGridViewColumnHeaderCheckBoxBehaviour
  {
    public static readonly DependencyProperty RelativeColumnNameProperty =
            DependencyProperty.RegisterAttached(
            "RelativeColumnName", typeof(string), typeof(CreateGridViewColumnHeaderCheckBoxBehaviour),
            new PropertyMetadata(new PropertyChangedCallback(OnControlToMovePropertyChanged)));

    /// <summary>
    /// Grids whose column was found and which take part in layout handling.
    /// </summary>
    private static readonly List<DependencyObject> _loaded = new List<DependencyObject>();

    /// <summary>
    /// Each grid's own check box, hosted in that grid's parent. The column index is static, so
    /// every grid using this behaviour shares it.
    /// </summary>
    private static readonly Dictionary<RadGridView, CheckBox> _checkBoxes = new Dictionary<RadGridView, CheckBox>();

    public static string GetRelativeColumnName(DependencyObject obj)
    {
      return (string)obj.GetValue(RelativeColumnNameProperty);
    }

    public static void SetRelativeColumnName(DependencyObject obj, string value)
    {
      obj.SetValue(RelativeColumnNameProperty, value);
    }

    /// <summary>
    /// Set by the first grid that finds its column. It is not cleared on unload, so later grids
    /// reuse it.
    /// </summary>
    private static int? RelativeColumnIndex { get; set; }

    private static void OnControlToMovePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
    {
      var grid = d as RadGridView;
      if (grid != null && !_loaded.Contains(grid))
      {
        grid.Loaded += RadGridView_Loaded;
        grid.Unloaded += RadGridView_Unloaded;
      }
    }

    private static void RadGridView_Loaded(object sender, RoutedEventArgs args)
    {
      var grid = sender as RadGridView;
      if (grid != null && !string.IsNullOrEmpty(GetRelativeColumnName(grid)))
      {
        if (!RelativeColumnIndex.HasValue)
          GetColumnDisplayIndex(grid);

        // If the column is not found, the grid is not added. Loaded is still removed below, so it
        // is not tried again.
        if (RelativeColumnIndex.HasValue)
        {
          _loaded.Add(grid);
          grid.LayoutUpdated += RadGridView_LayoutUpdated;
        }

        // Detach events after to prevent multiple setup of events
        grid.Loaded -= RadGridView_Loaded;
      }
    }

    private static void RadGridView_Unloaded(object sender, RoutedEventArgs args)
    {
      var grid = sender as RadGridView;
      if (grid != null)
      {
        grid.Loaded -= RadGridView_Loaded;
        grid.Loaded += RadGridView_Loaded;
        grid.LayoutUpdated -= RadGridView_LayoutUpdated;
        // Dropping the reference makes the next layout pass create a new check box.
        _checkBoxes.Remove(grid);
        _loaded.Remove(grid);
      }

    }

    private static void RadGridView_LayoutUpdated(object sender, EventArgs e)
    {
      // Any registered grid's layout pass repositions the box of every registered grid, not only
      // the sender's.
      foreach (var grid in _loaded.OfType<RadGridView>())
      {
        if (!_checkBoxes.ContainsKey(grid))
          CreateCheckBoxInColumnHeader(grid);
        else
          MoveCheckBoxToNewPosition(grid);
      }
    }

    private static void GetColumnDisplayIndex(RadGridView grid)
    {
      if (grid == null)
        return;

      var theName = GetRelativeColumnName(grid);
      var colName = grid.Columns[GetRelativeColumnName(grid)];

      if (colName != null)
        RelativeColumnIndex = colName.DisplayIndex;
    }

    private static void CreateCheckBoxInColumnHeader(RadGridView grid)
    {
      if (grid == null)
        return;

      // Create a CheckBox on the fly and apply the style we've defined
      var checkBox =
      new CheckBox { Style = Application.Current.Resources["SelectAllCheckBoxStyle"] as Style };
      _checkBoxes[grid] = checkBox;

      // Get the Grid surrounding the RadGridView and add our CheckBox 
      var parent = VisualTreeHelper.GetParent(grid) as Grid;
      // If the grid's direct parent is not a Grid, the box is created but never shown.
      if (parent != null && !parent.Children.Contains(checkBox))
        parent.Children.Add(checkBox);

      MoveCheckBoxToNewPosition(grid);
    }

    private static void MoveCheckBoxToNewPosition(RadGridView grid)
    {
      CheckBox checkBox;
      if (grid != null && _checkBoxes.TryGetValue(grid, out checkBox))
      {
        // Get the header cell
        var headerCell = GetHeaderCell(grid);
        if (headerCell != null)
        {
          // Set our CheckBox position according to the header cell
          SetCheckBoxMargins(checkBox, GetGridViewHeaderCellPosition(grid, headerCell), headerCell.ActualWidth,
            headerCell.ActualHeight);
        }
      }
    }

    /// <summary>
    /// Returns the position of the header cell within the grid
    /// </summary>
    private static Point GetGridViewHeaderCellPosition(RadGridView grid, GridViewHeaderCell headerCell)
    {
      if (grid != null && headerCell != null)
      {
        // Since the RadGridView sits within the Grid we added the CheckBox to - get the grid
        // The CheckBox will be placed on top of the header we've stumbled across
        var parent = grid.GetVisualParent<Grid>();
        if (parent != null)
          return headerCell.TransformToAncestor(parent).Transform(new Point(0, 0));
      }

      // Without a position, the box goes to the top-left of its host.
      return new Point(0, 0);
    }

    /// <summary>
    /// Gets the header cell of the column we want - with the check box in the header.
    /// </summary>
    /// <param name="grid">The RadGridView</param>
    /// <returns>The appropriate header cell was wanted - otherwise null</returns>
    private static GridViewHeaderCell GetHeaderCell(RadGridView grid)
    {
      if (grid != null)
      {
        // Get the column and headercell which should host our CheckBox
        var column = grid.Columns[GetRelativeColumnName(grid)];
        if (column != null)
        {
          // Only header cells already in the visual tree can be found; if none match, the box is
          // not moved.
          return grid.ChildrenOfType<GridViewHeaderCell>().FirstOrDefault((c) => c.Column.Equals(column));
        }
      }
      return null;
    }

    /// <summary>
    /// Sets the margins of the CheckBox within the header
    /// </summary>
    private static void SetCheckBoxMargins(CheckBox checkBox, Point headerCellPosition, double headerWidth, double headerHeight)
    {
      // Centres the box on the cell. For example, a cell at X 100, width 40, and a box 16 wide
      // give a left margin of 100 + 20 - 8 = 112.
      checkBox.Margin =
        new Thickness(headerCellPosition.X + (headerWidth / 2) - (checkBox.ActualWidth / 2),
          headerCellPosition.Y + (headerHeight / 2) - (checkBox.ActualHeight / 2), 0, 0);
    }
  }
}
