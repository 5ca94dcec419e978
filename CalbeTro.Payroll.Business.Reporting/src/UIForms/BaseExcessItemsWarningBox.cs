/*
 * Warns which employees have more items of one kind than a payslip layout can show. Show finds the
 * highest numbered description column the query already selects. GetPaymentDescriptions then reads
 * each higher column, up to the subclass limit, and collects employee references and descriptions.
 * The rows fill a list ordered by ReferenceComparer, and the dialog opens only if there is at
 * least one row. Subclasses supply the view alias, the description prefix, the column limit and,
 * optionally, the explanation text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Sage.Query.Engine.Model;
using Sage.Query.Engine;
using System.Data.Common;
using System.Data;

namespace CalbeTro.Payroll.Business.Reporting.UIForms
{
  internal abstract class BaseExcessItemsWarningBox : Form, UIBase
  {
    #region ---------- 'ignored item' for sorted list view ----------

    /// <summary>
    /// One list row per employee item left off the payslip; the typed values feed the comparer and
    /// the sub-items hold the displayed text.
    /// </summary>
    class IgnoredItem : ListViewItem
    {
      private int _EmployeeReference;
      private string _PaymentName;

      public IgnoredItem(int EmployeeReference, string PaymentName)
      {
        _EmployeeReference = EmployeeReference;
        _PaymentName = PaymentName;

        // These sub-items follow the item's own empty Text, so the reference lands under Employee
        // and the name under Ignored Items, while the zero-width first column stays blank.
        SubItems.Add(string.Format("{0}", EmployeeReference));
        SubItems.Add(PaymentName);
      }

      public int EmployeeReference
      {
        get { return _EmployeeReference; }
      }

      public string PaymentName
      {
        get { return _PaymentName; }
      }
    }
    #endregion

    #region ---------- 'reference' comparer for sorting employees and payments into order ----------
    /// <summary>
    /// Orders rows by employee reference, then by description, so (5,"Bonus") comes before
    /// (5,"Car") and both come before (7,"Bonus"); both arguments must be IgnoredItem or the cast
    /// throws.
    /// </summary>
    class ReferenceComparer : System.Collections.IComparer
    {
      /// <summary>
      /// Compare the x item to the y item
      /// They should be equal if they have the same Employee Reference and Payment Name
      /// </summary>
      /// <param name="x">first object (IgnoredItem)</param>
      /// <param name="y">second object (IgnoredItem)</param>
      /// <returns>0 if the items have the same EmployeeReference and PaymentName</returns>
      public int Compare(object x, object y)
      {
        if (((IgnoredItem)x).EmployeeReference == ((IgnoredItem)y).EmployeeReference)
        {
          return (string.Compare(((IgnoredItem)x).PaymentName, ((IgnoredItem)y).PaymentName));
        }
        else
          if (((IgnoredItem)x).EmployeeReference > ((IgnoredItem)y).EmployeeReference)
          return 1;
        else
          return -1;
      }
    }
    #endregion

    private Label lbl_ExplanatoryText;
    private ListView list_IgnoredItems;
    private ColumnHeader columnEmployeeNumber;
    private ColumnHeader columnIgnoredItemName;
    private ColumnHeader columnEmployee;
    private ColumnHeader columnIgnoredItem;
    private ColumnHeader columnIndex;
    private Label lbl_Employee;
    private Label lbl_IgnoredItems;
    private Button btn_OK;

    protected abstract int GetMaximumNumberOfItems();
    /// <summary>
    /// Table alias that Show looks for in the query's data object and that GetTableName resolves to
    /// a real table name.
    /// </summary>
    protected abstract string GetViewToProcess();
    protected abstract string GetItemRootDescription();

    public BaseExcessItemsWarningBox()
    {
    }

    /// <summary>
    /// Returns true on every path. Queries not over this view, or any query when the shared flag is
    /// cleared, return before the form is built.
    /// </summary>
    public bool Show(VallaZoDataProviderContext context, VallaZoSchema schema, IQuery query)
    {
      if(!query.DataObject.ToString().Contains(GetViewToProcess()))
      {
        return true;
      }

      if(!UiWarningBoxConfig.ShowWarningDialog)
      {
        return true;
      }

      int noOfPayments = 0;
      List<IgnoredItem> sortedItemsList = new List<IgnoredItem>();

      string itemDescRoot = GetItemRootDescription();

      foreach (IProperty prop in query.Properties)
      {
        Property p = (Property)prop;

        if (p.Expression.ToString().ToLower().Contains(itemDescRoot))
        {
          // payment number is tacked onto end of string so convert 
          int pn = Convert.ToInt32(p.Expression.ToString().Substring(itemDescRoot.Length));

          if (pn > noOfPayments)
            noOfPayments = pn;

        }
      }

      InitializeComponent();

      GetPaymentDescriptions(noOfPayments, context, schema, query, ref sortedItemsList);

      // The sorter is installed before any rows are added, so the ascending list is ordered by
      // employee and then by description.
      list_IgnoredItems.ListViewItemSorter = new ReferenceComparer();

      foreach (IgnoredItem item in sortedItemsList)
      {
        list_IgnoredItems.Items.Add(item);
      }

      // With no excess items the form is closed without ever being shown.
      if (list_IgnoredItems.Items.Count == 0)
      {
        this.Close();
      }
      else
      {
        this.ShowDialog();
      }

      return true;
    }

    #region ---------- protected and private methods ----------
    protected virtual string GetExplanationText()
    {
      return $"The following employees have too many payments  for this payslip layout.\n\nTry clearing the Show Zero Values flag in company settings to reduce the number of items shown.";
    }

    /// <summary>
    /// The text is set here so that a subclass override is used; an exception leaves the designer
    /// text in place.
    /// </summary>
    protected override void OnShown(EventArgs e)
    {
      try
      {
        lbl_ExplanatoryText.Text = GetExplanationText();
      }
      catch (System.Exception)
      {
      }
      base.OnShown(e);
    }

    private void InitializeComponent()
    {
      this.btn_OK = new System.Windows.Forms.Button();
      this.lbl_ExplanatoryText = new System.Windows.Forms.Label();
      this.list_IgnoredItems = new System.Windows.Forms.ListView();
      this.columnIndex = new System.Windows.Forms.ColumnHeader();
      this.columnEmployee = new System.Windows.Forms.ColumnHeader();
      this.columnIgnoredItem = new System.Windows.Forms.ColumnHeader();
      this.columnEmployeeNumber = new System.Windows.Forms.ColumnHeader();
      this.columnIgnoredItemName = new System.Windows.Forms.ColumnHeader();
      this.lbl_Employee = new System.Windows.Forms.Label();
      this.lbl_IgnoredItems = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // btn_OK
      // 
      this.btn_OK.Location = new System.Drawing.Point(262, 306);
      this.btn_OK.Name = "btn_OK";
      this.btn_OK.Size = new System.Drawing.Size(69, 28);
      this.btn_OK.TabIndex = 0;
      this.btn_OK.Text = "OK";
      this.btn_OK.UseVisualStyleBackColor = true;
      this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
      // 
      // lbl_ExplanatoryText
      // 
      this.lbl_ExplanatoryText.Location = new System.Drawing.Point(12, 9);
      this.lbl_ExplanatoryText.Name = "lbl_ExplanatoryText";
      this.lbl_ExplanatoryText.Size = new System.Drawing.Size(316, 73);
      this.lbl_ExplanatoryText.TabIndex = 1;
      this.lbl_ExplanatoryText.Text = $"The following employees have too many payments  for this payslip layout.\n\nTry clearing the Show Zero Values flag in company settings to reduce the number of items shown.";
      // 
      // list_IgnoredItems
      // 
      this.list_IgnoredItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnIndex,
            this.columnEmployee,
            this.columnIgnoredItem});
      this.list_IgnoredItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.list_IgnoredItems.Location = new System.Drawing.Point(14, 123);
      this.list_IgnoredItems.MultiSelect = false;
      this.list_IgnoredItems.Name = "list_IgnoredItems";
      this.list_IgnoredItems.Size = new System.Drawing.Size(318, 171);
      this.list_IgnoredItems.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.list_IgnoredItems.TabIndex = 3;
      this.list_IgnoredItems.UseCompatibleStateImageBehavior = false;
      this.list_IgnoredItems.View = System.Windows.Forms.View.Details;
      // 
      // columnIndex
      // 
      this.columnIndex.Width = 0;
      // 
      // columnEmployee
      // 
      this.columnEmployee.Tag = "EmployeeReference";
      this.columnEmployee.Text = "Employee";
      // 
      // columnIgnoredItem
      // 
      this.columnIgnoredItem.Tag = "PaymentName";
      this.columnIgnoredItem.Text = "Ignored Items";
      this.columnIgnoredItem.Width = 253;
      // 
      // lbl_Employee
      // 
      this.lbl_Employee.AutoSize = true;
      this.lbl_Employee.Location = new System.Drawing.Point(12, 101);
      this.lbl_Employee.Name = "lbl_Employee";
      this.lbl_Employee.Size = new System.Drawing.Size(70, 17);
      this.lbl_Employee.TabIndex = 4;
      this.lbl_Employee.Text = "Employee";
      // 
      // lbl_IgnoredItems
      // 
      this.lbl_IgnoredItems.AutoSize = true;
      this.lbl_IgnoredItems.Location = new System.Drawing.Point(80, 101);
      this.lbl_IgnoredItems.Name = "lbl_IgnoredItems";
      this.lbl_IgnoredItems.Size = new System.Drawing.Size(93, 17);
      this.lbl_IgnoredItems.TabIndex = 5;
      this.lbl_IgnoredItems.Text = "Ignored Items";
      // 
      // BaseExcessItemsWarningBox
      // 
      this.ClientSize = new System.Drawing.Size(344, 346);
      this.Controls.Add(this.lbl_IgnoredItems);
      this.Controls.Add(this.lbl_Employee);
      this.Controls.Add(this.list_IgnoredItems);
      this.Controls.Add(this.lbl_ExplanatoryText);
      this.Controls.Add(this.btn_OK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "BaseExcessItemsWarningBox";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Warning";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    private void btn_OK_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Reads every row whose DescN is set for each N from one past the highest selected column up
    /// to the limit, stopping at the first N with no rows. Any exception ends the scan silently,
    /// keeping the rows already collected, and the connection is closed in all cases.
    /// </summary>
    private void GetPaymentDescriptions(int maximumPaymentAllowed, 
      VallaZoDataProviderContext context, 
      VallaZoSchema schema, 
      IQuery query, ref List<IgnoredItem> ignoredItems)
    {
      StringBuilder sb = new StringBuilder();
      DbConnection connection = null;

      try
      {
        int reference = 0;
        string paymentDescription = null;
        bool result = false;

        // extract table name from view
        string tableName = GetTableName(GetViewToProcess(), query.DataObject);

        // number of fields on payslip to investigate
        int maximumPaymentsPossible = GetMaximumNumberOfItems();

        connection = schema.OpenConnection();

        IDbCommand cmd = connection.CreateCommand();
        IDbDataParameter refParam = cmd.CreateParameter();
        refParam.Direction = ParameterDirection.InputOutput;
        refParam.DbType = DbType.Int32;

        cmd.Parameters.Add(refParam);
        IDbDataParameter descParam = cmd.CreateParameter();
        descParam.Direction = ParameterDirection.InputOutput;
        descParam.DbType = DbType.String;
        descParam.Size = 31;
        cmd.Parameters.Add(descParam);

        for (int paymentNumber = (maximumPaymentAllowed + 1); paymentNumber <= maximumPaymentsPossible; paymentNumber++)
        {
          sb.Remove(0, sb.Length);
          // The literal "{0}" is passed in as an argument so it survives formatting as a
          // placeholder; with table T and number 13 this gives "SELECT Reference, Desc13 FROM
          // {0}.T WHERE Desc13 IS NOT NULL;".
          sb.AppendFormat("SELECT Reference, Desc{2} FROM {0}.{1} WHERE Desc{2} IS NOT NULL;",
                          "{0}", tableName, paymentNumber);

          // A non-empty DatabaseID becomes the qualifier; otherwise the placeholder and its dot
          // are removed.
          if (context.DatabaseID.Length > 0)
            cmd.CommandText = sb.ToString().Replace("{0}", context.DatabaseID);
          else
            cmd.CommandText = sb.ToString().Replace("{0}.", "");

          IDataReader dataReader = cmd.ExecuteReader();

          result = false;

          while (dataReader.Read())
          {
            result = true;
            reference = Convert.ToInt32(dataReader.GetValue(0));
            paymentDescription = dataReader.GetValue(1) as string;

            ignoredItems.Add(new IgnoredItem(reference, paymentDescription));
          }

          dataReader.Close();

          // If no employee has column N, the higher columns are not queried.
          if (!result)
            break;
        }

        cmd.Dispose();
      }
      catch (System.Exception)
      {
      }
      finally
      {
        if (connection != null)
        {
          if (connection.State != ConnectionState.Closed)
            connection.Close();

          connection.Dispose();
        }
      }
    }

    /// <summary>
    /// Descends the model looking for the name of the table whose alias is tableAlias
    /// </summary>
    /// <param name="tableAlias">Table alias specifying the table, that we want the name of</param>
    /// <param name="dataObject">The current level of the model</param>
    /// <returns>string containing the name of the table</returns>
    private string GetTableName(string tableAlias, Sage.Query.Engine.Model.IDataObject dataObject)
    {
      // Aliases are compared ignoring case. A join searches its left side before its right side,
      // and any other object or a null argument yields null.
      if (tableAlias != null && dataObject != null)
      {
        if (typeof(ITable).IsAssignableFrom(dataObject.GetType()))
        {
          ITable table = (ITable)dataObject;
          if (String.Compare(table.Alias, tableAlias, true) == 0)
          {
            return table.Name;
          }
        }
        else
        {
          if (typeof(IJoin).IsAssignableFrom(dataObject.GetType()))
          {
            IJoin join = (IJoin)dataObject;
            string name = GetTableName(tableAlias, join.LeftObject);
            if (name == null)
            {
              return GetTableName(tableAlias, join.RightObject);
            }
            else
            {
              return name;
            }
          }
        }
      }

      return null;
    }
    #endregion
  }
}
