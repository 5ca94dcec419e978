/*
 * Keeps pension tier bands contiguous. When a tier's BandTo changes, the tier numbered one higher
 * gets its BandFrom set just above it; for example, BandTo 20000 makes the next BandFrom 20000.01.
 */
using System.Collections.Generic;
using System.Linq;
using Common.UI.Helpers;
using GARRADEX.UI.Wrappers;

namespace GARRADEX.UI.Helpers
{
	public class TieredObjectCollection : ObjectCollectionMonitor<PensionTierWrapper>
	{
		public TieredObjectCollection(IEnumerable<PensionTierWrapper> collection)
			: base(collection)
		{ }

		protected override void ItemPropertyChanged(PensionTierWrapper sender, string propertyName)
		{
			if (propertyName == "BandTo") {
                PensionTierWrapper t = (from t1 in this where t1.TierNumber == (sender.TierNumber + 1) select t1).FirstOrDefault();
                // The highest tier has no successor and is left alone.
                if (t != null)
                {
                    t.BandFrom = sender.BandTo + 0.01;
                }
			}
		}
	}
}
