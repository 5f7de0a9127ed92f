/*
 * Small helpers for parsing integer lists and formatting milliseconds as seconds.
 */
using System;
using System.Globalization;
using System.Linq;

public static class Helper
{
	public static int[] ParseStringToIntArray(string text, char separator)
	{
		// "1,,2" with ',' gives {1, 2}, because empty entries are dropped. A non-number entry
		// throws FormatException.
		return text.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
	}
}

public static class FormatHelper
{
	public static readonly NumberFormatInfo numberFormatter = CultureInfo.InvariantCulture.NumberFormat;

	/// <summary>
	/// Seconds, with hundredths or tenths.
	/// </summary>
	public static string FormatTimeMillis(int millis, bool hundredths)
	{
		// 1234 gives "1.23" with hundredths and "1.2" with tenths, always with a dot.
		return (millis / 1000.0).ToString(hundredths ? "0.00" : "0.0", numberFormatter);
	}
}
