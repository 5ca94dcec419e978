/*
 * Edits a List's cells in place by laying one column control over the focused sub item, filling it
 * from the sub item (push) and writing its value back (pull) when the row changes, the control
 * validates, or the grid loses focus. UpdateActiveControl chooses, shows, places and fills the
 * control, and ValidateActiveControl pulls the value back and may drop an empty trailing row. The
 * fields _oActiveControl, _oActiveSubItem and _oOriginalValue hold the editing session, and the
 * StateFlags bits in _eState guard against re-entry while the grid moves focus, removes rows or
 * forwards keys. New rows are appended on demand from mouse clicks below the last row,
 * Down/PageDown on the last row, Tab past the last cell and the context menu, unless the grid is
 * fixed size. Check boxes, radio buttons and owner-drawing IContainedControl columns are painted
 * into cells that are not being edited.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BelneLor.Common.DataBinding;
using BelneLor.Common.Helper;
namespace BelneLor.Common.Controls {
  ///
  /// A version of the List which allows entering data directly in-place in the Grid.
  ///
  /// 
  /// Each column may have a Control assigned which is shown over the focused sub item.
  /// A column Control can be of three kinds:
  /// 1. A standard Control, e.g. TextBox, CheckBox or RadioButton
  /// 2. A Control which implements IMultiContainedControl and spans multiple Columns
  /// 3. A Control which implements IContainedControl and is Owner Drawn when not focused.
  /// 
  /// The value is moved between the sub item and the control through the ControlMember of the column
  /// (the Text property by default) or through the PushData and PullData events.
  /// 
  [ToolboxBitmap(typeof(Grid),"Grid.Grid.bmp")]
  [Designer("System.Windows.Forms.Design.ParentControlDesigner, BelneLor.Common.Design.dll")]
  public class Grid : List {
    #region Fields

    /// <summary>
    /// Default ControlMember when a column names none; push, pull and OnIsEmpty look it up by
    /// reflection.
    /// </summary>
    private const string PROPERTY_TEXT = "Text";

    private Container components;
    /// <summary>
    /// Column control currently laid over the focused cell, or null; set in UpdateActiveControl and
    /// cleared by HideActiveControl, ResetFocus and RemoveEmptyItem.
    /// </summary>
    private Control _oActiveControl;
    /// <summary>
    /// Sub item edited by _oActiveControl; UpdateActiveControl sets the two together, but
    /// HideActiveControl clears only the control.
    /// </summary>
    private ListSubItem _oActiveSubItem;
    /// <summary>
    /// Bit set of StateFlags, read and written only through GetState and SetState.
    /// </summary>
    private StateFlags _eState;
    private SpecialKeys _eSpecialKeys;
    private bool _bShowContextMenuAdvancedOptions;
    private bool _bIsEmptyOnAnySubItem;
    /// <summary>
    /// One delegate instance, so that the -= in ShowActiveControl and HideActiveControl removes
    /// exactly the handler that += added.
    /// </summary>
    private EventHandler _oControlValidatedDelegate;
    /// <summary>
    /// Value last pushed into the control; IsModified compares against it, PullDataInternal
    /// restores it when ValueChanged rejects, and HideActiveControl resets it to null.
    /// </summary>
    private object _oOriginalValue;

    /// <summary>
    /// Created once in BuildContextMenu and added again each time the menu is rebuilt;
    /// ContextMenu_Popup sets their Enabled state.
    /// </summary>
    private MenuItem _oMenuItemUndo;
    private MenuItem _oMenuItemCut;
    private MenuItem _oMenuItemCopy;
    private MenuItem _oMenuItemPaste;
    private MenuItem _oMenuItemDelete;
    private MenuItem _oMenuItemSelectAll;
    private MenuItem _oMenuItemAddItem;
    private MenuItem _oMenuItemDeleteItem;

    /// <summary>
    /// Set when a header column drag ends; the next OnPaint re-places the active control because
    /// the column positions have moved.
    /// </summary>
    private bool _bUpdateOnNextPaint;
    #endregion

    #region Constructor, Destructor, InitializeComponent
    ///
    /// Creates the Grid Control
    ///
    public Grid() {
      // This call is required by the Windows.Forms Component Designer.
      InitializeComponent();

      // Sets up fields, base options and the event wiring the editing logic depends on.
      Init();
    }

    ///
    /// Release any resources in use by the Grid.
    ///
    ///
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) { 
          components.Dispose();
        }

        // Also disposes the context menu that ShowActiveControl builds on demand.
        if (ContextMenu != null) {
          ContextMenu.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent(){}

    #endregion

    #region Overriden List Property and Method Members
    [
    Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
    ]
    private bool ShowSizeGrip {
      // Inside Grid this name always reads false, whatever the base setting is.
      get { return false; }
    }

    [
    Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
    ]
    private MultiSelect AllowMultiSelect { 
      // Inside Grid this reads None; Init also sets base.AllowMultiSelect to None, so only one sub
      // item is selected at a time.
      get { return MultiSelect.None; }
    }

    [
    Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
    ]
    private View View {
      get { return View.List; }
    }

    ///
    /// The Grid displays the In-place editing controls on the first available sub item in a given
    /// row. The FullRowSelect option must be disabled to enable In-place editing.
    ///
    [
    DefaultValue(false),
    Category("Behaviour")
    ]
    public new bool FullRowSelect {
      // The setter discards the value, so the property keeps the false that Init writes to
      // base.FullRowSelect; in-place editing needs per-cell focus.
      set { /* ignore */ }
      get { return base.FullRowSelect; }
    }

    ///
    /// Determines if the gridlines are shown. The default value is Both.
    ///
    [
    DefaultValue(GridLines.Both),
    Category("Appearance")
    ]
    public new GridLines ShowGridLines {
      set { base.ShowGridLines = value; }
      get { return base.ShowGridLines; }
    }

    ///
    /// Defines the columns to be displayed.
    ///
    [
    DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
    Category("Appearance")
    ]
    public new GridColumnCollection Columns {
      set { base.Columns = value; }
      // The as cast yields null if the base collection is not a GridColumnCollection; Init
      // installs one.
      get { return base.Columns as GridColumnCollection; }
    }

    ///
    /// Indicates what special keyboard functionality is enabled for navigating cells.
    ///
    [
    Category("Behaviour"),
    DefaultValue(SpecialKeys.Default)
    ]
    public SpecialKeys SpecialKeys {
      get { return _eSpecialKeys; }
      set { _eSpecialKeys = value; }
    }

    ///
    /// Sets or gets the FixedSize property which defines if rows can be added.
    /// The Items.AllowNew property is also considered.
    ///
    [
    Category("Behaviour"),
    DefaultValue(false)
    ]
    public bool FixedSize {
      get {
        // Stored as a bit in _eState, not in a field of its own.
        return GetState(StateFlags.FixedSize);
      }
      set {
        SetState(StateFlags.FixedSize, value);
      }
    }

    ///
    /// Sets or gets the ShowContextMenuAdvancedOptions property which defines if Add/Delete
    /// options will be available through the context menu. The default is true.
    ///
    [
    DefaultValue(true),
    Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
    ]
    public bool ShowContextMenuAdvancedOptions {
      get { return _bShowContextMenuAdvancedOptions; }
      set { _bShowContextMenuAdvancedOptions = value; }
    }

    private bool FixedSizeInternal {
      get {
        // && binds tighter than ||, so the last term is DataSource != null && !AllowNewInternal;
        // for example, a bound source that disallows new rows makes this true even when FixedSize
        // is false, and so does a grid with no columns.
        return FixedSize ||
          Columns == null || Columns.Count == 0 || DataSource != null && !Items.AllowNewInternal;
      }
    }

    ///
    /// Returns the reference to the currently active control
    ///
    [
    Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
    ]
    protected Control ActiveControl {
      get { return _oActiveControl; }
    }

    ///
    /// Returns the subitem whose sub control is currently active.
    /// Returns null when none.
    ///
    [
    Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
    ]
    protected ListSubItem ActiveSubItem {
      get { return _oActiveSubItem; }
    }

    ///
    /// Gets or sets IsEmpty flag.
    ///
    public bool IsEmptyOnAnySubItem {
      // Read by IsEmptyItem to choose which sub item decides emptiness.
      get { return _bIsEmptyOnAnySubItem; }
      set { _bIsEmptyOnAnySubItem = value; }
    }

    public override bool AllowColumnReorder {
      get { return base.AllowColumnReorder; }
      set {
        // Turning reordering on throws if any column hosts an IMultiContainedControl, because such
        // a control spans adjacent columns in a fixed order; turning it off is always allowed.
        if (value) {
          foreach (GridColumn column in Columns) {
            if (column.Control is IMultiContainedControl) {
              throw new ArgumentException("Cannot set AllowColumnReorder when an IMultiContainedControl is available", "AllowColumnReorder");
            }
          }
        }
        base.AllowColumnReorder = value;
      }
    }
    #endregion

    #region Init
    private void Init() {
      // Created once, so the same instance can be attached to and detached from every column
      // control.
      _oControlValidatedDelegate = new EventHandler(Control_Validated);
      _oActiveControl = null;
      _oActiveSubItem = null;

      // The collection is created before its ListChanged event is hooked below.
      Columns = new GridColumnCollection();
      ShowGridLines = GridLines.Both;

      // Writes the base properties directly, because the new FullRowSelect setter ignores values.
      base.FullRowSelect = false;
      base.AllowMultiSelect = MultiSelect.None;
      AllowTabNavigation = true;
      _eSpecialKeys = SpecialKeys.Default;
      _bShowContextMenuAdvancedOptions = true;

      // Every child added or removed recomputes whether owner drawing is needed.
      ControlAdded += new ControlEventHandler(Control_Added);
      ControlRemoved += new ControlEventHandler(Control_Removed);

      Columns.ListChanged += new ListChangedEventHandler(Columns_ListChanged);
      // A column drag moves cells under the active control, so its layout is redone on the next
      // paint.
      Header.EndDragItem += new ItemCancelEventHandler(Header_EndDragItem);
    }

    protected override bool SyncAllowPaging(object dataSource) {
      // Always passes null to the base, so the base decides as if no data source had been given.
      return base.SyncAllowPaging(null);
    }
    #endregion

    #region Control Add/Removed
    private void Control_Added(object sender, ControlEventArgs e) {
      CheckOwnerDraw();
    }

    private void Control_Removed(object sender, ControlEventArgs e) {
      CheckOwnerDraw();
    }

    private void CheckOwnerDraw() {
      // Owner drawing is turned on by the first child that is a check box or radio button, or that
      // is an IContainedControl advertising OwnerDraw; otherwise it is turned off.
      bool allowOwnerDraw = false;
      foreach (Control control in Controls) {
        if (IsRadioButtonOrCheckBox(control)) {
          if (IsRadioButton(control)) {
            ((RadioButton)control).FlatStyle = FlatStyle.System;
          } else {
            ((CheckBox)control).FlatStyle = FlatStyle.System;
          }
          // System style and the selected back colour make the live control look like the glyph
          // OnOwnerDraw paints on a selected cell.
          control.BackColor = SelectedBackColor;
          allowOwnerDraw = true;
          break;
        } else if (control is IContainedControl) {
          if ((((IContainedControl)control).Capabilities & ContainedControlCapabilities.OwnerDraw) != 0) {
            allowOwnerDraw = true;
            break;
          }
        }
      }
      AllowOwnerDraw = allowOwnerDraw;
    }
    #endregion

    #region Owner Draw
    protected override bool OnOwnerDraw(Graphics graphics, Rectangle bounds, ListSubItem subItem, ListPaintSubItem paintSubItem) {
      // Grid paints only when the base has not already drawn the sub item.
      bool result = base.OnOwnerDraw(graphics, bounds, subItem, paintSubItem);
      if (!result) {
        GridColumn column = Columns[subItem.Index];
        if (column.Control != null) {
          if (IsRadioButtonOrCheckBox(column.Control)) {
            if (subItem.Selected) {
              graphics.FillRectangle(paintSubItem.ListPaintItem.SelectedBackBrush, bounds);
            }
            Size size = SystemInformation.MenuCheckSize;
            // Centres the system check size in the cell; for example, bounds 60 wide with a
            // 13-pixel check give x = Left + 23.
            int x = bounds.Left + (bounds.Width - size.Width) / 2;
            int y = bounds.Top + (bounds.Height - size.Height) / 2;
            // Convert.ToBoolean turns a null value into false, which is drawn unchecked.
            bool check = Convert.ToBoolean(subItem.Value);
            paintSubItem.ListPaintItem.ListPaint.DrawCheckBox(graphics, x, y, check ? ButtonState.Checked : ButtonState.Normal, true);
            result = true;
          } else if (column.Control is IContainedControl) {
            IContainedControl containedControl = (IContainedControl)column.Control;
            if ((containedControl.Capabilities & ContainedControlCapabilities.OwnerDraw) != 0) {
              result = true;
              // The contained control paints the unfocused cell itself, and result tells the
              // caller the sub item has been drawn.
              containedControl.Paint(graphics, bounds, subItem, paintSubItem);
            }
          }
        } 
      }
      return result;
    }
    #endregion

    #region RecalcItemHeight
    protected override int CalculateDefaultItemHeight() {
      // The row height is at least the height of the tallest column control so the editor fits
      // over a row; for example, a base height of 17 and a 21-pixel control give 21.
      int height = base.CalculateDefaultItemHeight();
      foreach (GridColumn c in Columns) {
        if (c.Control != null && c.Control.Height > height) {
          height = c.Control.Height;
        }
      }
      return height;
    }
    #endregion

    #region Before Item Activate
    protected override bool OnBeforeItemActivate(int item, int subItem) {
      // Activating the row that is currently the empty trailing row returns true at once, the same
      // result given when validation fails below; IsEmptyItem is true only while _oActiveSubItem
      // is set.
      if (IsEmptyItem() && item == _oActiveSubItem.ListItem.Index) {
        return true;
      }
      if (_oActiveSubItem != null && item != _oActiveSubItem.ListItem.Index) {
        // On moving to a different row, columns whose control asks for AlwaysWriteBack have their
        // value written again through ValueRaw.
        PerformAlwaysWriteBackOnItemChange();
      }
      // ProcessTabKey sets IgnoreValidateActiveControl around its base call because it has already
      // validated.
      if (!GetState(StateFlags.IgnoreValidateActiveControl) && ValidateActiveControl(0) == ValidateCode.Failed) {
        return true;
      }
      return base.OnBeforeItemActivate(item, subItem);
    }

    private void PerformAlwaysWriteBackOnItemChange() {
      GridColumnCollection columns = Columns;
      // Each sub item's Index selects its column, so the columns are expected to line up with the
      // sub items by index.
      foreach (ListSubItem subItem in _oActiveSubItem.ListItem.SubItems) {
        IAlwaysWriteBackSupported alwaysWriteBackSupported = columns[subItem.Index].Control as IAlwaysWriteBackSupported;
        if (alwaysWriteBackSupported != null && alwaysWriteBackSupported.AlwaysWriteBack) {
          subItem.ValueRaw = subItem.Value;
        }
      }
    }
    #endregion

    #region ValidateActiveControl
    /// <summary>
    /// OnValidating: the caller is inside the Validating event and focus must not be moved;
    /// SelectValidItem: after removing an empty row, focus the last remaining one;
    /// OnControlValidated: called from the control's own Validated/ValueChanged, so the early-exit
    /// checks are skipped.
    /// </summary>
    private enum ValidateActiveControlFlags {
      OnValidating        = 0x0001,
      SelectValidItem     = 0x0002,
      OnControlValidated  = 0x0004,
    }

    private Grid.ValidateCode ValidateActiveControl(ValidateActiveControlFlags flags) {
      // Unless called from Control_Validated, there is nothing to validate when no editor is
      // shown, while the grid is moving focus itself, or when focus is outside the grid.
      if ((flags & ValidateActiveControlFlags.OnControlValidated) == 0 &&
        (_oActiveControl == null || GetState(StateFlags.ControlledFocus) || !IsFocused)) {
        return ValidateCode.Succeeded;
      }

      if ((flags & (ValidateActiveControlFlags.OnValidating | ValidateActiveControlFlags.OnControlValidated)) == 0) {
        // ControlledFocus makes OnGotFocus and Control_Validated stand aside while focus is pulled
        // from the editor into the grid; the old value is restored in finally.
        bool oldValue = SetState(StateFlags.ControlledFocus, true);
        try {
          Focus();
          // If focus cannot be taken, for example because a Validating handler on the editor
          // cancelled, the editor keeps its value and Failed is returned.
          if (!Focused) {
            return ValidateCode.Failed;
          }
        } finally {
          SetState(StateFlags.ControlledFocus, oldValue);
        }
      }

      try {
        if (_oActiveControl != null) {
          // A disabled control is not pulled; a rejected pull sends focus back into the editor.
          if (_oActiveControl.Enabled && !OnPullData(_oActiveSubItem, _oActiveControl)) {
            SetActiveControlFocus();
            return ValidateCode.Failed;
          }
          // Only after a successful pull is an empty trailing row removed, giving EmptyRemoved.
          if (RemoveEmptyItem((flags & ValidateActiveControlFlags.SelectValidItem) != 0)) {
            return ValidateCode.EmptyRemoved;
          }
        }
        return ValidateCode.Succeeded;
      } catch {
        // Any exception from pulling or removal is reported as Failed instead of propagating.
        return ValidateCode.Failed;
      }
    }
    #endregion

    #region Activation Methods
    protected override void OnItemActivate(int item, int subItem) {
      // The base moves focus first, then the editor is moved to follow it.
      base.OnItemActivate(item, subItem);
      UpdateActiveControl();
    }

    ///
    /// Called to cause a change in the Column which is available for in-place editing
    ///
    protected virtual void UpdateActiveControl() {
      // Set by ResetFocus while the base resets focus, so the editor it has just hidden is not
      // shown again.
      if (GetState(StateFlags.IgnoreUpdateActiveControl)) {
        return;
      }
      bool isFocused = IsFocused;
      // With the grid unfocused and no editor showing there is nothing to do; an unfocused grid
      // that still shows an editor gets it re-placed.
      if (!isFocused && _oActiveControl == null) {
        return;
      }
      Control newActiveControl = null;
      ListSubItem newActiveSubItem = FocusedSubItem;

      if (newActiveSubItem == null) {
        // During a controlled removal no row is added and focus is not reassigned.
        if (!GetState(StateFlags.ControlledRemove)) {
          if (BottomItem < 0) {
            // With no rows, one is added unless the grid is fixed size; a focus is then put on the
            // first editable sub item of TopItem.
            OnAddNewItem();
          }
          if (BottomItem >= 0) {
            ListItem itemTemp = Items[TopItem];
            newActiveSubItem = SetSubItemFocus(itemTemp.Index, GetFirstSubItem(itemTemp).Index, true);
          }
        }
      }
      if (newActiveSubItem != null) {
        newActiveControl = Columns[newActiveSubItem.Index].Control;
      }

      // Hiding, swapping and pushing data happen only when the sub item or the control changes;
      // placement below runs on every call.
      if (!ReferenceEquals(_oActiveSubItem, newActiveSubItem) || !ReferenceEquals(_oActiveControl, newActiveControl)) {
        if (newActiveSubItem != null) {
          // A BeforeShowControl handler may return a different control, or null to show none.
          newActiveControl = OnBeforeShowControl(newActiveSubItem, newActiveControl);
        }

        // A control reused for the new cell stays visible and only receives new data.
        if (_oActiveControl != null && !ReferenceEquals(newActiveControl, _oActiveControl)) {
          HideActiveControl();
        }

        // Has to occur after we hide the previously active control
        // since the active control could cause an entirely new row to be rendered
        if (newActiveControl != null) {
          // Pushing also records _oOriginalValue, which HideActiveControl clears, so the push must
          // follow the hide for IsModified to compare against the new cell.
          OnPushData(newActiveSubItem, newActiveControl);
        }

        _oActiveSubItem = newActiveSubItem;
        _oActiveControl = newActiveControl;
      }

      if (_oActiveControl != null) {
        // The layout helper runs first, then the same rectangle is worked out again here with the
        // one-pixel trim below.
        UpdateActiveControlLayout();
        // determine the size of the subitem
        int item = _oActiveSubItem.ListItem.Index;
        int subItem = _oActiveSubItem.Index;
        Rectangle subItemRect = GetSubItemRect(item, subItem);

        // For a multi-column control the rectangle starts at the control's first column and adds
        // the width of each spanned column; for example, a span of 3 with widths 80, 60 and 40
        // gives width 180 and sizes [80, 60, 40].
        GridColumn multiColumn = HasMultiColumnControl(Columns[subItem]);
        ArrayList columnSizes = new ArrayList();
        if (multiColumn != null) {
          subItemRect = GetSubItemRect(item, multiColumn.Index);
          columnSizes.Add(subItemRect.Width);
          for (int i = multiColumn.Index + 1; i < multiColumn.Index + ((IMultiContainedControl)multiColumn.Control).ColumnSpan; i++) {
            int width = GetSubItemRect(item, i).Width;
            columnSizes.Add(width);
            subItemRect.Width += width;
          }
        }
        // Makes the control stop one pixel short of the next cell on the right and below.
        subItemRect.Width--;
        subItemRect.Height--;
        // In the first column with check boxes shown, the control starts after the item check box
        // area plus 2 pixels.
        if (subItem == 0 && ShowCheckBoxes) {
          subItemRect.X += (FULL_CHECKBOX_CX + 2);
          subItemRect.Width -= (FULL_CHECKBOX_CX + 2);
        }

        // Check boxes and radio buttons take the system check size centred in the cell, where
        // OnOwnerDraw paints the glyph; for example, a 100×20 cell at (10,5) and a 13×13 check
        // give (53,8).
        if (IsRadioButtonOrCheckBox(_oActiveControl)) {
          Size size = SystemInformation.MenuCheckSize;
          subItemRect.Location = new Point {
            X = subItemRect.X + (subItemRect.Width - size.Width) / 2,
            Y = subItemRect.Y + (subItemRect.Height - size.Height) / 2
          };
          subItemRect.Size = SystemInformation.MenuCheckSize;
        }

        _oActiveControl.Location = subItemRect.Location;
        _oActiveControl.Size = subItemRect.Size;

        // Hooks the write-back event, attaches the context menu and makes the control visible and
        // enabled.
        ShowActiveControl();

        // Focus is moved into the editor only if the grid had focus when this call began.
        if (isFocused) {
          SetActiveControlFocus();
        }

        // The multi-column control receives its column widths and the column to focus; for
        // example, focus on column 4 of a control starting at column 3 gives FocusColumn(1).
        if (multiColumn != null) {
          ((IMultiContainedControl)_oActiveControl).SizeColumns((int[])columnSizes.ToArray(typeof(int)));
          ((IMultiContainedControl)_oActiveControl).FocusColumn(subItem - multiColumn.Index);
        }
        // Selecting the text lets typing replace the whole cell value.
        SelectText(_oActiveControl);
      }
    }

    ///
    /// Set focus to the contained control on the current active row.
    ///
    protected void SetActiveControlFocus() {
      if (_oActiveControl != null && !_oActiveControl.Focused) {
        // Focuses the inner input control, such as the TextBox inside a composite control, not the
        // outer container.
        GetInputControl(_oActiveControl).Focus();
      }
    }

    ///
    /// Indicates if this Grid control or one of its child controls 
    /// is focused
    ///
    protected override bool IsFocused {
      get {
        // First checks the grid, the editor, an IContainedControl2's own report, and the input
        // controls of all children; any hit is then confirmed against the form.
        bool result = false;

        if (Focused || _oActiveControl != null && _oActiveControl.Focused) {
          result = true;
        }    
        if (!result) {
          IContainedControl2 containedControl2 = _oActiveControl as IContainedControl2;
          if (containedControl2 != null) {
            result = containedControl2.IsFocused;
          }
        }

        if (!result) {
          foreach (Control control in Controls) {
            Control inputControl = GetInputControl(control);
            if (inputControl != null && inputControl.Focused) {
              result = true;
              break;
            }
          }
        }
        if (result) {
          // The candidate counts only if the form's innermost active control is this grid or
          // inside it; a grid without a form reports false.
          Form form = FindForm();
          result = false;
          if (form != null) {
            Control control = form.ActiveControl;
            // Nested ContainerControls are descended to reach the innermost active control.
            while (control is ContainerControl) {
              control = ((ContainerControl)control).ActiveControl;
            }
            while (control != null) {
              if (ReferenceEquals(control, this)) {
                result = true;
                break;
              }
              control = control.Parent;
            }
          }
        }
        return result;
      }
    }

    private void UpdateActiveControlLayout() {
      // Re-places the editor when rows or columns move (refresh, recalc, header drag), using the
      // same geometry as UpdateActiveControl but without the one-pixel trim.
      if (_oActiveSubItem == null || _oActiveControl == null) {
        return;
      }
      int item = _oActiveSubItem.ListItem.Index;
      int subItem = _oActiveSubItem.Index;
      Rectangle subItemRect = GetSubItemRect(item, subItem);
      GridColumn multiColumn = HasMultiColumnControl(Columns[subItem]);
      ArrayList columnSizes = new ArrayList();
      if (multiColumn != null) {
        subItemRect = GetSubItemRect(item, multiColumn.Index);
        columnSizes.Add(subItemRect.Width);
        for (int i = multiColumn.Index + 1; i < multiColumn.Index + ((IMultiContainedControl)multiColumn.Control).ColumnSpan; i++) {
          int width = GetSubItemRect(item, i).Width;
          columnSizes.Add(width);
          subItemRect.Width += width;
        }
      }

      if (subItem == 0 && ShowCheckBoxes) {
        subItemRect.X += (FULL_CHECKBOX_CX + 2);
        subItemRect.Width -= (FULL_CHECKBOX_CX + 2);
      }
      if (IsRadioButtonOrCheckBox(_oActiveControl)) {
        Size size = SystemInformation.MenuCheckSize;
        subItemRect.Location = new Point {
          X = subItemRect.X + (subItemRect.Width - size.Width) / 2,
          Y = subItemRect.Y + (subItemRect.Height - size.Height) / 2
        };
        subItemRect.Size = SystemInformation.MenuCheckSize;
      }
      _oActiveControl.Location = subItemRect.Location;
      _oActiveControl.Size = subItemRect.Size;

      // With totals shown, once Location is set from the cell, a cell outside the work area pushes
      // the control 2000 pixels to the right, out of view, and a cell inside it pulls back a
      // control further right than that.
      if (ShowTotals == ShowTotalsType.All || ShowTotals == ShowTotalsType.Checked) {
        //hide the active control when it lies outside the work area
        Rectangle workArea = GetWorkArea();
        if (subItemRect.IntersectsWith(workArea)) {
          if (_oActiveControl.Left > 2000) {
            _oActiveControl.Left -= 2000;
          }
        } else if (_oActiveControl.Left < 2000) {
          _oActiveControl.Left += 2000;
        }
      }
      if (multiColumn != null) {
        ((IMultiContainedControl)_oActiveControl).SizeColumns((int[])columnSizes.ToArray(typeof(int)));
      }
    }
    #endregion

    #region Focus
    private ListSubItem SetSubItemFocus(int item, int subItem, bool forwards) {
      // If the requested sub item has no valid cell from there on, the next valid row is used from
      // its first valid sub item; null means no such row or an index past the row's sub items.
      ListItem itemCurrent = Items[item];
      if (!AdjustSubItemToNextValidSubItem(itemCurrent, ref subItem, false)) {
        if (!AdjustToNextValidItem(ref item, true)) {
          return null;
        }
        itemCurrent = Items[item];
        subItem = 0;
        AdjustSubItemToNextValidSubItem(itemCurrent, ref subItem, true);
      }
      if (subItem >= itemCurrent.SubItems.Count) {
        return null;
      }

      ListSubItem result = itemCurrent.SubItems[subItem];
      // Focus can be refused, so it is read back before the sub item is selected and scrolled into
      // view.
      result.Focused = true;
      if (result.Focused) {
        result.Selected = true;
        result.EnsureVisible();
      }
      return result;
    }

    ///
    /// Resets the focus of the Grid and hides the active in-place editing control.
    ///
    public override void ResetFocus() {
      // During a controlled removal the editing state is left for RemoveEmptyItem or OnAddNewItem
      // to manage.
      if (!GetState(StateFlags.ControlledRemove)) {
        HideActiveControl();
        _oActiveControl = null;
        _oActiveSubItem = null;
        _oOriginalValue = null;
      }

      // Any UpdateActiveControl reached while the base resets focus returns at once; the old flag
      // value is put back afterwards.
      bool oldValue = SetState(StateFlags.IgnoreUpdateActiveControl, true);
      base.ResetFocus();
      SetState(StateFlags.IgnoreUpdateActiveControl, oldValue);
    }
    #endregion

    #region On Add New Item
    /// <summary>
    /// Failed: adding is not allowed; FailedFocus: validation failed, or the new row could not take
    /// focus and was removed again; Succeeded: the new row is focused.
    /// </summary>
    private enum AddItemResult {
      Failed = 0,
      FailedFocus,
      Succeeded
    }

    private AddItemResult OnAddNewItem() {
      // Fixed size, no columns, or a source disallowing new rows all stop the add.
      if (FixedSizeInternal) {
        return AddItemResult.Failed;
      }

      // Only Succeeded allows the add: a failed pull, or an empty trailing row that was just
      // removed, gives FailedFocus instead of another new row.
      if (ValidateActiveControl(ValidateActiveControlFlags.SelectValidItem) != ValidateCode.Succeeded) {
        return AddItemResult.FailedFocus;
      }

      // ControlledFocus keeps focus events from re-entering validation while the row is added and
      // focused; finally restores it.
      bool static_ControlledFocus = SetState(StateFlags.ControlledFocus, true);
      ListSubItem oldSubItem = FocusedSubItem;
      ListItem item = (ListItem)Items.AddNew();
      int itemIdx = item.Index;
      int subItem = GetFirstSubItem(item).Index;
      AddItemResult result = AddItemResult.Succeeded;

      try {
        SetSubItemFocus(itemIdx, subItem, true);
        // If focus did not land on the new row, the add is rolled back under ControlledRemove and
        // the previous editing position is restored.
        if (FocusedItem == null || FocusedItem.Index != item.Index) {
          bool static_ControlledRemove = SetState(StateFlags.ControlledRemove, true);
          try {
            if (itemIdx < Items.Count) {
              Items.RemoveAt(itemIdx);
            } else {
              oldSubItem = null;
              if (Items.Count > 0) {
                // When the new row's index is no longer in range, the first sub item of the last
                // row becomes the place to return to.
                oldSubItem = GetFirstSubItem(Items[Items.Count - 1]);
              }
            }
          } finally {
            SetState(StateFlags.ControlledRemove, static_ControlledRemove);
          }
          if (oldSubItem != null) {
            EnsureFocused();
            FocusedSubItem = oldSubItem;
            UpdateActiveControl();
          }
          result = AddItemResult.FailedFocus;
        }
      } finally {
        SetState(StateFlags.ControlledFocus, static_ControlledFocus);
      }

      if (result == AddItemResult.Succeeded) {
        // NewItem is raised only after a successful add and after ControlledFocus has been
        // restored.
        OnNewItem(item.Index, subItem);
      }
      return result;
    }
    #endregion

    #region ShowActiveControl
    private void ShowActiveControl() {
      if (_oActiveControl == null) {
        return;
      }
      // Immediate write-back controls route each ValueChanged to Control_Validated; others write
      // back on Validated. Removing before adding avoids a double subscription when the same
      // control is shown again.
      if (_oActiveControl is IContainedControl2 && _oActiveControl is IImmediateWriteBackControl && ((IImmediateWriteBackControl)_oActiveControl).UseImmediateWriteBack) {
        ((IContainedControl2)_oActiveControl).ValueChanged -= _oControlValidatedDelegate;
        ((IContainedControl2)_oActiveControl).ValueChanged += _oControlValidatedDelegate;
      } else {
        _oActiveControl.Validated -= _oControlValidatedDelegate;
        _oActiveControl.Validated += _oControlValidatedDelegate;
      }

      if (ContextMenu == null) {
        // The menu is built the first time an editor shows and is then shared with the editor's
        // input control, so right-clicking in its TextBox offers the grid's commands.
        ContextMenu = BuildContextMenu();
        OnContextMenuChanged(System.EventArgs.Empty);
      }
      GetInputControl(_oActiveControl).ContextMenu = ContextMenu;
      // OnControlAdded hid and disabled the column control, so both flags are turned back on here.
      _oActiveControl.Enabled = true;
      _oActiveControl.Visible = true;
    }
    #endregion

    #region HasMultiColumnControl
    private GridColumn HasMultiColumnControl(GridColumn column) {
      // Returns the first column of the run of adjacent columns sharing this multi-column control,
      // or null for any other control; for example, columns 2–4 sharing one control, queried from
      // column 4, scan 3 and 2 and stop at 1, returning column 2.
      if (column.Control == null) {
        return null;
      }
      if (!(column.Control is IMultiContainedControl)) {
        return null;
      }
      for (int i = column.Index - 1; i >= 0; i--) {
        if (!ReferenceEquals(Columns[i].Control, column.Control)) {
          return Columns[i + 1];
        }
      }
      return Columns[0];
    }
    #endregion

    #region ContextMenu
    protected override ContextMenu BuildContextMenu() {
      // Without ShowContextMenu no menu is built and null is returned.
      ContextMenu contextMenu = null;
      if (ShowContextMenu) {
        contextMenu = base.BuildContextMenu();
        Menu.MenuItemCollection menuItems = contextMenu.MenuItems;

        // The edit items are created once; every rebuild adds the same instances again, while
        // separators are new each time.
        if (_oMenuItemUndo == null) {
          _oMenuItemUndo = new MenuItem(Resources.GetString("Undo"), new EventHandler(ContextMenu_Undo));
          _oMenuItemCut = new MenuItem(Resources.GetString("Cut"), new EventHandler(ContextMenu_Cut));
          _oMenuItemCopy = new MenuItem(Resources.GetString("Copy"), new EventHandler(ContextMenu_Copy));
          _oMenuItemPaste = new MenuItem(Resources.GetString("Paste"), new EventHandler(ContextMenu_Paste));
          _oMenuItemDelete = new MenuItem(Resources.GetString("Delete"), new EventHandler(ContextMenu_Delete));
          _oMenuItemSelectAll = new MenuItem(Resources.GetString("SelectAll"), new EventHandler(ContextMenu_SelectAll));
        }
        menuItems.Add(_oMenuItemUndo);
        menuItems.Add(new MenuItem("-"));
        menuItems.Add(_oMenuItemCut);
        menuItems.Add(_oMenuItemCopy);
        menuItems.Add(_oMenuItemPaste);
        menuItems.Add(_oMenuItemDelete);
        menuItems.Add(new MenuItem("-"));
        menuItems.Add(_oMenuItemSelectAll);
        if (_bShowContextMenuAdvancedOptions) {
          if (_oMenuItemAddItem == null) {
            _oMenuItemAddItem = new MenuItem(Resources.GetString("AddItem"), new EventHandler(ContextMenu_AddItem));
            _oMenuItemDeleteItem = new MenuItem(Resources.GetString("DeleteItem"), new EventHandler(ContextMenu_DeleteItem));
          }
          if (menuItems.Count > 0) {
            menuItems.Add(new MenuItem("-"));
          }
          menuItems.Add(_oMenuItemAddItem);
          menuItems.Add(_oMenuItemDeleteItem);
        }
        // Popup updates which commands are enabled each time the menu opens.
        contextMenu.Popup += new EventHandler(ContextMenu_Popup);
      }
      return contextMenu;
    }

    private void ContextMenu_Undo(object sender, EventArgs e) {
      // The edit commands act on the menu's SourceControl as a TextBox; Popup disables them when
      // the source is not one.
      GetTextBoxFromMenuItemEvent(sender).Undo();
    }
    private void ContextMenu_Cut(object sender, EventArgs e) {
      GetTextBoxFromMenuItemEvent(sender).Cut();
    }
    private void ContextMenu_Copy(object sender, EventArgs e) {
      GetTextBoxFromMenuItemEvent(sender).Copy();
    }
    private void ContextMenu_Paste(object sender, EventArgs e) {
      GetTextBoxFromMenuItemEvent(sender).Paste();
    }
    private void ContextMenu_Delete(object sender, EventArgs e) {
      TextBox textBox = GetTextBoxFromMenuItemEvent(sender);
      textBox.SelectedText = string.Empty;
      // Setting Modified makes IsModified treat the deletion as an edit on the next pull.
      textBox.Modified = true;
    }
    private void ContextMenu_SelectAll(object sender, EventArgs e) {
      GetTextBoxFromMenuItemEvent(sender).SelectAll();
    }
    private void ContextMenu_AddItem(object sender, EventArgs e) {
      OnAddNewItem();
    }
    private void ContextMenu_DeleteItem(object sender, EventArgs e) {
      // ResetFocus hides the editor and clears the session before the row goes, so no active sub
      // item points at a removed row.
      if (!FixedSizeInternal && FocusedItem != null) {
        int item = FocusedItem.Index;
        ResetFocus();
        Items.RemoveAt(item);
        // When the removed index is past BottomItem, the row before it is focused instead; for
        // example, deleting index 4 with BottomItem then 3 focuses row 3, while deleting a lone
        // row leaves nothing to focus.
        if (item > BottomItem) {
          item--;
        }
        if (item >= 0) {
          SetSubItemFocus(item, 0, true);
          Focus();
          UpdateActiveControl();
        }
      }
    }
    private TextBox GetTextBoxFromMenuItemEvent(object sender) {
      // Expects sender to be a MenuItem directly under the ContextMenu.
      return (TextBox)((ContextMenu)((MenuItem)sender).Parent).SourceControl;
    }
    protected override void ContextMenu_Popup(object sender, EventArgs e) {
      base.ContextMenu_Popup(sender, e);

      ContextMenu contextMenu = (ContextMenu)sender;
      TextBox sourceControl = contextMenu.SourceControl as TextBox;
      bool hasSelection = sourceControl != null && sourceControl.SelectionLength > 0;
      // Paste is enabled only when there is a TextBox source and text on the clipboard.
      bool canPaste = sourceControl != null && Clipboard.GetDataObject().GetDataPresent(DataFormats.Text);

      _oMenuItemUndo.Enabled = sourceControl != null && sourceControl.CanUndo;
      _oMenuItemCut.Enabled = hasSelection;
      _oMenuItemCopy.Enabled = hasSelection;
      _oMenuItemPaste.Enabled = canPaste;
      _oMenuItemDelete.Enabled = hasSelection;
      // Select All is disabled when the whole text is already selected.
      _oMenuItemSelectAll.Enabled = sourceControl != null && sourceControl.SelectionLength != sourceControl.TextLength;

      if (_oMenuItemAddItem != null) {
        // Add is disabled while the trailing row is empty, so at most one blank row exists at a
        // time.
        _oMenuItemAddItem.Enabled = !FixedSizeInternal && !IsEmptyItem();
        _oMenuItemDeleteItem.Enabled = !FixedSizeInternal && FocusedItem != null;
      }
    }
    #endregion

    #region HideActiveControl()
    private void HideActiveControl() {
      if (_oActiveControl == null) {
        return;
      }

      // Both possible subscriptions are removed, whichever one ShowActiveControl made.
      if (_oActiveControl is IContainedControl2 && _oActiveControl is IImmediateWriteBackControl && ((IImmediateWriteBackControl)_oActiveControl).UseImmediateWriteBack) {
        ((IContainedControl2)_oActiveControl).ValueChanged -= _oControlValidatedDelegate;
      }
      _oActiveControl.Validated -= _oControlValidatedDelegate;

      Control control = _oActiveControl;
      // The field is cleared before the control is hidden, so re-entrant code reached by hiding
      // sees no active control; _oActiveSubItem is left for callers to clear.
      _oActiveControl = null;
      control.Visible = false;
      control.Enabled = false;
      _oOriginalValue = null;
    }
    #endregion

    #region Validation
    private void Control_Validated(object sender, EventArgs e) {
      // Skipped while the grid is moving focus itself; otherwise the value is pulled, and a
      // failure returns focus to the editor instead of hiding it.
      if (!GetState(StateFlags.ControlledFocus) && _oActiveControl != null) {
        if (ValidateActiveControl(ValidateActiveControlFlags.SelectValidItem | ValidateActiveControlFlags.OnControlValidated) != ValidateCode.Succeeded) {
          if (_oActiveControl != null) {
            _oActiveControl.Focus();
          }
          return;
        }
        HideActiveControl();
      }
    }
    #endregion

    #region Other
    private bool RemoveEmptyItem(bool selectValidItem) {
      // Only the blank trailing row of a grid that can grow is removed, and a BeforeRemoveItem
      // handler may cancel; true means a row was removed.
      if (_oActiveSubItem == null || FixedSizeInternal) {
        return false;
      }

      if (IsEmptyItem()) {
        int item = _oActiveSubItem.ListItem.Index;
        if (OnBeforeRemoveItem(new ListItemCancelEventArgs(item, _oActiveSubItem.Index))) {
          return false;
        }
        HideActiveControl();
        _oActiveControl = null;
        _oActiveSubItem = null;

        // ControlledRemove stops UpdateActiveControl and ResetFocus from adding rows or resetting
        // the session during the removal.
        bool static_ControlledRemove = SetState(StateFlags.ControlledRemove, true);
        Items.RemoveAt(item);
        if (selectValidItem) {
          if (BottomItem >= 0) {
            ListItem itemTemp;
            // With SelectValidItem, focus goes to the last sub item of BottomItem.
            SetSubItemFocus((itemTemp = Items[BottomItem]).Index, GetLastSubItem(itemTemp).Index, false);
          }
        }
        SetState(StateFlags.ControlledRemove, static_ControlledRemove);
        return true;
      }
      return false;
    }
    #endregion

    #region Event Handling
    protected override void OnGotFocus(EventArgs e) {
      // While the grid moves focus itself, neither the base handler nor the editor update runs.
      if (!GetState(StateFlags.ControlledFocus)) {
        // Active control will be given focus as part of base.OnGotFocus()
        base.OnGotFocus(e);
        UpdateActiveControl();
      }
    }

    protected override void OnControlAdded(ControlEventArgs e) {
      if (!DesignMode) {
        // At run time every child starts hidden; all except the header and scroll bars are also
        // disabled until ShowActiveControl enables the column's control.
        e.Control.Visible = false;
        if (!(e.Control is Header) && !(e.Control is ScrollBar) && !(e.Control is HScrollBar) && !(e.Control is ExtendedScrollBar)) {
          // disable manually added contained controls to defend against
          // automatic tab controller 
          e.Control.Enabled = false;
        }
      }
      base.OnControlAdded(e);
    }
    #endregion

    #region Input Handling
    protected override void OnMouseDown(MouseEventArgs e) {
      // The sub item and row count are noted before the base handles the click, to detect whether
      // it added a row or moved the edit.
      ListSubItem oldFocusedSubItem = _oActiveSubItem;
      int oldCount = Items.Count;
      base.OnMouseDown(e);
      int items = Items.Count;

      // The base may have changed the active cell while the editor stayed hidden; the update shows
      // it again.
      if (_oActiveControl != null && !_oActiveControl.Visible) {
        UpdateActiveControl();
      }

      bool addNew = true;
      // If the base already added exactly one row, no other is added; with no rows at all, addNew
      // stays true.
      if (items == (oldCount + 1)) {
        addNew = false;
      } else {
        int count = Items.Count;
        if (count > 0) {
          addNew = false;
          ListHitTest hitTest = new ListHitTest(e.X, e.Y, ListHitTestFlags.SkipVisibleAllowSelect);
          Rectangle itemRect = GetItemRect(count - 1);
          bool anyItem = HitTest(ref hitTest);
          bool isEmpty = IsEmptyItem() && _oActiveControl != null;

          // A click on the last row, or below it when that row is the empty trailing row, returns
          // when the trailing row is empty, so no second blank row appears.
          if ((anyItem && (hitTest.item == (count - 1))) || !anyItem && isEmpty && e.Y > itemRect.Bottom) {
            // on last item
            if (isEmpty) {
              return;
            }
          }
          // A click below the last row adds a row when that row is not empty and validation did
          // not fail.
          if (!itemRect.IsEmpty && e.Y > itemRect.Bottom && !isEmpty) {
            if (ValidateActiveControl(ValidateActiveControlFlags.SelectValidItem) != ValidateCode.Failed) {
              addNew = true;
            }
          }
        }
      }
      if (addNew) {
        OnAddNewItem();
      } else {
        // When the click both moved the edit to a check box or radio cell and hit its centred
        // glyph, the value is toggled at once, as the control was hidden when the click arrived.
        if (!ReferenceEquals(oldFocusedSubItem, _oActiveSubItem) && AllowOwnerDraw && IsRadioButtonOrCheckBox(_oActiveControl) && _oActiveControl.Enabled) {
          Size size = SystemInformation.MenuCheckSize;
          Rectangle subItemRect = GetSubItemRect(_oActiveSubItem);
          int x = subItemRect.Left + (subItemRect.Width - size.Width) / 2;
          int y = subItemRect.Top + (subItemRect.Height - size.Height) / 2;
          Rectangle rect = new Rectangle(x, y, size.Width, size.Height);
          if (rect.Contains(e.X, e.Y)) {
            if (IsRadioButton(_oActiveControl)) {
              RadioButton radioButton = (RadioButton)_oActiveControl;
              radioButton.Checked = !radioButton.Checked;
            } else {
              CheckBox checkBox = (CheckBox)_oActiveControl;
              checkBox.Checked = !checkBox.Checked;
            }
          }
        }
      }
    }
		
    protected override bool ProcessTabKey(bool forward) {
      // Determine if the current Control wants to process the Tab key.
      // If so we don't want to navigate between the rows.
      IContainedControl oldActiveControl = _oActiveControl as IContainedControl;
      if (oldActiveControl != null) {
        Keys key = Keys.Tab;
        if (!forward) {
          key |= Keys.Shift;
        }
        // An active contained control that treats Tab as input keeps it, and the grid does not
        // navigate.
        if (oldActiveControl.IsInputKey(key)) {
          return false;
        }
      }

      // Finish editing before we do anything else.
      ValidateCode validateCode = ValidateActiveControl(ValidateActiveControlFlags.SelectValidItem);
      if (validateCode == ValidateCode.Failed) {
        return true;
      }
      // Shift+Tab that removed the empty trailing row stops here while rows remain.
      if (validateCode == ValidateCode.EmptyRemoved && !forward && BottomItem >= 0) {
        return true;
      }

      ListSubItem oldFocusedSubItem = FocusedSubItem;
      if (validateCode == ValidateCode.EmptyRemoved) {
        int lastItem = BottomItem;
        if (lastItem >= 0) {
          ListItem listItem = Items[lastItem];
          int lastSubItem = listItem.SubItems.Count - 1;
          if (AdjustSubItemToNextValidSubItem(listItem, ref lastSubItem, forward)) {
            AdjustToNextValidItem(ref lastItem, forward);
          }
        }
        // Forward Tab after removing the empty row is left to the base.
        return base.ProcessTabKey(forward);
      }

      if (oldFocusedSubItem != null) {
        int item = oldFocusedSubItem.ListItem.Index;
        int subItem = oldFocusedSubItem.Index;

        if (Columns[oldFocusedSubItem.Index].Control is IMultiContainedControl) {
          if (forward) {
            // Forward Tab jumps to the last column the control spans, so the step below leaves the
            // control; for example, columns 2–4 with focus in 3 give 4, then 5.
            subItem = HasMultiColumnControl(Columns[oldFocusedSubItem.Index]).Index + ((IMultiContainedControl)Columns[oldFocusedSubItem.Index].Control).ColumnSpan - 1;
          } else {
            subItem = HasMultiColumnControl(Columns[oldFocusedSubItem.Index]).Index;
          }
          // The activation arguments cannot specify which column of the control
          // is activated, therefore the focus is set here for the tab case.
          if (subItem >= 0 && subItem < Columns.Count) {
            // The focused sub item is set directly to that edge column, because activation cannot
            // say which of the control's columns is active.
            _oFocusedSubItem = oldFocusedSubItem.ListItem.SubItems[subItem];
          }
        }
        if (forward) {
          subItem++;
        } else {
          subItem--;
        }

        // With no further valid sub item in the row, or only the same one, the move continues to
        // the adjacent row.
        if (!AdjustSubItemToNextValidSubItem(oldFocusedSubItem.ListItem, ref subItem, forward) || subItem == oldFocusedSubItem.Index) {
          if (forward) {
            item++;
          } else {
            item--;
          }

          if (!AdjustToNextValidItem(ref item, forward) || item == oldFocusedSubItem.ListItem.Index) {
            // no other item to move to
            ListSubItem oldSubItem = FocusedSubItem;
            // yntIgnore true means Tab leaves the grid: always for Shift+Tab, and for forward Tab
            // when no row can be added.
            bool yntIgnore = !forward;
            if (!yntIgnore && validateCode != ValidateCode.EmptyRemoved) {
              // Failed (fixed size) lets Tab leave the grid; FailedFocus consumes the Tab;
              // Succeeded falls through with the new row focused.
              switch (OnAddNewItem()) {
                case AddItemResult.Failed:
                  yntIgnore = true;
                  break;
                case AddItemResult.FailedFocus:
                  return true;
              }
            }
            if (yntIgnore) {
              HideActiveControl();
              if (base.ProcessTabKey(forward)) {
                return true;
              }
              bool rval = false;
              if (AllowTabNavigation) {
                // ControlledProcessKey makes ProcessKey return false during this call, so the Tab
                // goes to dialog navigation instead of the grid's own key handling.
                bool static_ControlledProcessKey = SetState(StateFlags.ControlledProcessKey, true);
                Keys key = Keys.Tab;
                if (!forward) {
                  key |= Keys.Shift;
                }
                rval = base.ProcessDialogKey(key);
                SetState(StateFlags.ControlledProcessKey, static_ControlledProcessKey);
              }
              return rval;
            }
            // If adding a row moved focus, the Tab is handled.
            if (!ReferenceEquals(FocusedSubItem, oldSubItem)) {
              return true;
            }
          }
        }
      }
      bool old_IgnoreValidateActiveControl = SetState(StateFlags.IgnoreValidateActiveControl, true);
      bool result = base.ProcessTabKey(forward);
      SetState(StateFlags.IgnoreValidateActiveControl, old_IgnoreValidateActiveControl);
      return result;
    }

    protected override bool ProcessKey(Keys keyData) {
      if (GetState(StateFlags.ControlledProcessKey)) {
        return false;
      }
      return base.ProcessKey(keyData);
    }

    protected override bool IsInputKey(Keys keyData) {
      // With no rows no key counts as input; the base does more than raise OnKeyDown for input
      // keys.
      if (Items.Count == 0) {
        // base class does some internal stuff, not just
        // calling OnKeyDown
        return false;
      }
      switch (keyData & Keys.KeyCode) {
        case Keys.Up:
        case Keys.Down:
          // Up/Down stay with an active contained control that claims them, and are otherwise
          // input unless IgnoreUpDown is set.
          if (_oActiveControl != null) {
            IContainedControl activeControl = _oActiveControl as IContainedControl;
            if (activeControl != null && activeControl.IsInputKey(keyData)) {
              return false;
            }
          }
          return (_eSpecialKeys & SpecialKeys.IgnoreUpDown) == 0;
        case Keys.Left:
        case Keys.Right:
          return (_eSpecialKeys & SpecialKeys.LeftRight) != 0;
        case Keys.End:
        case Keys.Home:
          return (_eSpecialKeys & SpecialKeys.HomeEnd) != 0;
        case Keys.Enter:
          return AllowEnterNavigation;
        case Keys.Tab:
          // Tab is input only with tab navigation on and FullRowSelect off; PageUp and PageDown
          // always are.
          return AllowTabNavigation && !FullRowSelect;
        case Keys.PageUp:
        case Keys.PageDown:
          return true;
      }
      return false;
    }
    protected override void OnKeyDown(KeyEventArgs e) {
      if (IsInputKey(e.KeyData)) {
        Keys key = e.KeyData & Keys.KeyCode;
        // Down or PageDown on the blank trailing row does nothing, and on the last row it appends
        // a row instead of moving.
        if (key == Keys.PageDown || key == Keys.Down) {
          if (IsEmptyItem()) {
            return;
          }
          if (_oActiveSubItem != null && _oActiveSubItem.ListItem.Index == (Items.Count - 1)) {
            OnAddNewItem();
            return;
          }
        }
      }
      base.OnKeyDown(e);
    }

    protected override bool ProcessDialogKey(Keys keyData) {
      // Keys that are neither Tab nor input keys return false here, so they go on to the parent or
      // the dialog.
      if (((keyData & Keys.KeyCode) != Keys.Tab) && !IsInputKey(keyData)) {
        return false;
      }
      return base.ProcessDialogKey(keyData);
    }

    protected override bool ProcessKeyPreview(ref Message m) {
      int lparam = (int)m.LParam.ToInt64();
      int wparam = (int)m.WParam.ToInt64();
      // Bit 24 of lParam is the Windows extended-key flag; only keys carrying it are routed, to
      // the grid's own key processing and then consumed, except Return, which is processed but not
      // consumed.
      if ((lparam & (0x100 << 16)) != 0) {
        switch (wparam) {
          case (int)Keys.Down:
          case (int)Keys.Up:
            // An active contained control that claims Up/Down keeps them, and the message goes on
            // to the base.
            if (_oActiveControl != null) {
              IContainedControl activeControl = _oActiveControl as IContainedControl;
              if (activeControl != null && activeControl.IsInputKey((Keys)wparam)) {
                break;
              }
            }
            if ((_eSpecialKeys & SpecialKeys.IgnoreUpDown) == 0) {
              ProcessKeyMessage(ref m);
              return true;
            }
            break;
          case (int)Keys.Left:
          case (int)Keys.Right:
            if ((_eSpecialKeys & SpecialKeys.LeftRight) != 0) {
              ProcessKeyMessage(ref m);
              return true;
            }
            break;
          case (int)Keys.Home:
          case (int)Keys.End:
            if ((_eSpecialKeys & SpecialKeys.HomeEnd) != 0) {
              ProcessKeyMessage(ref m);
              return true;
            }
            break;
          case (int)Keys.Return:
            if (AllowTabNavigation) {
              ProcessKeyMessage(ref m);
            }
            break;
          case (int)Keys.PageUp:
          case (int)Keys.PageDown:
            // allow outright
            ProcessKeyMessage(ref m);
            return true;
        }
      }
      return base.ProcessKeyPreview(ref m);
    }
    #endregion

    #region Push/Pull Data

    private bool PullDataInternal(ListSubItem subItem, Control control) {
      // The value is written back when the control reports a change; an AlwaysWriteBack control is
      // written back even without one, through ValueRaw.
      bool modified = IsModified(control);
      bool userValueRaw = false;
      if (!modified) {
        IAlwaysWriteBackSupported ctrlAlwaysWriteBackSupported = control as IAlwaysWriteBackSupported;
        if (ctrlAlwaysWriteBackSupported != null && ctrlAlwaysWriteBackSupported.AlwaysWriteBack) {
          // always write back, including validation of the value
          modified = true;
          userValueRaw = true;
        }
      }

      if (modified) {
        object oldValue = subItem.Value;
        if (control is IContainedControl) {
          IContainedControl containedControl = (IContainedControl)control;
          if ((containedControl.Value == null && subItem.Value != null) ||
            (containedControl.Value != null && !containedControl.Value.Equals(subItem.Value))) {
            SetValue(subItem, userValueRaw, containedControl.Value);
          }
        } else {
          string member = Columns[subItem.Index].ControlMember;
          if (StringHelper.IsEmpty(member)) {
            // default
            member = PROPERTY_TEXT;
            // With the default Text member, an inner TextBox of a composite control supplies the
            // text.
            if (!(control is TextBox)) {
              Control temp = FindTextBox(control);
              if (temp != null) {
                control = temp;
              }
            }
          }
          if (IsCheckBox(control)) {
            SetValue(subItem, userValueRaw, ((CheckBox)control).Checked);
          } else if (IsRadioButton(control)) {
            SetValue(subItem, userValueRaw, ((RadioButton)control).Checked);
          } else {
            // A missing or write-only property is skipped without error.
            PropertyInfo property = control.GetType().GetProperty(member);
            if (property != null && property.CanRead) {
              SetValue(subItem, userValueRaw, property.GetValue(control, null));
            }
          }
        }
        object value = subItem.Value;
        bool subItemModified = false;
        // A changed value resets the totals and repaints them, then raises ValueChanged.
        if ((oldValue == null && value != null) || (oldValue != null && !oldValue.Equals(value))) {
          subItemModified = true;
          ResetTotals();
          // if the subitem data has been modified invalidate the totals 
          Invalidate(GetTotalsRectangle());
        }
        if (subItemModified && OnValueChanged(subItem.ListItem.Index, subItem.Index)) {
          // If the handler rejects and left the value as pulled, the original value is restored
          // and pushed back; if it changed the value, that change stays. Returning false makes
          // ValidateActiveControl refocus the editor and report Failed.
          if (Equals(subItem.Value, value)) {
            SetValue(subItem, userValueRaw, _oOriginalValue);
            OnPushData(subItem, control);
          }
          return false;
        }
      }
      return true;
    }

    private void SetValue(ListSubItem subItem, bool useValueRaw, object value) {
      // ValueRaw is used on the AlwaysWriteBack path; Value is used otherwise.
      if (useValueRaw) {
        subItem.ValueRaw = value;
      } else {
        subItem.Value = value;
      }
    }
    
    private bool IsRadioButtonOrCheckBox(Control control) {
      return IsRadioButton(control) || IsCheckBox(control);
    }

    private bool IsCheckBox(Control control) {
      return control is CheckBox;
    }

    private bool IsRadioButton(Control control) {
      return control is RadioButton;
    }

    private bool IsTextBox(Control control) {
      return control is TextBox;
    }

    private void PushDataInternal(ListSubItem subItem, Control control) {
      // A contained control takes the raw Value, which also becomes the original value for
      // IsModified.
      if (control is IContainedControl) {
        ((IContainedControl)control).Value = subItem.Value;
        _oOriginalValue = subItem.Value;
      } else {
        string member = Columns[subItem.Index].ControlMember;
        object value = subItem.Value;
        if (StringHelper.IsEmpty(member)) {
          // default
          member = PROPERTY_TEXT;
          // With the default Text member the sub item's Text is pushed, not its raw Value.
          value = subItem.Text;
          if (!(control is TextBox)) {
            Control temp = FindTextBox(control);
            if (temp != null) {
              control = temp;
            }
          }
        }
        // Check boxes and radio buttons take Convert.ToBoolean of the raw Value even when the
        // member was defaulted.
        if (IsCheckBox(control)) {
          ((CheckBox)control).Checked = Convert.ToBoolean(subItem.Value);
        } else if (IsRadioButton(control)) {
          ((RadioButton)control).Checked = Convert.ToBoolean(subItem.Value);
        } else {
          PropertyInfo property = control.GetType().GetProperty(member);
          if (property != null && property.CanWrite) {
            // A value of another type is converted to the property type; for example, an int 5
            // pushed to a string member becomes "5".
            if (value != null && !property.PropertyType.IsAssignableFrom(value.GetType())) {
              value = Convert.ChangeType(value, property.PropertyType);
            }
            property.SetValue(control, value, null);
            // Clearing Modified means that only later user edits count in IsModified.
            if (IsTextBox(control)) {
              ((TextBox)control).Modified = false;
            }
          }
        }
        // The pushed value, after any conversion, is what IsModified later compares against.
        _oOriginalValue = value;
      }
    }

    ///
    /// Selects the active input control's (TextBox) text if it has one
    ///
    ///
    private void SelectText(Control control) {
      // A contained control selects its own contents; any other control has the text of its
      // TextBox, or an inner one, selected.
      if (control == null) {
        return;
      }
      if (control is IContainedControl) {
        ((IContainedControl)control).SelectAll();
      } else {
        if (!(control is TextBox)) {
          control = FindTextBox(control);
        }
        if (control is TextBox) {
          ((TextBox)control).SelectAll();
        }
      }
    }

    private bool CanCheckSubItemIsEmpty() {
      // Emptiness is checked only for the active row of a grid that can grow, when that row is
      // last or no valid row follows it.
      if (_oActiveSubItem == null) { 
        return false;
      }
      if (FixedSizeInternal) { // policy
        return false;
      }
      int item = _oActiveSubItem.ListItem.Index;
      if (item == (Items.Count - 1) || !AdjustToNextValidItem(ref item, true)) {
        return true;
      }
      return false;
    }

    ///
    /// Determines if the current item is empty.
    ///
    /// 
    /// true if the current item is empty otherwise false
    /// 
    /// Only the last item of a Grid that allows adding rows is checked; false is returned
    /// when the DataSource does not allow new rows or the FixedSize property is true.
    /// The first sub item with a control is checked, or the active sub item when
    /// IsEmptyOnAnySubItem is set.
    /// 
    public bool IsEmptyItem() {
      if (!CanCheckSubItemIsEmpty()) {
        return false;
      }
      ListSubItem subItem;
      if (IsEmptyOnAnySubItem) {
        subItem = _oActiveSubItem;
      } else {
        subItem = GetFirstSubItem(_oActiveSubItem.ListItem);
      }
      // The chosen sub item must still be focused and its control visible; otherwise the row does
      // not count as empty.
      Control control = Columns[subItem.Index].Control;
      if (!subItem.Focused || control == null || !control.Visible) {
        // no contained control, or not visible.
        return false;
      }

      // IContainedControl.IsEmpty is used only when IsEmptyOnAnySubItem is off; otherwise
      // OnIsEmpty decides.
      if (control is IContainedControl && !IsEmptyOnAnySubItem) {
        return ((IContainedControl)control).IsEmpty;
      }
      return OnIsEmpty(subItem, control);
    }

    ///
    /// Called to retrieve the first subitem in an item or null
    ///
    /// 
    /// 
    private ListSubItem GetFirstSubItem(ListItem item) {
      ListSubItem result = null;
      // Picks the first selectable sub item with a control, or the very first when check boxes are
      // shown, falling back to the first sub item; for example, sub item 0 without a control and 1
      // with one gives 1.
      foreach (ListSubItem subItem in item.SubItems) {
        if (((subItem.AllowSelect && Columns[subItem.Index].Control != null) || ShowCheckBoxes)) {
          result = subItem;
          break;
        } else if (result == null) {
          result = subItem;
        }
      }
      return result;
    }

    private ListSubItem GetLastSubItem(ListItem item) {
      return item.SubItems[item.SubItems.Count - 1];
    }

    ///
    /// Called to retrieve the input control for a particular subitems Control - generally
    /// this will delegate to a child control (like the textbox in a multi control).
    /// 
    /// 
    /// 
    private Control GetInputControl(Control control) {
      // A contained control's own InputControl wins; otherwise a TextBox, the control itself or a
      // descendant that is preferably focused, is returned, and the control itself if there is
      // none.
      if (control is IContainedControl) {
        Control inputControl = ((IContainedControl)control).InputControl;
        if (inputControl != null) {
          return inputControl;
        }
      }

      Control result = control;
      if (!(result is TextBox)) {
        result = FindControl(control, typeof(TextBox), true);
      }
      if (result is TextBox) {
        return result;
      }
      return control;
    }

    private bool IsModified(Control control) {
      if (control == null) {
        return false;
      }

      // For contained controls, when either value is null the control counts as modified unless
      // both are null; otherwise it must report IsModified and hold a value unequal to the
      // original.
      if (control is IContainedControl) {
        IContainedControl containedControl = (IContainedControl)control;
        if (_oOriginalValue == null || containedControl.Value == null) {
          if (_oOriginalValue == containedControl.Value) {
            return false;
          }
          return true;
        }
        return containedControl.IsModified && !containedControl.Value.Equals(_oOriginalValue);
      }

      if (!(control is TextBox)) {
        control = FindControl(control, typeof(TextBox), true);
      }
      // A control with no TextBox always counts as modified; a TextBox counts only if Modified is
      // set and its text differs from the original value.
      return !(control is TextBox) || ((TextBox)control).Modified && !((TextBox)control).Text.Equals(_oOriginalValue);
    }

    private Control FindTextBox(Control control) {
      return FindControl(control, typeof(TextBox), false);
    }

    /// <summary>
    /// Depth-first search that returns the last matching descendant, or with findFocused the first
    /// focused one; with no match the control itself is returned, so callers test its type.
    /// </summary>
    private Control FindControl(Control control, Type type, bool findFocused) {
      if (control == null) {
        return null;
      }
      Control result = control;
      foreach (Control child in control.Controls) {
        Control temp;
        if (child.GetType().Equals(type) || type.IsAssignableFrom(child.GetType())) {
          temp = child;
        } else {
          temp = FindControl(child, type, findFocused);
        }
        if (temp != null && type.IsAssignableFrom(temp.GetType())) {
          result = temp;
          if (findFocused && temp.Focused) {
            break;
          }
        }
      }
      return result;
    }
    #endregion

    #region Event Handlers for any derived class
    protected virtual bool OnPullData(ListSubItem subItem, Control control) {
      // PullData handlers can take over: when Invoke returns true the built-in pull is skipped and
      // the result is true.
      return PullDataEventArgs.Invoke(PullData, this, subItem, control) || PullDataInternal(subItem, control);
    }

    protected virtual void OnPushData(ListSubItem subItem, Control control) {
      // When Invoke returns true the built-in push is skipped.
      if (!PushDataEventArgs.Invoke(PushData, this, subItem, control)) {
        PushDataInternal(subItem, control);
      }
    }

    protected virtual Control OnBeforeShowControl(ListSubItem subItem, Control control) {
      // The returned control, possibly another one or null, is the one shown.
      return BeforeShowControlEventArgs.Invoke(BeforeShowControl, this, subItem, control);
    }

    protected override void RefreshContentsInternal() {
      // After the base recomputes rows the active control is placed again over its cell.
      base.RefreshContentsInternal();
      // geometries have changed; refresh again.
      UpdateActiveControlLayout();
    }

    private void Header_EndDragItem(object sender, ItemCancelEventArgs e) {
      // The layout is redone on the next paint, after the refresh has moved the columns.
      _bUpdateOnNextPaint = true;
      base.RefreshContentsInternal();
    }

    protected override void OnPaint(PaintEventArgs e) {
      // The flag is cleared before the layout so that it runs once per drag.
      if (_bUpdateOnNextPaint) {
        _bUpdateOnNextPaint = false;
        UpdateActiveControlLayout();
      }
      base.OnPaint(e);
    }

    protected override bool RecalcComponents() {
      // The base recalculates the layout, then the editor is placed again.
      bool result = base.RecalcComponents();
      // geometries have changed; refresh again.
      UpdateActiveControlLayout();
      return result;
    }
    #endregion

    #region Visual behavior-changing methods
    public void DeleteItem() {
      // Public entry points that run the same steps as the context-menu commands.
      ContextMenu_DeleteItem(null, new EventArgs());
    }
    public void AddItem() {
      ContextMenu_AddItem(null, new EventArgs());
    }
    #endregion

    #region FormatValueWorker
    protected override object FormatValueWorker(object value, Type desiredType, int item, int subItem) {
      // A contained control may format the value for display; null falls back to the base
      // formatter.
      GridColumn column = Columns[subItem];
      if (column.Control != null && column.Control is IContainedControl) {
        IContainedControl containedControl = (IContainedControl)column.Control;
        object v = containedControl.Format(value, desiredType);
        if (v != null) {
          return v;
        }
      }
      return base.FormatValueWorker(value, desiredType, item, subItem);
    }
    #endregion

    #region Events
    ///
    /// Occurs when the sub item is requested to determine it is empty.
    ///
    public event IsEmptyEventHandler IsEmpty;
    ///
    /// Overridable function: See IsEmpty event
    ///
    protected virtual bool OnIsEmpty(ListSubItem subItem, Control control) {
      // A handler decides if one is attached; otherwise the control, or its TextBox, is empty when
      // its Text is zero-length.
      if (IsEmpty != null) {
        return IsEmptyEventArgs.Invoke(IsEmpty, this, subItem, control);
      }
        
      if (!(control is TextBox)) {
        control = FindTextBox(control);
      }
      if (control == null) {
        return false;
      }
      PropertyInfo property = control.GetType().GetProperty(PROPERTY_TEXT);
      return property != null && property.CanRead && ((string)property.GetValue(control, null)).Length == 0;
    }

    ///
    /// Occurs before the control is shown. 
    ///
    public event BeforeShowControlEventHandler BeforeShowControl;
    /// <summary>
    /// Raises BeforeShowControl with ready-made arguments, unlike the virtual overload that
    /// UpdateActiveControl calls.
    /// </summary>
    protected void OnBeforeShowControl(BeforeShowControlEventArgs e) {
      if (BeforeShowControl != null) {
        BeforeShowControl(this, e);
      }
    }

    ///
    /// Occurs when an item is about to be removed
    ///
    public event BeforeRemoveItemHandler BeforeRemoveItem;
    protected bool OnBeforeRemoveItem(ListItemCancelEventArgs e) {
      if (BeforeRemoveItem != null) {
        BeforeRemoveItem(this, e);
      }
      // True means a handler cancelled, and RemoveEmptyItem then keeps the row.
      return e.Cancel;
    }

    ///
    /// Occurs when data from a subitem control must be saved.
    ///
    public event PullDataEventHandler PullData;
    protected bool OnPullData(PullDataEventArgs e) {
      if (PullData != null) {
        PullData(this, e);
      }
      // Handlers run first; Cancel skips the built-in pull and reports failure.
      return !e.Cancel && PullDataInternal(e.SubItem, e.Control);
    }

    ///
    /// Occurs when data is requested
    ///
    public event PushDataEventHandler PushData;
    protected void OnPushData(PushDataEventArgs e) {
      if (PushData != null) {
        PushData(this, e);
      }
      // Cancel skips the built-in push.
      if (!e.Cancel) {
        PushDataInternal(e.SubItem, e.Control);
      }
    }

    ///
    /// Occurs when a new item has been added.
    ///
    public event NewItemEventHandler NewItem;
    protected void OnNewItem(int item, int subItem) {
      NewItemEventArgs.Invoke(NewItem, this, item, subItem);
    }

    ///
    /// Occurs when the value of the control changes.
    ///
    public event ValueChangedEventHandler ValueChanged;
    protected bool OnValueChanged(int item, int subItem) {
      // ControlledFocus keeps focus changes made by handlers from re-entering validation;
      // PullDataInternal treats a true result as a rejection of the new value.
      bool static_ControlledFocus = SetState(StateFlags.ControlledFocus, true);
      try {
        return ValueChangedEventArgs.Invoke(ValueChanged, this, item, subItem, _oOriginalValue);
      } finally {
        SetState(StateFlags.ControlledFocus, static_ControlledFocus);
      }
    }

    protected override void OnValidating(System.ComponentModel.CancelEventArgs e) {
      // Losing focus pulls the value without moving focus, and a failure cancels validation so
      // focus stays in the grid.
      if (ValidateActiveControl(ValidateActiveControlFlags.OnValidating) != ValidateCode.Failed) {
        base.OnValidating(e);
      } else {
        e.Cancel = true;
      }
    }
    #endregion

    #region Private GridState Access
    private enum StateFlags {
      /// <summary>
      /// ControlledFocus: the grid is moving focus itself; ControlledRemove: a row is being removed
      /// by the grid; ControlledProcessKey: ProcessKey steps aside.
      /// </summary>
      ControlledFocus             = 0x0001,
      ControlledRemove            = 0x0002,
      ControlledProcessKey        = 0x0004,
      FixedSize                   = 0x0008, // can't allow new if fixed
      IgnoreValidateActiveControl = 0x0010, // ignore ValidateActiveControl implementation
      IgnoreUpdateActiveControl   = 0x0020 // ignore UpdateActiveControl in ResetFocus
    }

    private enum ValidateCode {
      /// <summary>
      /// EmptyRemoved means the pull succeeded and the blank trailing row was removed.
      /// </summary>
      Failed       = 0,
      Succeeded    = 1,
      EmptyRemoved = 2
    }

    private bool SetState(StateFlags flag, bool set) {
      // Returns the previous value so callers can restore it, nesting safely: old = SetState(f,
      // true) … SetState(f, old).
      bool oldValue = GetState(flag);
      if (set) {
        _eState |= flag;
      } else {
        _eState &= ~flag;
      }
      return oldValue;
    }

    private bool GetState(StateFlags flag) {
      return (_eState & flag) != 0;
    }
    #endregion

    public override void Sort(int column, System.ComponentModel.ListSortDirection direction) {
      // A pending edit is pulled before the rows are reordered; the result is ignored, so the sort
      // always runs.
      ValidateActiveControl(ValidateActiveControlFlags.OnValidating);
      base.Sort(column, direction);
    }

    private void Columns_ListChanged(object sender, ListChangedEventArgs e) {
      // Any multi-column control in the columns turns column reordering off, which never throws.
      foreach (GridColumn c in Columns) {
        IMultiContainedControl mc = c.Control as IMultiContainedControl;
        if (mc != null) {
          AllowColumnReorder = false;
          break;
        }
      }
    }
		
    public override object DataSource {
      get {
        return base.DataSource;
      }
      set {
        // Before a rebind, the blank trailing row of the old source is removed without refocusing.
        if (base.DataSource != null) {
          RemoveEmptyItem(false);
        }
        base.DataSource = value;
      }
    }
  }
}
