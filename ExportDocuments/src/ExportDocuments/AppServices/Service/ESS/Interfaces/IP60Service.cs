/*
 * Declares the ESS P60 calls. Tax-year ids are resolved from the bearer token alone, while
 * reading, inserting and updating P60s also need a company id.
 */
using ExportDocuments.AppServices.Interfaces.DTOs.ESS_Service_Objects;
using System;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Service.ESS.Interfaces {

  public interface IP60Service {

    string GetTaxYearId(ushort startOfTaxYear, string bearerToken);

    List<( UInt16 StartOfTaxYear, string VisibleFromDate )>  GetTaxYearIds(string bearerToken);

    IList<P60> GetP60s(string bearerToken, string companyId);

    void InsertP60(List<P60> p60, string bearerToken, string companyId, string taxYearId, bool suppressEmail);

    void UpdateP60(P60 p60, string bearerToken, string companyId, bool suppressEmail);
  }
}
