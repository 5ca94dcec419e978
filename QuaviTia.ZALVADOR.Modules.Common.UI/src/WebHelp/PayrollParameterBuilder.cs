/*
 * Holds a fixed table that pairs lowercase URL parameter names with other names and exposes it to
 * the external browser library as an IParameterBuilder. The table is the only state. Every read of
 * the property wraps that same dictionary in a new ParameterBuilder.
 */
using System.Collections.Generic;
using LanbeLix.Browser.Interfaces;
using lanbeLix;

namespace Common.UI.WebHelp
{
    public class PayrollParameterBuilder
    {
        /// <summary>
        /// Every get creates a new builder, but all builders receive the same dictionary instance
        /// owned by this object.
        /// </summary>
        public IParameterBuilder LaunchpadParameterBulder => new ParameterBuilder( this._urlParameterList );

        /// <summary>
        /// Keys must be unique, because a repeated key in a collection initializer makes Add throw
        /// when the object is constructed. Each value is the name handed to ParameterBuilder
        /// together with its key.
        /// </summary>
        private readonly Dictionary<string, string> _urlParameterList = new Dictionary<string, string>
        {
            {"licencetype", "PayrollLicenceType"},
            {"serialnumber", "PayrollSerialNumber"},
            {"accountnumber","PayrollAccountNumber"},
            {"uniquecompanyreference","CompanyReference"},
            {"variant","ProductVariant"},
            {"versionid", "PayrollVersion"},          
            {"employmentallowance","HasEmploymentAllowance"},
            {"historicdata","HistoricDataRententionDuration"},
            {"smallemployersrelief","HasSmallEmployersRelief"},
            {"absencecomment","CanAddAbsenceComment"},
            {"oldstylediary", "HasOldStyleDiary"},
            {"zerovaluesonpayslips", "ShowZeroValuesOnPayslips"},
            {"updateabsenceautomatically","IsUpdateAbsenceAutomatic"},
            {"advancenettogross","IsAdvanceNetToGrossAutomatic"},
            {"clearnotes","IsEnterPaymentsNotesClearedAutomatically"},
            {"oldssp","IsOldSSPInUse"},
            {"appendix5","IsNetForeignTaxEnabled"},
            {"pensionscheme", "PensionPAYEScheme" },
            {"employmentverification", "WageVerificationCompanyStatus"},
            {"ebanking","HasEBanking"},
            {"onlinelegislationupdates","HasOnlineLegislationUpdatesEnabled"},
            {"nominallink","HasNominalLink"},
            {"dutystartdate","StagingDate"},
            {"nhspension","IsTieredPensionsAvailable"},
            {"onlinepayslips","HasOnlinePayslipsRegistered"},
            {"onlinetimesheets","HasOnlineTimesheetsRegistered"},
            {"onlinedocuments","HasOnlineDocumentsRegistered"},
            {"sagehr","HasRegisteredCake"},
            {"startersleavers","HasApiImportExportModuleRegistered"},
            {"processdate", "ProcessDate"}
        };
    }
}
