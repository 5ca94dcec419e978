/*
 * A validation list whose Succeeded is true exactly when it holds no results.
 */
using System.Collections.ObjectModel;
using SDK.API.Interfaces;

namespace SPS.UI.DesignTime
{
    public class DesignTimeValidationCollection : ObservableCollection<IValidationResult>, IValidationCollection
    {
        public bool Succeeded
        {
            get { return base.Count == 0; }
        }
    }
}
