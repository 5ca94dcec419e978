using System;
using System.Collections.Generic;
using System.Data;
using Sage.Query.Engine.DataProvider.Default;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Model.DataProvider;
using CalbeTro.Payroll.Business.Reporting;

namespace CalbeTro.Payroll.Business.Reporting
{
	internal abstract class VallaZoSchemaObject : SchemaObject
	{
		#region Variables
		/// <summary>
		/// This map is static, so it is shared by every schema object and every subclass.
		/// </summary>
		protected static Dictionary<Type, ColumnLoader> _oSchemaPropertyTypeToLoader;

		protected VallaZoSchema _oSchema;
		protected bool _bSchemaLoaded;
		#endregion

		#region Methods

		#region Load
		protected abstract void Load();
		#endregion

		#endregion

		#region Properties

		#region Properties
		/// <summary>
		/// Gets or sets the properties collection.
		/// </summary>
		/// <value>the properties collection.</value>
		public override ISchemaProperties Properties
		{
			get
			{
				// The flag is set before Load runs, so a Load that reads Properties does not
				// recurse. If Load throws, it is not retried.
				if (!_bSchemaLoaded)
				{
					_bSchemaLoaded = true;
					this.Load();
				}
				return base.Properties;
			}
			set
			{
				// Assigning Properties directly does not mark the schema loaded. A later read will
				// still call Load.
				base.Properties = value;
			}
		}
		#endregion
		#endregion

		#region ColumnLoader
		/// <summary>
		/// ColumnLoader
		/// </summary>
		protected class ColumnLoader
		{
			/// <summary>
			/// Load
			/// </summary>
			public virtual void Load(ISchemaProperty property, IDataReader row)
			{
			}

            /// <summary>
            /// Converts SQL Int64 to Int32, checking limits and returning System.Int32.MinValue or System.Int32.MaxValue as appropriate.
            /// </summary>
            /// <param name="value">A System.Int64</param>
            protected int GetIntValue(long value)
            {
                // Out-of-range values saturate rather than wrap. For example, 3000000000 becomes
                // 2147483647, and -3000000000 becomes -2147483648.
                if (value < Int32.MinValue)
                {
                    return Int32.MinValue;
                }
                else if (value > Int32.MaxValue)
                {
                    return Int32.MaxValue;
                }
                else
                {
                    return (int)value;
                }
            }
        }
		#endregion

		#region BoolColumnLoader
		/// <summary>
		/// BoolColumnLoader
		/// </summary>
		protected class BoolColumnLoader : ColumnLoader
		{
			/// <summary>
			/// Load
			/// </summary>
			public override void Load(ISchemaProperty property, IDataReader row)
			{
				
			}
		}
		#endregion

		#region DateTimeColumnLoader
		/// <summary>
		/// DateTimeColumnLoader
		/// </summary>
		/// <seealso cref="CalbeTro.Payroll.Business.Reporting.VallaZoSchemaObject.ColumnLoader"/>
		protected class DateTimeColumnLoader : ColumnLoader
		{
			/// <summary>
			/// Load
			/// </summary>
			public override void Load(ISchemaProperty property, IDataReader row)
			{

			}
		}
		#endregion
    }
}
