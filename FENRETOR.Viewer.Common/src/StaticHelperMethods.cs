/*
 * Converts HSL colors to RGB and builds display text for UTC offsets, durations, logging capacity,
 * report types and measurement values or flags. It also turns colors into a colon-separated string
 * that DeserializeColor reads back, and places dialogs over the main window. The methods share no
 * state and depend only on their arguments, the model's time-zone offset, environment values, the
 * open-forms list or the localized strings in ResourceApplication.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using FENRETOR.Libero.DataConverter;

namespace FENRETOR.Viewer.Common
{
  public static class StaticHelperMethods
  {
    /// <summary>
    /// Takes h, s and l in 0..1. Example: h=0, s=1, l=0.5 gives temp2=1 and temp1=0, with red part
    /// 0.333 mapping to 1, green part 0 to 0 and blue part 0.667 to 0, which yields (255, 0, 0).
    /// </summary>
    public static Color HSL_to_RGB(double h, double s, double l)
    {
      double r = 0d;
      double g = 0d;
      double b = 0d;

      // Zero lightness is always black and zero saturation is a gray with r=g=b=l, whatever the
      // hue.
      if (Math.Abs(l - 0d) < double.Epsilon)
      {
        r = g = b = 0d;
      }
      else if (Math.Abs(s - 0d) < double.Epsilon)
      {
        r = g = b = l;
      }
      else
      {
        double temp2 = l <= 0.5 ? l * (1d + s) : l + s - l * s;
        double temp1 = 2d * l - temp2;

        double[] hueParts = new double[] { h + 0.3333333333333333, h, h - 0.3333333333333333 };
        double[] channels = new double[3];

        for (int i = 0; i < 3; i++)
        {
          // A single add or subtract wraps an offset hue back into 0..1 only when it lies within
          // one unit outside that range, which holds when h itself is in 0..1.
          if (hueParts[i] < 0d)
          {
            hueParts[i]++;
          }
          if (hueParts[i] > 1d)
          {
            hueParts[i]--;
          }

          if (6d * hueParts[i] < 1d)
          {
            channels[i] = temp1 + (temp2 - temp1) * hueParts[i] * 6d;
          }
          else if (2d * hueParts[i] < 1d)
          {
            channels[i] = temp2;
          }
          else if (3d * hueParts[i] < 2d)
          {
            channels[i] = temp1 + (temp2 - temp1) * (0.6666666666666666 - hueParts[i]) * 6d;
          }
          else
          {
            channels[i] = temp1;
          }
        }

        r = channels[0];
        g = channels[1];
        b = channels[2];
      }

      // The cast truncates, so 0.5 becomes 127. Channel values outside 0..1 give components
      // outside 0..255, which Color.FromArgb rejects with ArgumentException.
      return Color.FromArgb((int)(255d * r), (int)(255d * g), (int)(255d * b));
    }

    public static string GetCurrentUTCSettingString(IModel model)
    {
      StringBuilder builder = new StringBuilder();
      TimeSpan offset = model.TimeZoneOffset;

      builder.Append("UTC");
      // A zero offset yields just "UTC". An offset of +5:30 yields "UTC +05:30", and -3:30 yields
      // "UTC-03:30" because the negative Hours value formats as "-03" and no space is added.
      if (offset.TotalMinutes != 0d)
      {
        if (offset.TotalMinutes > 0d)
        {
          builder.Append(" +");
        }
        builder.Append(offset.Hours.ToString("00", CultureInfo.CurrentCulture));
        builder.Append(":");
        builder.Append(Math.Abs(offset.Minutes).ToString("00", CultureInfo.CurrentCulture));
      }

      return builder.ToString();
    }

    /// <summary>
    /// Divides capacity by the sensor count: family 57100 uses 8800, all others 16000. For example,
    /// 10 minutes × 8800 / 2 is 44000 minutes, shown as 30 days 13 hours 20 minutes. A sensor count
    /// of 0 makes an infinite value, and TimeSpan.FromDays throws OverflowException.
    /// </summary>
    public static string LiberoLoggingDurationFromLogInterval(TimeSpan logInterval, uint loggerFamilyCode, int anzSensor)
    {
      string result = string.Empty;

      if (loggerFamilyCode == 57100u)
      {
        result = FormatTimeSpan(TimeSpan.FromDays(logInterval.TotalDays * 8800d / anzSensor));
      }
      else
      {
        result = FormatTimeSpan(TimeSpan.FromDays(logInterval.TotalDays * 16000d / anzSensor));
      }

      return result;
    }

    public static string FormatTimeSpan(TimeSpan timeSpan)
    {
      StringBuilder builder = new StringBuilder();

      if (timeSpan.Days > 0)
      {
        builder.AppendFormat("{0} {1}", timeSpan.Days, ResourceApplication.UnitDay);
      }

      // Hours are printed whenever days were, even if zero, so one day and five minutes becomes "1
      // day 0 hours 5 minutes" in the unit strings. Minutes are always printed and seconds are
      // dropped.
      if (timeSpan.Hours > 0 || builder.Length > 0)
      {
        if (builder.Length > 0)
        {
          builder.Append(" ");
        }
        builder.AppendFormat("{0} {1}", timeSpan.Hours, ResourceApplication.UnitHour);
      }

      if (builder.Length > 0)
      {
        builder.Append(" ");
      }
      builder.AppendFormat("{0} {1}", timeSpan.Minutes, ResourceApplication.UnitMinute);

      return builder.ToString();
    }

    public static string FormatTimeSpanForTimeZone(TimeSpan timeSpanTimeZone)
    {
      double absoluteHours = Math.Abs(timeSpanTimeZone.TotalHours);
      // Takes the whole hours toward zero and keeps the remainder. For -3:30, the truncated hours
      // are -3, the remainder is -30 minutes, and the result is "-03:30".
      TimeSpan minutesPart = timeSpanTimeZone.Subtract(TimeSpan.FromHours((int)(timeSpanTimeZone.TotalHours / 1d)));
      int minutes = Math.Abs((int)minutesPart.TotalMinutes);
      int hours = (int)(absoluteHours / 1d);

      StringBuilder builder = new StringBuilder();
      if (timeSpanTimeZone.TotalHours < 0d)
      {
        builder.Append("-");
      }
      else
      {
        builder.Append("+");
      }
      builder.Append(hours.ToString("00", CultureInfo.CurrentCulture));
      builder.Append(":");
      builder.Append(minutes.ToString("00", CultureInfo.CurrentCulture));

      return builder.ToString();
    }

    public static string FormatMeasurementValueFlagString(MeasurementValue mv)
    {
      string result = string.Empty;
      string transitFlag = string.Empty;

      if (mv.Transit)
      {
        transitFlag = ResourceApplication.TableViewValueFlagTransit;
        result = transitFlag;
      }

      if (mv.Alarm)
      {
        if (!string.IsNullOrEmpty(transitFlag))
        {
          result += ", ";
        }
        result += ResourceApplication.TableViewValueFlagAlarm;
      }

      // Neither flag gives an empty string. Both flags give a space, the transit text, a comma and
      // space, then the alarm text.
      if (!string.IsNullOrEmpty(result))
      {
        result = " " + result;
      }

      return result;
    }

    public static string SerializeColor(Color color)
    {
      if (color.IsNamedColor)
      {
        return string.Format(CultureInfo.CurrentCulture, "{0}:{1}", ColorFormat.NamedColor, color.Name);
      }

      // Named colors round-trip as "NamedColor:Red" and others as "ARGBColor:255:10:20:30", in
      // alpha, red, green, blue order.
      return string.Format(CultureInfo.CurrentCulture, "{0}:{1}:{2}:{3}:{4}", ColorFormat.ARGBColor, color.A, color.R, color.G, color.B);
    }

    public static Color DeserializeColor(string color)
    {
      string[] parts = color.Split(new char[] { ':' });
      // Enum.Parse throws ArgumentException on an unknown prefix but also accepts numeric text, so
      // a prefix such as "5" reaches the default case and returns Color.Empty. Missing fields
      // throw IndexOutOfRangeException.
      ColorFormat format = (ColorFormat)Enum.Parse(typeof(ColorFormat), parts[0], true);

      switch (format)
      {
        case ColorFormat.NamedColor:
          return Color.FromName(parts[1]);
        case ColorFormat.ARGBColor:
          byte alpha = byte.Parse(parts[1]);
          byte red = byte.Parse(parts[2]);
          byte green = byte.Parse(parts[3]);
          byte blue = byte.Parse(parts[4]);
          return Color.FromArgb(alpha, red, green, blue);
        default:
          return Color.Empty;
      }
    }

    /// <summary>
    /// The result is always one of the three localized strings, typed as object. Any other
    /// ReportType throws.
    /// </summary>
    public static object GetReportTypeString(ReportType reportType)
    {
      string result = string.Empty;

      switch (reportType)
      {
        case ReportType.Assessment:
          result = ResourceApplication.ReportTypeAssessment;
          break;
        case ReportType.Mapping:
          result = ResourceApplication.ReportTypeMapping;
          break;
        case ReportType.Standard:
          result = ResourceApplication.ReportTypeStandard;
          break;
        default:
          throw new InvalidOperationException("Unspecified switch case");
      }

      return result;
    }

    /// <summary>
    /// Returns true only for Ok, with one decimal in the current culture, so 21.37 becomes "21.4"
    /// (or "21,4" where the comma is the separator). The two failure states return fixed
    /// abbreviations and false, and any other state throws.
    /// </summary>
    public static bool GetValueOrSensorState(MeasurementValue measurementValue, out string valueOrSensorState)
    {
      bool isValue = false;
      valueOrSensorState = string.Empty;

      switch (measurementValue.State)
      {
        case ValueStatus.Ok:
          valueOrSensorState = measurementValue.Value.ToString("0.0", CultureInfo.CurrentCulture);
          isValue = true;
          break;
        case ValueStatus.NotConnected:
          valueOrSensorState = "n.c.";
          break;
        case ValueStatus.SensorError:
          valueOrSensorState = "s.e.";
          break;
        default:
          throw new InvalidOperationException("Unspecified switch case");
      }

      return isValue;
    }

    /// <summary>
    /// Same contract for manual entries: Ok gives the formatted value and true, Unknown gives the
    /// localized not-applicable text and false, and anything else throws.
    /// </summary>
    public static bool GetValueOrSensorState(IManualDataSensor manualDataSensor, out string valueOrSensorState)
    {
      bool isValue = false;
      valueOrSensorState = string.Empty;

      switch (manualDataSensor.State)
      {
        case HealtyEnum.Ok:
          valueOrSensorState = manualDataSensor.Value.ToString("0.0", CultureInfo.CurrentCulture);
          isValue = true;
          break;
        case HealtyEnum.Unknown:
          valueOrSensorState = ResourceApplication.NotApplicable;
          break;
        default:
          throw new InvalidOperationException("Unspecified switch case");
      }

      return isValue;
    }

    public static string GetCurrentMachineAndUserName()
    {
      return Environment.MachineName + "/" + Environment.UserName;
    }

    /// <summary>
    /// Call this before the dialog is shown, since StartPosition is applied only at that time. It
    /// centers over the first open form named "FormApplication": a form at (100,100) sized 800×600
    /// puts a 200×100 dialog at (400,350). If no such form is open, the dialog is centered on the
    /// screen.
    /// </summary>
    public static void SetLocationOpenDialogWithoutOwner(Form dialogOpenWithoutOwner)
    {
      bool applicationFormFound = false;

      foreach (Form openForm in Application.OpenForms)
      {
        if (openForm.Name == "FormApplication")
        {
          applicationFormFound = true;
          dialogOpenWithoutOwner.StartPosition = FormStartPosition.Manual;
          Form applicationForm = openForm;
          int x = applicationForm.Location.X + applicationForm.Width / 2 - dialogOpenWithoutOwner.Width / 2;
          int y = applicationForm.Location.Y + applicationForm.Height / 2 - dialogOpenWithoutOwner.Height / 2;
          dialogOpenWithoutOwner.Location = new Point(x, y);
          break;
        }
      }

      if (!applicationFormFound)
      {
        dialogOpenWithoutOwner.StartPosition = FormStartPosition.CenterScreen;
      }
    }
  }
}
