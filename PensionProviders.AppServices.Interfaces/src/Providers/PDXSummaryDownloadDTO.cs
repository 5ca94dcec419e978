/*
 * Groups the export summaries downloaded for one provider with the time of that download, under
 * the SDK's DTO contract.
 */
using System;
using System.Collections.Generic;
using SDK.API.Interfaces;

namespace PensionProviders.AppServices.Interfaces.Providers {

  public class PDXSummaryDownloadDTO : IDTO {
    public IClientIdentifier UID { get; set; }
    public IClientIdentifier Parent { get; set; }
    public ICollection<IPropertyValidator> Validators { get; set; }

    public DateTime DateDownloaded { get; set; }
    public string Provider { get; set; }

    public ICollection<PDXExportSummaryDTO> Summaries { get; set; }
  }
}
