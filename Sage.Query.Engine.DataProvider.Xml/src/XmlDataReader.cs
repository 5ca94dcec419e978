/*
 * Loads the whole XML file into an Accounts list when constructed. It can narrow that list to the
 * rows where one property equals a constant from the query filter. Read then moves a cursor over
 * the list, and GetValues fills the caller's array with the string values of the query's selected
 * properties for the current row, found by reflection on Account. When a XmlFriendlyNamesProvider
 * is given, the table and field names in the query are in friendly form and are mapped back to
 * physical property names first.
 */
using Sage.Expressions;
using Sage.Query.Engine.Model;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;

namespace Sage.Query.Engine.DataProvider.Xml
{
    using Expression = System.Linq.Expressions.Expression;
    using MemberExpression = System.Linq.Expressions.MemberExpression;

    // Not a real IDataReader. It is an abstraction over the actual XML file
    // We do this to make our life easier since we are already based on the 
    // Default Data Provider.
    // In the basic case the "Account" (Root)'s name is filtered on
    // arc.*:Account where arc.*:AccountName = "AAA"
    public class XmlDataReader : IDataReader
    {
        /// <summary>
        /// The account rows. When a filter is present, the list is narrowed in place.
        /// </summary>
        private Accounts _root;
        /// <summary>
        /// The cursor. It is -1 until the first Read.
        /// </summary>
        int _rowCounter = -1;
        IQuery _query = null;
        XmlFriendlyNamesProvider _friendlyNames = null;
        /// <summary>
        /// The table prefix stripped from qualified field names. With a name provider it becomes
        /// the friendly table name plus ".".
        /// </summary>
        string _accountTextToReplace = "Account.";

        public XmlDataReader(string filePath, IQuery query, XmlFriendlyNamesProvider friendly)
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(Accounts));

            // The whole file is read into memory before it is deserialized.
            StringReader reader = new StringReader(System.IO.File.ReadAllText(filePath));
            _root = (Accounts)deserializer.Deserialize(reader);
            if (friendly != null)
            {
                _friendlyNames = friendly;
                _accountTextToReplace = _friendlyNames.GetFriendlyTableName("Account") + ".";
            }
                _query = query;
            if (_query != null && _query.Filter != null)
            {
                // The filter must be a single equality. Example: Lhs "Account.AccountName" becomes
                // "AccountName". With Account mapped to Accts and AccountName mapped to Name, both
                // "Accts.Name" and "[Accts].Name" become "Name", and then "AccountName".
                EqualsExpression expression = (EqualsExpression)_query.Filter.Expression;
                string propertyToFind = expression.Lhs.ToString().Replace(_accountTextToReplace, string.Empty);
                if (_friendlyNames != null)
                {
                    string prepend = string.Format("[{0}].", _friendlyNames.GetFriendlyTableName("Account"));
                    propertyToFind =  propertyToFind.Replace(prepend, string.Empty);
                    // Removing the dot from the prefix recovers the friendly table name, which is
                    // the key the field map expects.
                    propertyToFind = _friendlyNames.GetPhysicalFieldName(_accountTextToReplace.Replace(".",string.Empty), propertyToFind);
                }
                

                
                ParameterExpression param = Expression.Parameter(typeof(Account), "a");
                // A name that matches no Account property gives a null PropertyInfo, which makes
                // this call throw.
                MemberExpression prop = Expression.Property(param, typeof(Account).GetProperty(propertyToFind));
                // Every double quote is removed from the right-hand text, so "\"AAA\"" compares as
                // AAA. String equality here is ordinal and case-sensitive.
                ConstantExpression constant = Expression.Constant(expression.Rhs.ToString().Replace("\"", string.Empty));
                var pred = Expression.Lambda<Func<Account, bool>>(Expression.Equal(prop, constant), param);
                // ToList copies the matches before Clear, so emptying the list does not lose them.
                var result = _root.Where(pred.Compile()).ToList();
                _root.Clear();
                result.ForEach(x => {
                    _root.Add(x);
                });
            }
        }

        public void Close()
        {
            
        }

        public int Depth
        {
            // Returns the number of rows left after filtering.
            get { return _root.Count; }
        }

        public DataTable GetSchemaTable()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool IsClosed
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public bool NextResult()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool Read()
        {
            // With two rows, successive calls return true, true, then false. The counter keeps
            // rising past the end on further calls.
            if (++_rowCounter < _root.Count)
                return true;

            return false;
        }

        public int RecordsAffected

        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public void Dispose()
        {
            
        }

        public int FieldCount
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public bool GetBoolean(int i)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public byte GetByte(int i)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public char GetChar(int i)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetData(int i)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string GetDataTypeName(int i)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DateTime GetDateTime(int i)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public decimal GetDecimal(int i)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetDouble(int i)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public Type GetFieldType(int i)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public float GetFloat(int i)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public Guid GetGuid(int i)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public short GetInt16(int i)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int GetInt32(int i)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public long GetInt64(int i)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string GetName(int i)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int GetOrdinal(string name)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string GetString(int i)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public object GetValue(int i)
        {
            // Returns the whole Account at index i, regardless of the cursor position.
            return _root[i];
        }

        public int GetValues(object[] values)
        {
            if (_query == null)
            {
                // With no query, slot 0 always gets the first row's AccountName, whatever the
                // cursor position.
                values[0] = _root[0].AccountName;
            }
            else
            {
                string property = string.Empty;
                // Guards against a read past the last row, whose index would be past the end.
                if (_rowCounter < _root.Count)
                {
                    for (int i = 0; i < _query.Properties.Count; i++)
                    {
                        // Each selected property must be a FieldExpression. Its table prefix is
                        // stripped the same way as in the filter.
                        property = ((FieldExpression)_query.Properties[i].Expression).FieldName.Replace(_accountTextToReplace, string.Empty);
                        if (_friendlyNames != null)
                        {
                            property = _friendlyNames.GetPhysicalFieldName(_accountTextToReplace.Replace(".", string.Empty), property);
                        }

                        // A missing element gives a null value. The values array must have
                        // at least as many slots as there are query properties.
                        values[i]= _root[_rowCounter].GetType().GetProperty(property).GetValue(_root[_rowCounter], null)?.ToString();
                    }

                }
            }
            // Returns the array length, not the number of slots filled.
            return values.Length;
        }

        public bool IsDBNull(int i)
        {
            // Values are never reported as DBNull; a missing element shows up as null in GetValues
            // instead.
            return false;
        }

        public object this[string name]
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public object this[int i]
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
    }
}
