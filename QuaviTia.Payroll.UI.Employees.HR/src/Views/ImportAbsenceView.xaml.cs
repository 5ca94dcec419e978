using System.Linq;
using Prism.Events;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Employees.HR.Events;
using QuaviTia.Payroll.UI.Employees.HR.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;
using Telerik.Windows.Controls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
  using System;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Controls.Primitives;
  using System.Windows.Media;

  /// <summary>
  /// ImportAbsenceView.xaml - interaction logic
  /// </summary>
  public partial class ImportAbsenceView
  {
    /// <summary>
    /// Initialises a new instance of the <see cref="ImportAbsenceView"/> class.
    /// </summary>
    /// <param name="eventAggregator">The event aggregator</param>
    public ImportAbsenceView(IEventAggregator eventAggregator)
    {
      InitializeComponent();

      // Both subscriptions move focus to cancel once an import or a rejection has finished.
      eventAggregator.GetEvent<ImportCompletedEvent>().Subscribe(() =>
      {
        this.CancelButton.Focus();
      });

      eventAggregator.GetEvent<RejectDataCompletedEvent>().Subscribe(() =>
      {
        this.CancelButton.Focus();
      });

    }

    /// <summary>
    /// Handle data loaded to update the selection count and track selection changes
    /// </summary>
    /// <param name="sender">RadGridView sender</param>
    /// <param name="e">Event arguments.</param>
    private void AbsenceGrid_OnDataLoaded(object sender, EventArgs e)
    {
      if (DataContext is ImportAbsenceViewModel importTransactionViewModel)
      {
        if (sender is RadGridView gridView)
        {
          importTransactionViewModel.UpdateSelectionCount();
          // Unsubscribing first keeps exactly one handler attached, because DataLoaded fires on
          // every reload and would otherwise add the handler again each time.
          gridView.SelectionChanged -= this.SelectionChanged;
          gridView.SelectionChanged += this.SelectionChanged;
        }
      }
    }

    private void SelectionChanged(object sender, SelectionChangeEventArgs e)
    {
      // Removals are applied before additions, so an item that appears in both lists ends up
      // checked.
      foreach (var removedItem in e.RemovedItems.OfType<ImportAbsenceWrapper>()) removedItem.IsSelected = false;
      foreach (var addItem in e.AddedItems.OfType<ImportAbsenceWrapper>()) addItem.IsSelected = true;
    }

    /// <summary>
    /// Handle the control loaded in the view and set focus
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments.</param>
    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
      // The focus target is the first ToggleButton inside the selector's template. If the template
      // has not been applied yet, nothing is found and focus is left unchanged.
      GetVisualChild<ToggleButton>(this.DropdownSelect)?.Focus();
    }

    /// <summary>
    /// Gets a visual child of a specified type
    /// </summary>
    /// <typeparam name="TChild">Type of T child</typeparam>
    /// <param name="parent">Visual parent.</param>
    /// <returns>A visual child of a specified type</returns>
    internal static TChild GetVisualChild<TChild>(DependencyObject parent) where TChild : Visual
    {
      // This is a depth-first search in child order. A match at a given level wins over anything
      // deeper in later siblings, and null is returned when nothing matches, including when the
      // parent has no children.
      return Enumerable.Range(0, VisualTreeHelper.GetChildrenCount(parent))
        .Select(i => VisualTreeHelper.GetChild(parent, i))
        .SelectMany(child => child is TChild t ? new[] { t } : new[] { GetVisualChild<TChild>(child) })
        .FirstOrDefault(x => x != null);
    }
  }
}
