/*
 * Holds the validation outcome for one field: its name and value, whether it is valid, and a
 * collection of provider validation results for it.
 */
using System.Collections.Generic;
using SDK.API.Interfaces;

namespace PensionProviders.AppServices.Interfaces.Providers {

  public class PDXValidationResultDTO : IDTO {
    public IClientIdentifier UID { get; set; }
    public IClientIdentifier Parent { get; set; }
    public ICollection<IPropertyValidator> Validators { get; set; }

    public string FieldName { get; set; }
    public object FieldValue { get; set; }
    public ICollection<PDXProviderValidationResultDTO> FieldValidationResults { get; set; }
    public bool Valid { get; set; }
  }
}
