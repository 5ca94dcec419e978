/*
 * Adapts an IDataReader to the query engine's IRowReader by forwarding Read, GetValue and
 * GetValues. Close and Dispose close and dispose the wrapped reader once, then drop it.
 */
using Sage.Query.Engine.Model;
using System.Data;

namespace Sage.Query.Engine.DataProvider.Xml
{
    internal class XmlRowReader : IRowReader
    {
        private IDataReader _oReader;

        public XmlRowReader(IDataReader reader)
        {
            this._oReader = reader;
        }

        public void Dispose()
        {
            this.Close();
        }

        public void Close()
        {
            if (_oReader != null)
            {
                _oReader.Close();
                _oReader.Dispose();
                // Clearing the field makes any later Close or Dispose do nothing.
                _oReader = null;
            }
        }

        public bool Read()
        {
            return _oReader.Read();
        }
        public object GetValue(int i)
        {
            return _oReader.GetValue(i);
        }
        public void GetValues(object[] values)
        {
             _oReader.GetValues(values);
        }
    }
}
