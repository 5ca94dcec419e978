/*
 * Adds a per-user security join to a query's data object tree unless an identical one is already
 * there. ApplySecurityJoin stores the query and context for subclasses and searches the joins for
 * an existing security join. Failing that, it replaces the first table named SecurityJoinTable
 * with the join that BuildSecurityJoin returns.
 */
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.SecurityJoins
{
    internal abstract class SecurityJoinBase
    {
        #region Fields

        protected IQuery _query;
        protected VallaZoDataProviderContext _context;
        /// <summary>
        /// This flag is shared by both tree walks; once set, AddJoinToDataObject stops visiting
        /// further branches.
        /// </summary>
        private bool _bSecurityJoinInserted;

        #endregion Fields

        #region Properties

        protected abstract string SecurityJoinTable
        {
            get;
        }

        #endregion Properties

        #region Methods

        protected abstract IDataObject BuildSecurityJoin(ITable originalTable);

        /// <summary>
        /// Inserts the security join into the query unless it is already present
        /// </summary>
        public bool ApplySecurityJoin(IQuery query, VallaZoDataProviderContext context)
        {
            // These fields must be set first, because the subclass BuildSecurityJoin reads them
            // during both the search and the insertion.
            _query = query;
            _context = context;

            // In the shown subclasses, BuildSecurityJoin also ANDs the security filter into
            // _query.Filter, so each candidate this search tests adds that filter as well.
            _bSecurityJoinInserted = FindSecurityJoinInDataObject(query.DataObject);

            if (!_bSecurityJoinInserted)
            {
                query.DataObject = AddJoinToDataObject(query.DataObject);
            }

            // Returns true when the join was already present or has just been inserted, and false
            // when no table matched SecurityJoinTable.
            return _bSecurityJoinInserted;
        }

        private IDataObject AddJoinToDataObject(IDataObject dataObject)
        {
            IDataObject resultObject = dataObject;

            if (typeof(ITable).IsAssignableFrom(dataObject.GetType()))
            {
                ITable table = (ITable)dataObject;

                if (string.Compare(table.Name, SecurityJoinTable, true) == 0)
                {
                    resultObject = BuildSecurityJoin(table);
                    _bSecurityJoinInserted = true;
                }
            }
            else if (typeof(IJoin).IsAssignableFrom(dataObject.GetType()))
            {
                IJoin join = (IJoin)dataObject;

                // Left is walked before right, and only the first matching table is replaced; in
                // Join(view_employees, Payments), the left table becomes the security join and
                // Payments is never visited.
                join.LeftObject = AddJoinToDataObject(join.LeftObject);

                if (!_bSecurityJoinInserted)
                {
                    join.RightObject = AddJoinToDataObject(join.RightObject);
                }
            }

            return resultObject;
        }

        /// <summary>
        /// Only joins are examined; a query whose data object is a single table is reported as not
        /// found.
        /// </summary>
        private bool FindSecurityJoinInDataObject(IDataObject dataObject)
        {
            bool bFound = false;

            if (typeof(IJoin).IsAssignableFrom(dataObject.GetType()))
            {
                IJoin join = (IJoin)dataObject;

                if (typeof(ITable).IsAssignableFrom(join.LeftObject.GetType()))
                {
                    ITable leftTable = (ITable)join.LeftObject;

                    if (string.Compare(leftTable.Name, SecurityJoinTable, true) == 0)
                    {
                        IDataObject expectedJoin = BuildSecurityJoin(leftTable);

                        // A match requires the existing join's ToString text to equal that of a
                        // freshly built join.
                        if (join.ToString() == expectedJoin.ToString())
                        {
                            bFound = true;
                        }
                    }
                }

                if (!bFound && typeof(ITable).IsAssignableFrom(join.RightObject.GetType()))
                {
                    ITable rightTable = (ITable)join.RightObject;

                    if (string.Compare(rightTable.Name, SecurityJoinTable, true) == 0)
                    {
                        IDataObject expectedJoin = BuildSecurityJoin(rightTable);

                        if (join.ToString() == expectedJoin.ToString())
                        {
                            bFound = true;
                        }
                    }
                }

                if (!bFound)
                {
                    bFound = FindSecurityJoinInDataObject(join.LeftObject);
                }

                if (!bFound)
                {
                    bFound = FindSecurityJoinInDataObject(join.RightObject);
                }
            }

            return bFound;
        }

        #endregion Methods
    }
}
