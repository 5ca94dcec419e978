namespace PensionProviders.AppServices.Interfaces {

  /// <summary>
  /// Enum for preview field type.
  /// </summary>
  public enum PreviewFieldType {

    /// <summary>
    /// A date time picker.
    /// </summary>
    DateTimePicker,

    /// <summary>
    /// A combobox.
    /// </summary>
    ComboBox,

    /// <summary>
    /// A text box.
    /// </summary>
    TextBox,

    /// <summary>
    /// A checkbox.
    /// </summary>
    CheckBox
  }
}
