using System;
using System.Globalization;
using System.Windows.Controls;

namespace TurbineMeterConfiguration {
  /// <summary>
  /// This is a custom validation used for the GUI text box bound to the property that will be used as the device's serial number.
  /// The serial number is accepted when its length lies between MinLength and MaxLength.
  /// </summary>
  class SerialNumberValidator : ValidationRule {
    readonly int DEFAULT_MAX_LENGTH = 30;
    readonly int DEFAULT_MIN_LENGTH = 2;


    private int minLength;
    private int maxLength;

    public SerialNumberValidator() {
      MaxLength = DEFAULT_MAX_LENGTH;
      MinLength = DEFAULT_MIN_LENGTH;
    }

    public int MinLength {
      get => minLength;
      set => minLength = value;
    }

    public int MaxLength {
      get => maxLength;
      set => maxLength = value;
    }

    public override ValidationResult Validate(object value, CultureInfo cultureInfo) {
      int length;
      try {
        // A null or non-string value throws here; the catch turns either into a failed result
        // carrying the exception text.
        length = ((string)value).Length;
      }
      catch (Exception e) {
        return new ValidationResult(false, "Illegal characters or " + e.Message);
      }
      // Both bounds are inclusive: with the defaults, 2 and 30 characters pass, 1 and 31 fail.
      if ((length < MinLength) || (length > MaxLength)) {
        return new ValidationResult(false, "Please enter a Serial Number of length:  " + MinLength + " - " + MaxLength + ".");
      }
      return new ValidationResult(true, null);
    }
  }
}
