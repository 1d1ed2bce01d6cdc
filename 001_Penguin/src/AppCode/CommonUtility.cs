/*
 * Shared static helpers for a Windows Forms trading client. They turn order, side and state codes
 * and numeric strings into localized or formatted display text, place and show message dialogs
 * relative to the form that raised them, fill order-entry quick buttons and overflow menus from
 * stored lot settings, and handle files, zip-packed XML, the encrypted PIN file and registry
 * paths. Many methods read shared singletons such as Workspace, ThemeStore, CurencyPairs, Raw and
 * LotNumberSetting instead of parameters, so their results follow the current application state.
 * When given a form, the dialog helpers usually compute a position with GetCenterLocation or a
 * sibling, pass the dialog to SYLENEX002000.MakeValidFormLocation and show it owned by
 * GetTopMostForm. Text helpers mostly catch parse failures and return an empty string, while
 * several numeric, path and registry helpers let exceptions reach the caller; file failures are
 * reported through WriteLog, which Program.PreventLog silences.
 */
using Microsoft.Win32;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Interface;
using SettlementOrderType = Penguin.AppCode.Common.SettlementOrderType;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Dialogs;
using Penguin.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using SYLENEX002000 = Penguin.Forms.HRSFX002000;
using SYLENEX031002 = Penguin.Dialogs.HRSFX031002;
using SYLENEX031005 = Penguin.Dialogs.HRSFX031005;
using SYLENEX031006 = Penguin.Dialogs.HRSFX031006;
using SYLENEX033000 = Penguin.Dialogs.HRSFX033000;
using SYLENEX068000 = Penguin.Forms.HRSFX068000;
using RateChangeEnum = Penguin.AppCode.Common.RateChangeEnum;

namespace Penguin.AppCode
{
    internal class CommonUtility
    {
        /// <summary>
        /// Hour offset for summer time. The summer branches of GetChartPeriodRange use the same 6
        /// as a literal, and 7 in the other branches, rather than reading this constant.
        /// </summary>
        public const int SummerTimeOffsetHours = 6;

        /// <summary>
        /// Binding to ntdll's RtlGetVersion, which fills the structure passed by reference in
        /// place. The structure's Size field has to be set before the call, as GetOsVersion does,
        /// and the native status code comes back as an int.
        /// </summary>
        [DllImport("ntdll.dll", EntryPoint = "RtlGetVersion", CharSet = CharSet.Unicode, SetLastError = true)]
        [SecurityCritical]
        internal static extern int RtlGetVersion(ref OsVersionInfoEx versionInfo);//OSVERSIONINFOEX

        /// <summary>
        /// Builds a two-level message from a failed API response. Status and message are first
        /// merged by the format from js.bta(294119), and that text is then the single argument of a
        /// localized CMMSG template, looked up in the main window's culture rather than a
        /// caller-supplied one.
        /// </summary>
        public static string FormatErrorMessage(Penguin.Core.HTTP.PIXAPIResponse errorJson)
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.CMMSG));
            string errMsg = string.Format(js.bta(294119), errorJson.sStatus, errorJson.sMessage);

            return string.Format(rm.GetString(js.bta(294110), Workspace.Parent.Culture), errMsg);
        }

        public static string StripSymbol(string symbol)
        {
            // Removes every match of the regular expression from js.bta(294072), not just the
            // first. A null symbol makes Regex.Replace throw ArgumentNullException.
            return Regex.Replace(symbol, js.bta(294072), "");
        }

        /// <summary>
        /// Linear search of the price list loaded into Raw.Instance().InitPriceListAndSetting. The
        /// first entry whose SymbolCode equals symbol exactly, with ordinal case-sensitive
        /// comparison, wins. A null list or no match returns the type's default value, so callers
        /// have to check for it.
        /// </summary>
        public static Penguin.Data.PriceAndQuotation GetPriceAndQuotation(string symbol)
        {
            List<Penguin.Data.PriceAndQuotation> priceAndQuotationDtos = Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos;

            if (priceAndQuotationDtos != null)
            {
                for (int i = 0; i < priceAndQuotationDtos.Count; i++)
                {
                    // symbol is the receiver of Equals, so a null symbol throws as soon as the
                    // list has one entry.
                    if (symbol.Equals(priceAndQuotationDtos[i].SymbolCode))
                    {
                        return priceAndQuotationDtos[i];
                    }
                }
            }
            return default(Penguin.Data.PriceAndQuotation);
        }

        /// <summary>
        /// Maps display text back to a symbol code by comparing symbol with each current pair's
        /// SymbolText after every occurrence of js.bta(294056) is removed from it. Unmatched input
        /// is returned unchanged, so a caller gets the same string for an unknown text as for a
        /// value that already was a code.
        /// </summary>
        public static string GetSymbolCodeFromText(string symbol)
        {
            foreach (CURRENCYPAIR item in CurencyPairs.Instance().Current)
            {
                if (symbol.Equals(item.SymbolText.Replace(js.bta(294056), "")))
                {
                    return item.SymbolCode;
                }
            }

            return symbol;
        }

        /// <summary>
        /// Decides summer time by month plus two Sunday rules, ignoring the time of day. April
        /// through October are summer, March counts from its second Sunday, November up to and
        /// including its first Sunday, and the other months never. Example: in a March whose
        /// Sundays fall on the 3rd, 10th, 17th, 24th and 31st, the 10th onward is summer; if
        /// November's first Sunday is the 3rd, November 1 to 3 are summer.
        /// </summary>
        public static bool IsSummerTime(DateTime date)
        {
            bool iisSummerTime = false;

            if (date.Month >= 4 && date.Month <= 10)
            {
                iisSummerTime = true;
            }
            else if (date.Month == 3)
            {
                var sunDays = GetSundays(date.Month, date.Year);

                // A month always has at least four Sundays, so the Count test does not reject real
                // dates; sunDays[1] is the second Sunday of March.
                if (sunDays != null && date != DateTime.MinValue && sunDays.Count > 2)
                {
                    iisSummerTime = date.Day >= sunDays[1].Day;
                }
            }
            else if (date.Month == 11)
            {
                var sunDays = GetSundays(date.Month, date.Year);

                if (sunDays != null && date != DateTime.MinValue && sunDays.Count > 2)
                {
                    // sunDays[0] is the first Sunday of November; later days fall back to false.
                    iisSummerTime = date.Day <= sunDays[0].Day;
                }
            }

            return iisSummerTime;
        }

        /// <summary>
        /// Concatenates the pieces between commas, so "1,234,567" becomes "1234567"; dots and other
        /// characters are kept. An empty string returns the value from js.bta(294034) instead, and
        /// null input throws NullReferenceException at Split.
        /// </summary>
        public static string RemoveCommas(string decimalNum)
        {
            string[] parts;
            string returnStr = "";
            if (decimalNum == "")
            {
                returnStr = js.bta(294034);
            }
            else
            {
                parts = decimalNum.Split(new char[] { ',' });
                for (int i = 0; i < parts.Length; i++)
                {
                    returnStr += parts[i];
                }
            }

            return returnStr;
        }

        /// <summary>
        /// Builds the polygon for the price-change arrow inside rectRate. ProgramVariant Second
        /// gets a plain three-point triangle; other variants get a seven-point arrow whose shaft
        /// runs from a quarter of the width to about 71% of it (2 / 2.8). UnChanged, and any value
        /// not listed, leaves the result null, which DrawRateArrow treats as nothing to draw.
        /// </summary>
        private static PointF[] GetRateArrowPoints(RectangleF rectRate, RateChangeEnum offerChanged)
        {
            PointF[] arrpt = null;
            switch (offerChanged)
            {
                case RateChangeEnum.ChangedDown:
                    if (ProgramVariant.Current == ProgramVariant.Numbers.Second)
                    {
                        arrpt = new PointF[] { rectRate.Location, new PointF(rectRate.Right, rectRate.Top), new PointF(rectRate.Left + rectRate.Width / 2, rectRate.Bottom) };
                    }
                    else
                    {
                        // The points trace the shaft's left side downward, then the head, then the
                        // shaft's right side back up. For a 12 x 17 rectangle at the origin the
                        // shaft spans x 3 to about 8.57, the head starts at y 10 (2 x 17 / 3.4),
                        // and its tip is at (6, 17).
                        arrpt = new PointF[]
                            {
                                new PointF(rectRate.Left + rectRate.Width / 4f, rectRate.Top),
                                new PointF(rectRate.Left + rectRate.Width / 4f, rectRate.Top + 2f * rectRate.Height / 3.4f),
                                new PointF(rectRate.Left, rectRate.Top + 2f * rectRate.Height / 3.4f),
                                new PointF(rectRate.Left + rectRate.Width / 2f, rectRate.Bottom),
                                new PointF(rectRate.Right, rectRate.Top + 2f * rectRate.Height / 3.4f),
                                new PointF(rectRate.Left + 2f * rectRate.Width / 2.8f, rectRate.Top + 2f * rectRate.Height / 3.4f),
                                new PointF(rectRate.Left + 2f * rectRate.Width / 2.8f, rectRate.Top)
                            };
                    }
                    break;

                case RateChangeEnum.ChangedUp:
                    if (ProgramVariant.Current == ProgramVariant.Numbers.Second)
                    {
                        arrpt = new PointF[]
                            {
                                new PointF(rectRate.Left, rectRate.Bottom),
                                new PointF(rectRate.Right, rectRate.Bottom),
                                new PointF(rectRate.Left + rectRate.Width / 2, rectRate.Top)
                            };
                    }
                    else
                    {
                        // Mirror of the downward arrow: the shaft rises from the bottom and the
                        // head's base sits Height / 2.1 below the top. For a height of 17 the head
                        // spans y 0 to about 8.1, with its tip at the top centre.
                        arrpt = new PointF[]
                            {
                                new PointF(rectRate.Left + rectRate.Width / 4f, rectRate.Bottom),
                                new PointF(rectRate.Left + rectRate.Width / 4f, rectRate.Top + rectRate.Height / 2.1f),
                                new PointF(rectRate.Left, rectRate.Top + rectRate.Height / 2.1f),
                                new PointF(rectRate.Left + rectRate.Width / 2f, rectRate.Top),
                                new PointF(rectRate.Right, rectRate.Top + rectRate.Height / 2.1f),
                                new PointF(rectRate.Left + 2f * rectRate.Width / 2.8f, rectRate.Top + rectRate.Height / 2.1f),
                                new PointF(rectRate.Left + 2f * rectRate.Width / 2.8f, rectRate.Bottom)
                            };
                    }
                    break;

                case RateChangeEnum.UnChanged:
                    break;
            }

            return arrpt;
        }

        /// <summary>
        /// Fills the arrow polygon from GetRateArrowPoints with a solid brush of the given colour.
        /// No outline is drawn, and for UnChanged nothing is painted.
        /// </summary>
        public static void DrawRateArrow(Graphics g, RectangleF rect, RateChangeEnum offerChanged, Color color)
        {
            PointF[] points = GetRateArrowPoints(rect, offerChanged);

            if (points == null)
            {
                return;
            }

            g.FillPolygon(new SolidBrush(color), points);
        }

        /// <summary>
        /// Collects the Sundays of a month in date order, so index 0 is always the first Sunday.
        /// Month or year values outside the DateTime range throw from the constructor.
        /// </summary>
        public static List<DateTime> GetSundays(int month, int year)
        {
            List<DateTime> sundays = new List<DateTime>();
            DateTime firstDay = new DateTime(year, month, 1);

            // The loop condition compares months, so it ends when AddDays reaches the 1st of the
            // following month.
            for (DateTime day = firstDay; firstDay.Month == day.Month; day = day.AddDays(1))
            {
                if (day.DayOfWeek == DayOfWeek.Sunday)
                {
                    sundays.Add(day);
                }
            }

            return sundays;
        }

        /// <summary>
        /// Returns the OS version structure filled by RtlGetVersion. Size is set to the marshalled
        /// size of the struct first because the native call reads it to know which layout it was
        /// given. The status code returned by the call is not checked.
        /// </summary>
        public static OsVersionInfoEx GetOsVersion()
        {
            OsVersionInfoEx versionInfo = new OsVersionInfoEx() { Size = Marshal.SizeOf(typeof(OsVersionInfoEx)) };
            RtlGetVersion(ref versionInfo);
            return versionInfo;
        }

        /// <summary>
        /// Maps a side code string to localized text from the SYLENEX050001 resources in the given
        /// culture. 1 and 2 each have their own resource name, and any other number gives an empty
        /// string. Null, empty and non-numeric values also give an empty string, the last through
        /// the catch around int.Parse.
        /// </summary>
        public static string GetBuySellText(string value, CultureInfo culture)
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.SYLENEX050001));

            if (string.IsNullOrEmpty(value))
            {
                return "";
            }

            string result = string.Empty;

            try
            {
                // int.Parse accepts surrounding whitespace and a leading sign, so " 1 " also maps
                // to the first text.
                switch (int.Parse(value))
                {
                    case 1:
                        result = rm.GetString(js.bta(294036), culture);
                        break;
                    case 2:
                        result = rm.GetString(js.bta(291700), culture);
                        break;
                    default:
                        result = "";
                        break;
                }
            }
            catch (Exception)
            {
                return "";
            }

            return result;
        }

        /// <summary>
        /// Same pattern as GetBuySellText, for order types. Several codes share one label: 1 and 2
        /// map to one resource name, 4, 7 and 8 to another, and 10 through 15 each have their own.
        /// 3, 5, 6, 9 and anything above 15 give an empty string.
        /// </summary>
        public static string GetOrderTypeText(string value, CultureInfo culture)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }

            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.SYLENEX050001));
            string result = string.Empty;

            try
            {
                switch (int.Parse(value))
                {
                    case 1:
                    case 2:
                        result = rm.GetString(js.bta(291690), culture);
                        break;
                    case 4:
                    case 7:
                    case 8:
                        result = rm.GetString(js.bta(291677), culture);
                        break;
                    case 10:
                        result = rm.GetString(js.bta(291658), culture);
                        break;
                    case 11:
                        result = rm.GetString(js.bta(291646), culture);
                        break;
                    case 12:
                        result = rm.GetString(js.bta(291608), culture);
                        break;
                    case 13:
                        result = rm.GetString(js.bta(291590), culture);
                        break;
                    case 14:
                        result = rm.GetString(js.bta(291828), culture);
                        break;
                    case 15:
                        result = rm.GetString(js.bta(291810), culture);
                        break;
                    default:
                        result = "";
                        break;
                }
            }
            catch (Exception)
            {
                return "";
            }

            return result;
        }

        /// <summary>
        /// Maps division codes 1 and 2 to localized text. Other numbers, empty, null and unparsable
        /// input give an empty string.
        /// </summary>
        public static string GetDivisionText(string value, CultureInfo culture)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }

            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.SYLENEX050001));
            string result = string.Empty;

            try
            {
                switch (int.Parse(value))
                {
                    case 1:
                        result = rm.GetString(js.bta(291744), culture);
                        break;
                    case 2:
                        result = rm.GetString(js.bta(291742), culture);
                        break;
                    default:
                        result = "";
                        break;
                }
            }
            catch (Exception)
            {
                return "";
            }

            return result;
        }

        /// <summary>
        /// Maps order state codes to localized text. The handled codes are 1, 2, 3 and 9 through
        /// 18. 4 to 8 and every other value give an empty string, as do null, empty and unparsable
        /// input.
        /// </summary>
        public static string GetOrderStateText(string value, CultureInfo culture)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }

            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.SYLENEX050001));
            string result = string.Empty;

            try
            {
                switch (int.Parse(value))
                {
                    case 1:
                        result = rm.GetString(js.bta(291424), culture);
                        break;
                    case 2:
                        result = rm.GetString(js.bta(291423), culture);
                        break;
                    case 3:
                        result = rm.GetString(js.bta(291378), culture);
                        break;
                    case 9:
                        result = rm.GetString(js.bta(291372), culture);
                        break;
                    case 10:
                        result = rm.GetString(js.bta(291359), culture);
                        break;
                    case 11:
                        result = rm.GetString(js.bta(291571), culture);
                        break;
                    case 12:
                        result = rm.GetString(js.bta(291539), culture);
                        break;
                    case 13:
                        result = rm.GetString(js.bta(291527), culture);
                        break;
                    case 14:
                        result = rm.GetString(js.bta(291515), culture);
                        break;
                    case 15:
                        result = rm.GetString(js.bta(291503), culture);
                        break;
                    case 16:
                        result = rm.GetString(js.bta(291459), culture);
                        break;
                    case 17:
                        result = rm.GetString(js.bta(291191), culture);
                        break;
                    case 18:
                        result = rm.GetString(js.bta(291179), culture);
                        break;
                    default:
                        result = "";
                        break;
                }
            }
            catch (Exception)
            {
                return "";
            }

            return result;
        }

        /// <summary>
        /// Reads one string value from a fixed key under HKEY_LOCAL_MACHINE. OpenSubKey returns
        /// null for a missing key, which makes the GetValue call throw NullReferenceException. A
        /// value stored as a non-string type makes the cast throw.
        /// </summary>
        public static string GetLocalMachineRegistryValue()
        {
            return (string)Registry.LocalMachine.OpenSubKey(js.bta(291079)).GetValue(js.bta(291266));
        }

        /// <summary>
        /// Recolours a bitmap in place. Each pixel that is neither opaque white (255,255,255,255)
        /// nor fully transparent black (0,0,0,0) is replaced by color. Partly transparent and
        /// anti-aliased pixels are replaced too, and take color's alpha in place of their own. All
        /// pixel reads and writes go through LockBitmap between LockBits and UnlockBits.
        /// </summary>
        public static void RecolorBitmap(Bitmap bitmap, Color color)
        {
            LockBitmap lockBitmap = new LockBitmap(bitmap);
            lockBitmap.LockBits();

            // Rows form the outer loop and columns the inner one; GetPixel and SetPixel take x
            // then y, hence the (j, i) order.
            for (int i = 0; i < lockBitmap.Height; i++)
            {
                for (int j = 0; j < lockBitmap.Width; j++)
                {
                    Color pixel = lockBitmap.GetPixel(j, i);
                    Color OriginalColor = Color.FromArgb(0, 0, 0, 0);
                    Color WhiteColor = Color.FromArgb(255, 255, 255, 255);

                    if (pixel != WhiteColor && pixel != OriginalColor)
                    {
                        lockBitmap.SetPixel(j, i, color);
                    }
                }
            }

            lockBitmap.UnlockBits();
        }

        /// <summary>
        /// Deletes a directory tree bottom-up. Files in path are deleted, each subdirectory is
        /// emptied and removed by the recursive call, and only then is path itself removed, because
        /// Directory.Delete without the recursive flag fails on a non-empty directory.
        /// </summary>
        public static void DeleteDirectory(string path)
        {
            //Delete the files and subdirectories
            string[] files = System.IO.Directory.GetFiles(path);
            string[] dirs = System.IO.Directory.GetDirectories(path);

            foreach (string file in files)
            {
                // Attributes are reset to Normal first because File.Delete refuses read-only files
                // with UnauthorizedAccessException.
                File.SetAttributes(file, FileAttributes.Normal);
                System.IO.File.Delete(file);
            }

            foreach (string dir in dirs)
            {
                DeleteDirectory(dir);  //Recurring
            }

            //Delete the directory
            System.IO.Directory.Delete(path);
        }

        /// <summary>
        /// Applies t only to the direct children of parent, skipping GridviewCustom children so
        /// they keep their own fonts. Controls nested deeper change only through WinForms' ambient
        /// Font inheritance from their container.
        /// </summary>
        public static void ChangeFont(Control parent, Font t)
        {
            Control.ControlCollection controls = parent.Controls;
            if (controls == null)
            {
                throw new ArgumentNullException(js.bta(291278));
            }
            foreach (Control ctrl in controls)
            {
                if (!(ctrl is GridviewCustom))
                {
                    ctrl.Font = t;
                }
            }
        }

        /// <summary>
        /// Saves a PNG of the form as drawn by DrawToBitmap. The file name comes from the format in
        /// js.bta(290924), filled with the registry folder path, the current local time and a
        /// variant value chosen by ProgramVariant. An existing file with that name is deleted
        /// first, so Save writes a fresh file.
        /// </summary>
        public static void SaveScreenshot(Form form)
        {
            string version = "";

            if (ProgramVariant.Current == ProgramVariant.Numbers.Second)
            {
                version = js.bta(291237);
            }
            else if (ProgramVariant.Current == ProgramVariant.Numbers.Third)
            {
                version = js.bta(291204);
            }
            else
            {
                version = js.bta(290939);
            }

            string path = string.Format(js.bta(290924), GetRegistryFolderPath(), DateTime.Now.ToString(js.bta(290908)), version);

            Bitmap bit = new Bitmap(form.Width, form.Height);
            form.DrawToBitmap(bit, new Rectangle(0, 0, form.Width, form.Height));
            if (File.Exists(path))
            {
                File.Delete(path);
            }

            bit.Save(path, ImageFormat.Png);
        }

        /// <summary>
        /// Renders the form the same way as SaveScreenshot and puts the image on the clipboard.
        /// Clipboard.SetImage has to run on an STA thread, as the WinForms UI thread is.
        /// </summary>
        public static void CopyFormToClipboard(Form form)
        {
            Bitmap bit = new Bitmap(form.Width, form.Height);
            form.DrawToBitmap(bit, new Rectangle(0, 0, form.Width, form.Height));

            Clipboard.SetImage(bit);
        }

        /// <summary>
        /// Reads a folder path from the registry through Registry.GetValue. A missing value name
        /// yields the string.Empty default, but a missing key makes GetValue return null and the
        /// ToString call throw.
        /// </summary>
        public static string GetRegistryFolderPath()
        {
            return Registry.GetValue(js.bta(290891), js.bta(291070), string.Empty).ToString();
        }

        /// <summary>
        /// Applies the PIN file according to the two flags. With ns 1 and th 0 the file is deleted
        /// and true is returned. With ns 1 and th 1 or 2 the file's first line is read into Login,
        /// and a missing file sets Pin to empty and IsEnablePin to true. With ns 0 the file is
        /// deleted. Every path except the first returns false.
        /// </summary>
        public static bool LoadPinSetting(int ns, int th)
        {
            bool result = false;
            if (ns == 1)
            {
                if (th == 0)
                {
                    result = true;
                    // File.Delete raises no error when the file does not exist, so this also works
                    // when no PIN was ever saved.
                    File.Delete(ThemeStore.GetInstance().PinFilePath);
                }
                else if (th == 1 || th == 2)
                {
                    if (File.Exists(ThemeStore.GetInstance().PinFilePath))
                    {
                        TextReader reader = new StreamReader(ThemeStore.GetInstance().PinFilePath);
                        string pin = reader.ReadLine();
                        // ReadLine returns null for an empty file, and null is not equal to
                        // string.Empty, so decryption is still attempted inside the try.
                        if (pin != string.Empty)
                        {
                            try
                            {
                                // The decrypted text has the form written by SavePinSetting. The
                                // first comma-separated part is the PIN and the second goes
                                // through bool.Parse, which accepts True or False in any letter
                                // case.
                                pin = Penguin.Core.Security.AesHelper.Decrypt(pin);

                                // Text without js.bta(291013) leaves Login's Pin and IsEnablePin
                                // unchanged.
                                if (pin.Contains(js.bta(291013)))
                                {
                                    Penguin.Data.Login.LoginInstance().Pin = pin.Split(new char[] { ',' })[0];
                                    Penguin.Data.Login.LoginInstance().IsEnablePin = bool.Parse(pin.Split(new char[] { ',' })[1]);
                                }
                            }
                            catch (Exception e)
                            {
                                // Decryption and parsing failures are only written to the console,
                                // and Login keeps whatever Pin and IsEnablePin it had before.
                                Console.WriteLine(e.StackTrace);
                            }
                        }

                        reader.Close();
                    }
                    else
                    {
                        // No file means no PIN: Pin is cleared and IsEnablePin is set to true.
                        Penguin.Data.Login.LoginInstance().Pin = "";
                        Penguin.Data.Login.LoginInstance().IsEnablePin = true;
                    }
                }
            }
            else if (ns == 0)
            {
                // With ns 0 the PIN file is removed whatever th is.
                File.Delete(ThemeStore.GetInstance().PinFilePath);
            }

            return result;
        }

        /// <summary>
        /// Normal ZipFile saving
        /// </summary>
        public static bool SaveZipFile(object classfile, string path, out string msg)
        {
            // Serializes classfile to XML, writes it into a temporary folder named after the
            // archive, and zips that folder to path. Any failure is logged, returns false and puts
            // the exception message in msg. The temporary folder may then be left behind; the next
            // call with the same name rebuilds it.
            try
            {
                // name is everything after the last occurrence of js.bta(291015) in path. When
                // there is none, LastIndexOf gives -1 and name is the whole path.
                string name = path.Substring(path.LastIndexOf(js.bta(291015)) + 1);

                // classname is the part of name before its first dot, or the value from
                // js.bta(291017) when name starts with a dot and that part is empty.
                string classname = name.Split(new char[] { '.' })[0] == "" ? js.bta(291017) : name.Split(new char[] { '.' })[0];

                // The working folder is recreated empty on each call, so the archive contains only
                // the file written below.
                string resultpath = Path.GetTempPath() + js.bta(291022) + classname;

                if (!Directory.Exists(resultpath))
                {
                    Directory.CreateDirectory(resultpath);
                }
                else
                {
                    Directory.Delete(resultpath, true);
                    Directory.CreateDirectory(resultpath);
                }

                //check if file exists - delete if so.
                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                string filePath = string.Format(js.bta(291007), resultpath, name);

                string xmlstring = "";

                // The XML is first built in memory. Because the XmlWriter writes into a
                // StringWriter, it takes that writer's UTF-16 encoding and ignores the
                // Encoding.Default setting, so the declaration names utf-16.
                using (var sww = new StringWriter())
                {
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    settings.Encoding = Encoding.Default;
                    XmlSerializer xsSubmit = new XmlSerializer(classfile.GetType());

                    using (XmlWriter writer = XmlWriter.Create(sww, settings))
                    {
                        xsSubmit.Serialize(writer, classfile);
                    }

                    xmlstring = sww.ToString();
                }

                // The text is written with StreamWriter's default UTF-8 encoding. OpenZipFile
                // reads it back as text and re-encodes it as UTF-16 before deserializing, which
                // matches the declaration.
                using (StreamWriter sw = new StreamWriter(filePath))
                {
                    sw.Write(xmlstring);
                    sw.Close();
                }

                // includeBaseDirectory is true, so the archive holds the classname folder with the
                // file inside it. OpenZipFile depends on that layout, since it reads the first
                // subdirectory of what it extracts.
                ZipFile.CreateFromDirectory(resultpath, path, CompressionLevel.Fastest, true);

                // The working folder is removed only once the archive is complete, since its
                // contents are already inside path.
                Directory.Delete(resultpath, true);
                msg = "";
                return true;
            }
            catch (Exception e)
            {
                WriteLog(e.StackTrace, ThemeStore.GetInstance().LogFilePath);
                msg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Reverse of SaveZipFile: extracts path into a fresh temporary folder, takes the first
        /// file of the first extracted subdirectory and deserializes it as T. The folder is
        /// prepared before the try, so errors there reach the caller. Errors after it are logged,
        /// put into msg and give default(T), and the folder is only deleted on success.
        /// </summary>
        public static T OpenZipFile<T>(string path, out string msg)
        {
            //Create expansion destination directory
            string destinationDirectory = Path.GetTempPath() + js.bta(292696);
            // A leftover folder from an earlier extraction is removed, so ExtractToDirectory,
            // which fails on files that already exist, starts from an empty folder.
            if (!Directory.Exists(destinationDirectory))
            {
                Directory.CreateDirectory(destinationDirectory);
            }
            else
            {
                Directory.Delete(destinationDirectory, true);
                Directory.CreateDirectory(destinationDirectory);
            }

            try
            {
                //Extract
                ZipFile.ExtractToDirectory(path, destinationDirectory);

                DirectoryInfo directoryRoot = new DirectoryInfo(destinationDirectory);
                DirectoryInfo[] dirs = directoryRoot.GetDirectories();

                // An archive without a top-level folder is rejected by throwing into the catch
                // below.
                if (dirs.Length == 0)
                {
                    throw new Exception();
                }
                // dirs[0] is whichever subdirectory GetDirectories lists first; archives made by
                // SaveZipFile contain exactly one.
                DirectoryInfo directoryvalue = new DirectoryInfo(dirs[0].FullName);

                var fileList = directoryvalue.GetFiles();

                // First throws when the folder has no files; when there are several, whichever
                // GetFiles lists first is read.
                string value = fileList.First().FullName;

                new XmlSerializer(typeof(PenguinApplicationSetting));

                object returnValue;
                using (System.IO.StreamReader sr = new StreamReader(value))
                {
                    string getstring = sr.ReadToEnd();

                    sr.Close();

                    // The text is encoded as UTF-16 without a byte order mark, matching the utf-16
                    // declaration that SaveZipFile produces through its StringWriter.
                    using (var stream = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(getstring)))
                    {
                        var xmlValue = new XmlSerializer(typeof(T));
                        returnValue = xmlValue.Deserialize(stream);
                    }
                }

                //Delete ZIP file expansion directory
                Directory.Delete(destinationDirectory, true);
                msg = "";
                // For a T that does not implement IConvertible, Convert.ChangeType returns the
                // object unchanged because its type already equals T.
                return (T)Convert.ChangeType(returnValue, typeof(T));
            }
            catch (Exception ee)
            {
                WriteLog(ee.StackTrace, ThemeStore.GetInstance().LogFilePath);
                msg = ee.Message;
                return default(T);
            }
        }

        /// <summary>
        /// Shows a modal message only when content is not null. A null title keeps the dialog's
        /// default caption, and with no owner form ShowMessage centres the dialog on its parent.
        /// </summary>
        public static void ShowSimpleMessage(string title, string content)
        {
            if (content != null)
            {
                ShowMessage(title, null, content, null);
            }
        }

        /// <summary>
        /// Returns a new bitmap of the same size with srcBitmap drawn rotated by angle degrees
        /// about its top-left corner, not its centre, so parts turned past the top or left edge are
        /// cut off. The uncovered background is cleared to the colour of the source's top-left
        /// pixel. srcBitmap is not changed, and the caller owns the result.
        /// </summary>
        public static Bitmap RotateBitmap(Bitmap srcBitmap, float angle)
        {
            Bitmap destBitmap = new Bitmap(srcBitmap.Width, srcBitmap.Height);
            System.Drawing.Drawing2D.Matrix mtx = new System.Drawing.Drawing2D.Matrix();
            mtx.RotateAt(angle, new PointF(0, 0));

            using (Graphics g = Graphics.FromImage(destBitmap))
            {
                g.InterpolationMode = InterpolationMode.High;
                g.Clear(srcBitmap.GetPixel(0, 0));
                g.Transform = mtx;
                g.DrawImage(srcBitmap, 0, 0);
            }

            return destBitmap;
        }

        /// <summary>
        /// Formats a numeric amount string. One-character input, even a non-digit, is returned
        /// untouched. Otherwise the text is parsed as a double in the current culture and, when the
        /// double's default text is longer than three characters, formatted with js.bta(292618).
        /// Example: "0500" parses to 500, whose text "500" has three characters and is returned as
        /// is; "12.5" has four and is formatted. Unparsable input gives an empty string, and null
        /// throws at the Length check.
        /// </summary>
        public static string FormatAmount(string amount)
        {
            if (amount.Length == 1)
            {
                return amount;
            }

            try
            {
                double tmp = Double.Parse(amount);

                if (tmp.ToString().Length > 3)
                {
                    return string.Format(js.bta(292618), tmp);
                }
                else
                {
                    return tmp.ToString();
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Translates one set of state codes into another: 1 and 7 become 1, 3 becomes 4, 2 becomes
        /// 11 and 4 becomes 13. Any other code becomes -1.
        /// </summary>
        public static int ConvertState(int state)
        {
            switch (state)
            {
                case 1:
                case 7:
                    return 1;
                case 3:
                    return 4;
                case 2:
                    return 11;
                case 4:
                    return 13;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns the version string of the common language runtime the process runs on.
        /// </summary>
        public static string GetRuntimeVersion()
        {
            return RuntimeEnvironment.GetSystemVersion();
        }

        /// <summary>
        /// Returns the large flag image for a currency value by testing it against 27 values in
        /// turn, each tied to one flag resource. The first equal value wins, and an unknown value
        /// gives null. The comparison is exact, so letter case and surrounding spaces matter.
        /// </summary>
        public static Image GetCurrencyFlag(string currencyvalue)
        {
            Image bitFlag = null;
            if (currencyvalue == js.bta(292470))
            {
                bitFlag = Properties.Resources.flag_l_aud;
            }
            else if (currencyvalue == js.bta(292452))
            {
                bitFlag = Properties.Resources.flag_l_brl;
            }
            else if (currencyvalue == js.bta(292456))
            {
                bitFlag = Properties.Resources.flag_l_cad;
            }
            else if (currencyvalue == js.bta(292416))
            {
                bitFlag = Properties.Resources.flag_l_chf;
            }
            else if (currencyvalue == js.bta(292604))
            {
                bitFlag = Properties.Resources.flag_l_cny;
            }
            else if (currencyvalue == js.bta(292576))
            {
                bitFlag = Properties.Resources.flag_l_eur;
            }
            else if (currencyvalue == js.bta(292580))
            {
                bitFlag = Properties.Resources.flag_l_fra;
            }
            else if (currencyvalue == js.bta(292566))
            {
                bitFlag = Properties.Resources.flag_l_gbp;
            }
            else if (currencyvalue == js.bta(292547))
            {
                bitFlag = Properties.Resources.flag_l_ger;
            }
            else if (currencyvalue == js.bta(292551))
            {
                bitFlag = Properties.Resources.flag_l_hkd;
            }
            else if (currencyvalue == js.bta(292555))
            {
                bitFlag = Properties.Resources.flag_l_huf;
            }
            else if (currencyvalue == js.bta(292559))
            {
                bitFlag = Properties.Resources.flag_l_inr;
            }
            else if (currencyvalue == js.bta(292531))
            {
                bitFlag = Properties.Resources.flag_l_jpy;
            }
            else if (currencyvalue == js.bta(292535))
            {
                bitFlag = Properties.Resources.flag_l_krw;
            }
            else if (currencyvalue == js.bta(292539))
            {
                bitFlag = Properties.Resources.flag_l_mxn;
            }
            else if (currencyvalue == js.bta(292543))
            {
                bitFlag = Properties.Resources.flag_l_nok;
            }
            else if (currencyvalue == js.bta(292515))
            {
                bitFlag = Properties.Resources.flag_l_nzd;
            }
            else if (currencyvalue == js.bta(292519))
            {
                bitFlag = Properties.Resources.flag_l_pln;
            }
            else if (currencyvalue == js.bta(292523))
            {
                bitFlag = Properties.Resources.flag_l_rub;
            }
            else if (currencyvalue == js.bta(292503))
            {
                bitFlag = Properties.Resources.flag_l_sek;
            }
            else if (currencyvalue == js.bta(292210))
            {
                bitFlag = Properties.Resources.flag_l_sgd;
            }
            else if (currencyvalue == js.bta(292216))
            {
                bitFlag = Properties.Resources.flag_l_try;
            }
            else if (currencyvalue == js.bta(292220))
            {
                bitFlag = Properties.Resources.flag_l_usd;
            }
            else if (currencyvalue == js.bta(292192))
            {
                bitFlag = Properties.Resources.flag_l_zar;
            }
            else if (currencyvalue == js.bta(292176))
            {
                bitFlag = Properties.Resources.flag_l_thb;
            }
            else if (currencyvalue == js.bta(292127))
            {
                bitFlag = Properties.Resources.flag_l_czk;
            }
            else if (currencyvalue == js.bta(292099))
            {
                bitFlag = Properties.Resources.flag_l_ils;
            }
            return bitFlag;
        }

        /// <summary>
        /// Builds the application's data folder from the user profile. Under the default Windows
        /// layout both branches reach the profile folder. Before Vista (major version below 6)
        /// Application Data sits directly in the profile, so one parent step is enough; later
        /// versions keep Roaming inside AppData and need a second step. The suffix, the value from
        /// js.bta(291849) plus the entry assembly's name, is appended by plain string
        /// concatenation.
        /// </summary>
        public static string GetAppDataPath()
        {
            string cons = js.bta(291849) + Assembly.GetEntryAssembly().GetName().Name;

            string roamingPath = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;

            string appPath = Directory.GetParent(roamingPath).FullName;
            string correctPath = string.Empty;

            if (Environment.OSVersion.Version.Major < 6)
            {
                correctPath = roamingPath + cons;
            }
            else
            {
                correctPath = appPath + cons;
            }

            return correctPath;
        }

        /// <summary>
        /// Same profile-folder calculation as GetAppDataPath, without the application suffix.
        /// </summary>
        public static string GetUserRootPath()
        {
            string roamingPath = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
            string appPath = Directory.GetParent(roamingPath).FullName;
            string correctPath = string.Empty;

            if (Environment.OSVersion.Version.Major < 6)
            {
                correctPath = roamingPath;
            }
            else
            {
                correctPath = appPath;
            }

            return correctPath;
        }

        /// <summary>
        /// Deletes every file under dir, in all subdirectories too, but leaves the directory tree
        /// itself in place. A missing dir is ignored.
        /// </summary>
        public static void ClearDirectory(string dir)
        {
            if (Directory.Exists(dir))
            {
                DeleteFiles(dir, true);
            }
        }

        /// <summary>
        /// Mirrors sourceDirPathA into destinationDirPathB. The destination is first emptied of
        /// files or created, then each top-level file is copied with overwrite on.
        /// overwriteExisting decides only whether subdirectories are copied recursively, since the
        /// file copies always overwrite. Each per-file failure is logged and the rest continue.
        /// When the source does not exist it is created and nothing is copied.
        /// </summary>
        public static void CopyDirectory(string sourceDirPathA, string destinationDirPathB, bool overwriteExisting)
        {
            try
            {
                // Clear the destination if it exists, otherwise create it
                if (Directory.Exists(destinationDirPathB))
                {
                    // Exceptions that DeleteFiles does not catch itself, such as
                    // UnauthorizedAccessException, end the clearing early and are logged by the
                    // catch below; copying still goes ahead.
                    DeleteFiles(destinationDirPathB, true);
                }
                else
                {
                    Directory.CreateDirectory(destinationDirPathB);
                }
            }
            catch (Exception e)
            {
                WriteLog(e.StackTrace, ThemeStore.GetInstance().LogFilePath);
            }

            if (Directory.Exists(sourceDirPathA))
            {
                DirectoryInfo diSource = new DirectoryInfo(sourceDirPathA);

                // Only files directly in the source are copied here; the recursion below handles
                // deeper levels.
                foreach (FileInfo fi in diSource.GetFiles())
                {
                    string destPath = Path.Combine(destinationDirPathB, fi.Name);
                    try
                    {
                        fi.CopyTo(destPath, true);
                    }
                    catch (IOException ie)
                    {
                        WriteLog(ie.StackTrace, ThemeStore.GetInstance().LogFilePath);
                    }
                    catch (Exception e)
                    {
                        WriteLog(e.StackTrace, ThemeStore.GetInstance().LogFilePath);
                    }
                }

                DirectoryInfo[] dirs = diSource.GetDirectories();

                // The recursion passes the same flag on, so false copies just the top level and
                // true copies the whole tree.
                if (overwriteExisting)
                {
                    foreach (DirectoryInfo subdir in dirs)
                    {
                        string newDestination = Path.Combine(destinationDirPathB, subdir.Name);
                        CopyDirectory(subdir.FullName, newDestination, overwriteExisting);
                    }
                }
            }
            else
            {
                Directory.CreateDirectory(sourceDirPathA);
            }
        }

        /// <summary>
        /// Works like CopyDirectory, but skips top-level files whose extension contains the value
        /// from js.bta(292065) or whose name equals either of two fixed names. It clears the
        /// destination with DeleteFilesExceptSettings, so that method's kept files survive.
        /// Subdirectories are handed to CopyDirectory, so below the top level nothing is filtered
        /// and the destination subfolders are cleared completely.
        /// </summary>
        public static void CopyDirectoryExceptSettings(string sourceDirPathA, string destinationDirPathB, bool overwriteExisting)
        {
            try
            {
                // Clear the destination if it exists, otherwise create it
                if (Directory.Exists(destinationDirPathB))
                {
                    DeleteFilesExceptSettings(destinationDirPathB, true);
                }
                else
                {
                    Directory.CreateDirectory(destinationDirPathB);
                }
            }
            catch (Exception e)
            {
                WriteLog(e.StackTrace, ThemeStore.GetInstance().LogFilePath);
            }

            if (Directory.Exists(sourceDirPathA))
            {
                DirectoryInfo diSource = new DirectoryInfo(sourceDirPathA);

                foreach (FileInfo fi in diSource.GetFiles())
                {
                    string destPath = Path.Combine(destinationDirPathB, fi.Name);
                    try
                    {
                        // Extension includes its leading dot and Contains matches anywhere in it,
                        // while the two names must match exactly, with letter case.
                        if (!fi.Extension.Contains(js.bta(292065))
                            && !fi.Name.Equals(js.bta(289728))
                            && !fi.Name.Equals(js.bta(289727)))
                        {
                            fi.CopyTo(destPath, true);
                        }
                    }
                    catch (IOException ie)
                    {
                        WriteLog(ie.StackTrace, ThemeStore.GetInstance().LogFilePath);
                    }
                    catch (Exception e)
                    {
                        WriteLog(e.StackTrace, ThemeStore.GetInstance().LogFilePath);
                    }
                }

                DirectoryInfo[] dirs = diSource.GetDirectories();

                if (overwriteExisting)
                {
                    foreach (DirectoryInfo subdir in dirs)
                    {
                        string newDestination = Path.Combine(destinationDirPathB, subdir.Name);
                        CopyDirectory(subdir.FullName, newDestination, overwriteExisting);
                    }
                }
            }
            else
            {
                Directory.CreateDirectory(sourceDirPathA);
            }
        }

        /// <summary>
        /// Deletes files but never directories. With deleteSubdirectories true it descends into
        /// every subfolder and empties it, leaving empty folders behind. Only IOException is caught
        /// per file. Any other exception, for example UnauthorizedAccessException for a read-only
        /// file, stops the walk and reaches the caller.
        /// </summary>
        public static void DeleteFiles(string dir, bool deleteSubdirectories)
        {
            if (Directory.Exists(dir))
            {
                DirectoryInfo di = new DirectoryInfo(dir);

                //Get files, delete them
                foreach (var fi in di.GetFiles())
                {
                    try
                    {
                        fi.Delete();
                    }
                    catch (IOException ie)
                    {
                        Console.WriteLine(ie.Message);
                    }
                }

                DirectoryInfo[] dirs = di.GetDirectories();

                //Get sub-directories, optionally recurse
                if (deleteSubdirectories)
                {
                    foreach (var subDir in dirs)
                    {
                        DeleteFiles(Path.Combine(dir, subDir.Name), deleteSubdirectories);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the files directly in dir, except those whose extension contains the value from
        /// js.bta(289361) or whose name equals one of two fixed names. Subfolders go through plain
        /// DeleteFiles, so the exclusion applies only at the top level.
        /// </summary>
        public static void DeleteFilesExceptSettings(string dir, bool deleteSubdirectories)
        {
            if (Directory.Exists(dir))
            {
                DirectoryInfo di = new DirectoryInfo(dir);

                //Get files, delete all but the setting files
                foreach (var fi in di.GetFiles())
                {
                    try
                    {
                        if (!fi.Extension.Contains(js.bta(289361))
                            && !fi.Name.Equals(js.bta(289061))
                            && !fi.Name.Equals(js.bta(289071)))
                        {
                            fi.Delete();
                        }
                    }
                    catch (IOException ie)
                    {
                        Console.WriteLine(ie.Message);
                    }
                }

                DirectoryInfo[] dirs = di.GetDirectories();

                //Get sub-directories, optionally recurse
                if (deleteSubdirectories)
                {
                    foreach (var subDir in dirs)
                    {
                        DeleteFiles(Path.Combine(dir, subDir.Name), deleteSubdirectories);
                    }
                }
            }
        }

        /// <summary>
        /// Passes value and a fixed second argument from js.bta(289262) to DateTexts.FormatDateTime
        /// and returns its result. Null or empty input, and any exception from that call, give an
        /// empty string.
        /// </summary>
        public static string DecryptValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }

            string result;

            try
            {
                result = DateTexts.FormatDateTime(value, js.bta(289262));
            }
            catch (Exception)
            {
                return "";
            }
            return result;
        }

        /// <summary>
        /// Distance from point pm to the straight line through p0 and p1
        /// d=|(Ym-Y0)(X1-X0)-(Xm-X0)(Y1-Y0)|/sqrt((X1-X0)^2+(Y1-Y0)^2)
        /// </summary>
        public static double DistanceToLine(PointF p0, PointF p1, PointF pm)
        {
            // Computes the perpendicular distance as |cross product| / |p1 - p0|, squaring the
            // numerator and taking one square root over the whole quotient. Example: p0 (0,0), p1
            // (4,0) and pm (1,3) give sqrt(144 / 16) = 3. When p0 equals p1 the quotient is 0 / 0
            // and the result is NaN.
            return Math.Sqrt(Math.Pow((double)((p1.Y - p0.Y) * (pm.X - p0.X) - (p1.X - p0.X) * (pm.Y - p0.Y)), 2) / (Math.Pow((double)(p1.X - p0.X), 2) + Math.Pow((double)(p1.Y - p0.Y), 2)));
        }

        /// <summary>
        /// Paint handler that outlines the sender's client area in the theme's border colour. Width
        /// and height are reduced by one because DrawRectangle with a one-pixel pen covers width +
        /// 1 pixels, which would put the right and bottom lines outside the client area.
        /// </summary>
        public static void DrawBorder(object sender, PaintEventArgs e)
        {
            // The sender must be a Control, or the cast throws InvalidCastException.
            Control targetControl = (Control)sender;
            if (targetControl != null)
            {
                Rectangle rec = targetControl.ClientRectangle;
                rec.Width--;
                rec.Height--;

                e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor), rec);
            }
        }

        /// <summary>
        /// Determine if the point is within the polygon
        /// </summary>
        public static bool IsInPolygon(ArrayList pointF, PointF point)
        {
            // Even-odd crossing test. Each edge that spans point.X and lies at a larger Y than
            // point at that X flips llf, so an odd number of such edges means inside. Fewer than
            // three vertices return false. Every ArrayList item must be a boxed PointF, or the
            // cast throws.
            PointF p0;
            PointF p1;
            bool llf = false;
            if (pointF.Count < 3)
            {
                return llf;
            }

            // p starts at the last vertex, so the first pass tests the closing edge from the last
            // vertex back to the first.
            PointF p = new PointF(((PointF)pointF[pointF.Count - 1]).X, ((PointF)pointF[pointF.Count - 1]).Y);

            for (int i = 0; i < pointF.Count; i++)
            {
                PointF q = new PointF(((PointF)pointF[i]).X, ((PointF)pointF[i]).Y);
                // p0 becomes the endpoint with the smaller X, so p1.X - p0.X is non-negative and
                // the cross-multiplied comparison below keeps the direction of its inequality.
                if (q.X > p.X)
                {
                    p0 = p;
                    p1 = q;
                }
                else
                {
                    p0 = q;
                    p1 = p;
                }

                // The first clause holds when point.X lies in the half-open span between the
                // edge's two X values, so a vertex shared by two edges is counted once and
                // vertical edges never pass. The second clause is point.Y < edge Y at point.X,
                // cross-multiplied instead of divided; the long casts truncate p0.Y. Example: for
                // the square (0,0),(10,0),(10,10),(0,10) and point (5,5), only the top edge y = 10
                // passes both clauses, so there is one flip and the point is inside.
                if (((q.X < point.X) == (point.X <= p.X))
                    && ((point.Y - (long)p0.Y) * (p1.X - p0.X) < (p1.Y - (long)p0.Y) * (point.X - p0.X)))
                {
                    llf = !llf;
                }

                // The current vertex becomes the previous one for the next edge.
                p = q;
            }

            return llf;
        }

        /// <summary>
        /// Determine if the point is online
        /// </summary>
        public static bool IsOnLine(PointF first, PointF second, PointF thrid)
        {
            // Tolerance test with a fixed margin of 5 on both axes. thrid must lie inside the box
            // spanned by first and second, enlarged by 5, and then within 5 vertically of the line
            // through them. When second.X - first.X is exactly 5, the point counts as on the line
            // without the slope check.
            if (IsBetween(thrid.X, first.X, second.X, 5) && IsBetween(thrid.Y, first.Y, second.Y, 5))
            {
                if ((second.X - first.X) == 5)
                {
                    return true;
                }
                else
                {
                    // Slope-intercept form y = kx + b through first. Example: first (0,0), second
                    // (10,10) and thrid (4,7) give k 1 and b 0, and |7 - 4| = 3 is within 5, so
                    // the result is true.
                    float k = (second.Y - first.Y) / (second.X - first.X);
                    float b = -(k * first.X) + first.Y;
                    return Math.Abs(thrid.Y - (k * thrid.X + b)) <= 5;
                }
            }

            return false;
        }

        //Determine if the three points are in a straight line (too strict)
        public static bool IsOnStraightLine(PointF p1, PointF p2, PointF point)
        {
            // Compares the slope from p1 to point with the slope from p1 to p2 for exact equality.
            // A point equal to p1 gives 0 / 0 = NaN, which equals nothing, so the result is false.
            return ((double)point.Y - (double)p1.Y) / (point.X - p1.X) == (double)((p2.Y - p1.Y)) / (double)((p2.X - p1.X));
        }

        /// <summary>
        /// True when t lies between a and b in either order, widened by delta at both ends.
        /// Example: t 12, a 20, b 10 and delta 5 fail the first clause (12 &lt; 15) but pass the
        /// second (5 &lt;= 12 &lt;= 25).
        /// </summary>
        public static bool IsBetween(float t, float a, float b, float delta)
        {
            return (t >= a - delta && t <= b + delta) || (t >= b - delta && t <= a + delta);
        }

        /// <summary>
        /// Projects the cursor vertically onto the line through start and end: x is kept and y is
        /// taken from y = kx + b. Example: start (0,0), end (10,5) and cursor (4,9) give k 0.5, b 0
        /// and the point (4,2).
        /// </summary>
        public static PointF GetPointOnLine(PointF start, PointF end, PointF cursor, PointF pointF1)
        {
            float k = (end.Y - start.Y) / (end.X - start.X);
            // k is NaN when start and end are the same point (0 / 0); an empty PointF at (0,0) is
            // then returned.
            if (float.IsNaN(k))
            {
                return new PointF();
            }

            float b = start.Y - k * start.X;
            float x = cursor.X;
            float y = k * x + b;
            return new PointF(x, y);
        }

        /// <summary>
        /// Same as DecryptValue, but with the caller's hexKey as the second argument to
        /// DateTexts.FormatDateTime.
        /// </summary>
        public static string DecryptValueWithKey(string value, string hexKey)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }

            string result;

            try
            {
                result = DateTexts.FormatDateTime(value, hexKey);
            }
            catch (Exception)
            {
                return "";
            }
            return result;
        }

        /// <summary>
        /// With decorate set, the result of DecryptValue is wrapped between the values from
        /// js.bta(290804) and js.bta(290786). The wrapping is added even when that result is empty.
        /// </summary>
        public static string GetDecryptedText(string value, bool decorate)
        {
            if (decorate)
            {
                return js.bta(290804) + DecryptValue(value) + js.bta(290786);
            }

            return DecryptValue(value);
        }

        /// <summary>
        /// Unlike GetDecryptedText, an empty result returns string.Empty before any wrapping.
        /// DecryptValueWithKey runs again for the return value, so FormatDateTime is called twice
        /// per call.
        /// </summary>
        public static string GetDecryptedTextWithKey(string value, bool decorate, string hexKey)
        {
            if (string.IsNullOrEmpty(DecryptValueWithKey(value, hexKey)))
            {
                return string.Empty;
            }

            if (decorate)
            {
                return js.bta(290788) + DecryptValueWithKey(value, hexKey) + js.bta(290768);
            }

            return DecryptValueWithKey(value, hexKey);
        }

        /// <summary>
        /// Builds a fresh cell style with the given back and fore colours and wrapping turned off.
        /// NotSet leaves the style's alignment at its default instead of assigning it.
        /// </summary>
        public static DataGridViewCellStyle CreateCellStyle(DataGridViewContentAlignment alignment, Color backColor, Font font, Color foreColor)
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();

            if (alignment != DataGridViewContentAlignment.NotSet)
            {
                style.Alignment = alignment;
            }

            style.BackColor = backColor;
            style.ForeColor = foreColor;
            style.WrapMode = DataGridViewTriState.False;

            return style;
        }

        /// <summary>
        /// Sends message to the shared log for logFile unless Program.PreventLog is set, in which
        /// case the call does nothing. Several helpers here pass only e.StackTrace, so their log
        /// lines carry the trace without the exception message.
        /// </summary>
        public static void WriteLog(string message, string logFile)
        {
            if (Program.PreventLog)
            {
                return;
            }

            Penguin.Core.Log.Instance.send(message, logFile, true);
        }

        /// <summary>
        /// Checks that the stored custom settings file can be used: it is decrypted with AesHelper,
        /// deserialized as PenguinApplicationSetting, and its Credential is loaded. Returns true
        /// only when all of this succeeds and both Credential and AppSetting are present. A missing
        /// file, a decryption or XML error, or any exception from Load is logged and gives false.
        /// </summary>
        public static bool CheckCustomSetting()
        {
            PenguinApplicationSetting ss = null;

            try
            {
                new XmlSerializer(typeof(PenguinApplicationSetting));
                //Decrypt
                StreamReader SR = new StreamReader(Path.Combine(GetAppDataPath() + js.bta(290770), js.bta(290738)));
                string SChkValue = SR.ReadToEnd();
                // The whole file is decrypted as one string, unlike the PIN file, where only the
                // first line is read.
                SChkValue = Penguin.Core.Security.AesHelper.Decrypt(SChkValue);
                SR.Close();

                // The decrypted text is turned into UTF-16 bytes before deserializing, the same
                // approach OpenZipFile uses.
                using (var stream = new System.IO.MemoryStream(Encoding.Unicode.GetBytes(SChkValue)))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(PenguinApplicationSetting));
                    ss = (PenguinApplicationSetting)xmlSerializer.Deserialize(stream);
                }

                // Load runs before the null check, so a null Credential throws here, and the catch
                // turns that into false, just as the check below would.
                ss.Credential.Load();

                if (ss.Credential == null || ss.AppSetting == null)
                {
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                WriteLog(e.StackTrace, ThemeStore.GetInstance().LogFilePath);
                return false;
            }
        }

        /// <summary>
        /// Reads the linker timestamp from the PE header of the assembly that called this method.
        /// Only the first 2048 bytes are read, so the header must start early enough for its
        /// timestamp to fall inside them; otherwise BitConverter throws.
        /// </summary>
        public static DateTime GetBuildDateTime()
        {
            string filePath = Assembly.GetCallingAssembly().Location;
            // Offset 60 (0x3C) of the DOS header holds the file offset of the PE signature. The
            // timestamp follows 8 bytes later, after the 4-byte signature, the 2-byte machine
            // field and the 2-byte section count.
            const int c_PeHeaderOffset = 60;
            const int c_LinkerTimestampOffset = 8;
            byte[] b = new byte[2048];
            Stream s = null;

            try
            {
                // The file is opened read-only and closed in finally, even if Read throws.
                s = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                s.Read(b, 0, 2048);
            }
            finally
            {
                if (s != null)
                {
                    s.Close();
                }
            }

            int i = BitConverter.ToInt32(b, c_PeHeaderOffset);
            int secondsSince1970 = BitConverter.ToInt32(b, i + c_LinkerTimestampOffset);
            // The timestamp counts seconds since the Unix epoch, so adding them gives a UTC time.
            // That time is then shifted to local time by whole hours only, so a +5:30 zone adds 5
            // hours.
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
            dt = dt.AddSeconds(secondsSince1970);
            dt = dt.AddHours(TimeZone.CurrentTimeZone.GetUtcOffset(dt).Hours);
            return dt;
        }

        /// <summary>
        /// Formats the integer part of a price and keeps the fractional text exactly as given. For
        /// "a.b" the part before the dot is parsed as decimal, formatted with js.bta(290412) in the
        /// invariant culture and joined to the digits after the dot by the value from
        /// js.bta(290371), so trailing zeros survive. A value with no dot is formatted whole. The
        /// special value from js.bta(290404) passes through unchanged in either form, and three or
        /// more parts, null, empty or unparsable text give an empty string.
        /// </summary>
        public static string ConvertAskPrice(string value)
        {
            string result = string.Empty;

            if (string.IsNullOrEmpty(value))
            {
                return result;
            }

            string[] strOfferArry = value.Split(new char[] { '.' });

            if (strOfferArry.Length == 2)
            {
                if (strOfferArry[0].Equals(js.bta(290404)))
                {
                    return value;
                }

                try
                {
                    // decimal.Parse reads the input in the current culture, while the output is
                    // written in the invariant culture.
                    result = decimal.Parse(strOfferArry[0]).ToString(js.bta(290412), System.Globalization.CultureInfo.InvariantCulture) + js.bta(290371) + strOfferArry[1];
                }
                catch (Exception)
                {
                    return result;
                }
            }
            else if (strOfferArry.Length == 1)
            {
                if (!value.Equals(js.bta(290404)))
                {
                    try
                    {
                        result = decimal.Parse(value).ToString(js.bta(290412), System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch (Exception)
                    {
                        return result;
                    }
                }
                else
                {
                    result = js.bta(290404);
                }
            }

            return result;
        }

        /// <summary>
        /// Same algorithm as ConvertAskPrice, with its own format, separator and special value
        /// taken from js.bta(287235), js.bta(287239) and js.bta(287253).
        /// </summary>
        public static string FormatPrice(string value)
        {
            string result = string.Empty;

            if (string.IsNullOrEmpty(value))
            {
                return result;
            }

            string[] strOfferArry = value.Split(new char[] { '.' });

            if (strOfferArry.Length == 2)
            {
                if (strOfferArry[0].Equals(js.bta(287253)))
                {
                    return value;
                }

                try
                {
                    result = decimal.Parse(strOfferArry[0]).ToString(js.bta(287235), System.Globalization.CultureInfo.InvariantCulture) + js.bta(287239) + strOfferArry[1];
                }
                catch (Exception)
                {
                    return result;
                }
            }
            else if (strOfferArry.Length == 1)
            {
                if (!value.Equals(js.bta(287253)))
                {
                    try
                    {
                        result = decimal.Parse(value).ToString(js.bta(287235), System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch (Exception)
                    {
                        return result;
                    }
                }
                else
                {
                    result = js.bta(287253);
                }
            }

            return result;
        }

        /// <summary>
        /// Formats only the integer part of a number with js.bta(288553), and only when it is long
        /// enough. Positive values need at least four characters and negative ones at least five,
        /// the minus sign included, so "1234.5" is formatted while "-123.4" and "999" come back
        /// unchanged. Zero is never formatted, and the special value from js.bta(287451) passes
        /// through.
        /// </summary>
        public static string FormatLongValue(string value)
        {
            string result = string.Empty;

            if (string.IsNullOrEmpty(value))
            {
                return result;
            }

            string[] strOfferArry = value.Split(new char[] { '.' });

            if (strOfferArry.Length == 2)
            {
                if (strOfferArry[0].Equals(js.bta(287451)))
                {
                    return value;
                }

                // long.Parse sits outside the try, so an integer part such as "1e3" or "12,345"
                // throws to the caller instead of giving an empty string.
                long temp = long.Parse(strOfferArry[0]);
                try
                {
                    if ((temp > 0 && strOfferArry[0].Length >= 4) || ((temp < 0 && strOfferArry[0].Length >= 5)))
                    {
                        result = temp.ToString(js.bta(288553), System.Globalization.CultureInfo.InvariantCulture) + js.bta(288700) + strOfferArry[1];
                    }
                    else
                    {
                        result = value;
                    }
                }
                catch (Exception)
                {
                    return result;
                }
            }
            else if (strOfferArry.Length == 1 && strOfferArry[0].Length >= 4)
            {
                if (!value.Equals(js.bta(287451)))
                {
                    // Also parsed outside the try, so parse errors reach the caller; only the
                    // formatting call is guarded.
                    long temp = long.Parse(strOfferArry[0]);

                    try
                    {
                        if ((temp > 0 && strOfferArry[0].Length >= 4) || ((temp < 0 && strOfferArry[0].Length >= 5)))
                        {
                            result = temp.ToString(js.bta(288553), System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            result = value;
                        }
                    }
                    catch (Exception)
                    {
                        return result;
                    }
                }
                else
                {
                    result = js.bta(287451);
                }
            }
            else
            {
                // Covers one-part text shorter than four characters and text with three or more
                // parts, both returned unchanged.
                result = value;
            }
            return result;
        }

        /// <summary>
        /// Truncate the price to the given number of decimal places
        /// </summary>
        /// <param name="srLast">Tick</param>
        /// <param name="dec">Numeric precision</param>
        public static double TruncateDecimal(double srLast, int dec)
        {
            // Truncates toward zero at dec places by scaling with 10^dec. The 0.00000001 nudge
            // absorbs binary rounding. Example: 1.15 * 100 is 114.99999999999999 as a double,
            // which alone would truncate to 1.14; with the nudge it becomes 115 and the result is
            // 1.15.
            try
            {
                double p = System.Math.Pow(10, dec);
                return (System.Math.Truncate(srLast * p + 0.00000001)) / p;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Estimates how many lots can still be ordered from the account margin snapshot in Raw:
        /// (ReceivedMargin / PossibleLotRatio * 100 - (OrderRequiredMargin + OnOrderRequirdMargin))
        /// / BuyMargin. Example: 100000 / 200 * 100 = 50000, minus 10000 + 5000 leaves 35000, and a
        /// buy margin of 4000 gives 8.75, returned as 8. The margin strings are parsed with
        /// double.Parse outside any try, so bad values throw.
        /// </summary>
        public static double GetPossibleOrderVolume(string instrumentId)
        {
            string symbolCode = instrumentId;
            var accountMarginInfo = Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto;
            var receivedMargin = double.Parse(accountMarginInfo.ReceivedMargin);
            var orderRequiredMargin = double.Parse(accountMarginInfo.OrderRequiredMargin);
            var onOrderRequiredMargin = double.Parse(accountMarginInfo.OnOrderRequirdMargin);
            double setting = OperationSetting.Instance().PossibleLotRatio;

            // A buy margin of 1 is used when instrumentId is empty or not in the master list, so
            // the division then leaves the margin amount unchanged.
            double buyMargin = 1;

            if (!string.IsNullOrEmpty(symbolCode))
            {
                var currency = CurencyPairs.Instance().Master.Find(i => i.SymbolCode == symbolCode);

                if (currency != null)
                {
                    buyMargin = double.Parse(currency.MarketCondition.BuyMargin);
                }
            }

            var possibleOrderVolume = ((double)receivedMargin / setting * 100 - (orderRequiredMargin + onOrderRequiredMargin)) / buyMargin;

            // Non-negative results are cut down to whole lots. Negative ones use Math.Round, which
            // rounds halves to even, so -2.5 becomes -2 and -3.5 becomes -4.
            if (possibleOrderVolume >= 0)
            {
                return System.Math.Truncate(possibleOrderVolume);
            }
            else
            {
                return System.Math.Round(possibleOrderVolume);
            }
        }

        /// <summary>
        /// Parses srLast and truncates it. Unparsable or null text returns 0, which cannot be told
        /// apart from a real zero.
        /// </summary>
        public static double ParseAndTruncate(string srLast, int dec)
        {
            try
            {
                return TruncateDecimal(double.Parse(srLast), dec);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Builds a format string from js.bta(288312), the digit count and js.bta(288503), then
        /// formats price after parsing it as a double. A parse or format failure gives an empty
        /// string.
        /// </summary>
        public static string FormatDecimalText(string price, int dec)
        {
            try
            {
                return string.Format(js.bta(288312) + dec.ToString() + js.bta(288503), double.Parse(price));
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Same format construction as FormatDecimalText, for a value that is already a double.
        /// </summary>
        public static string FormatDecimalValue(double price, int dec)
        {
            try
            {
                return string.Format(js.bta(288489) + dec.ToString() + js.bta(288471), (price));
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Formats price with the number of decimals configured for instrumentId, read from
        /// DecimalEffectiveDigit of the pair found by GetCurrencyPairWithMasterIndexSortedList. An
        /// unknown instrument uses 0 decimals and an empty id gives an empty string. A null id
        /// throws at Equals, and a non-numeric digit setting throws from int.Parse.
        /// </summary>
        public static string FormatBySymbol(double price, string instrumentId)
        {
            int dec = 0;

            if (instrumentId.Equals(string.Empty))
            {
                return string.Empty;
            }

            var currency = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(instrumentId);
            if (currency != null)
            {
                dec = int.Parse(currency.DecimalEffectiveDigit);
            }
            return string.Format(js.bta(287748) + dec.ToString() + js.bta(287987), (price));
        }

        /// <summary>
        /// Thin wrapper over int.TryParse with a ref parameter. On failure dec is overwritten with
        /// 0, not left as it was.
        /// </summary>
        public static bool TryParseInt(string srLast, ref int dec)
        {
            return int.TryParse(srLast, out dec);
        }

        /// <summary>
        /// An empty price or id gives an empty string; any other non-numeric price throws from
        /// double.Parse.
        /// </summary>
        public static string FormatTextBySymbol(string price, string instrumentId)
        {
            if (price.Equals(string.Empty) || instrumentId.Equals(string.Empty))
            {
                return string.Empty;
            }

            return FormatBySymbol(double.Parse(price), instrumentId);
        }

        /// <summary>
        /// Maps the workspace font size setting 0 to 4 onto the matching theme font's line height,
        /// truncated to int. Any other setting gives 0.
        /// </summary>
        public static int GetFontHeight()
        {
            int charY = 0;
            switch (Workspace.FontSize)
            {
                case 0:
                    charY = (int)ThemeStore.GetInstance().FontXSmall.GetHeight();
                    break;
                case 1:
                    charY = (int)ThemeStore.GetInstance().FontSmall.GetHeight();
                    break;
                case 2:
                    charY = (int)ThemeStore.GetInstance().FontMedium.GetHeight();
                    break;
                case 3:
                    charY = (int)ThemeStore.GetInstance().FontLarge.GetHeight();
                    break;
                case 4:
                    charY = (int)ThemeStore.GetInstance().FontXLarge.GetHeight();
                    break;
                default:
                    break;
            }
            return charY;
        }

        public static MasterForm GetTopMostForm(MasterForm form)
        {
            // The first open form that is both TopMost and visible wins. Without one, the
            // fallbacks are tried in this order: SYLENEX033000 when visible, a TopMost
            // SwapPointTransfer in the Several state, the given form when shown and not minimized,
            // and then the main window. The result is null only when both the given form and the
            // main window are minimized.
            List<MasterForm> openForms = Workspace.Current.OpenForm;
            // The main window is the starting candidate; each fallback below is tried only while
            // that is still the case.
            MasterForm topMost = Workspace.Parent;

            // Open forms are scanned in list order, so among several visible TopMost forms the
            // earliest in Workspace.Current.OpenForm wins.
            for (int i = 0; i < openForms.Count; i++)
            {
                if (openForms[i].TopMost && openForms[i].Visible)
                {
                    topMost = openForms[i];
                    break;
                }
            }

            // The fallbacks form an else-if chain. Once SwapPointTransfer's form is open, its
            // branch is taken even when that form is not TopMost; the main window then stays the
            // result and the checks on form are skipped.
            if (topMost == Workspace.Parent && SYLENEX033000.Instance().Visible)
            {
                topMost = SYLENEX033000.Instance();
            }
            else if (topMost == Workspace.Parent && SwapPointTransfer.FormInstance != null && SwapPointTransfer.FormInstance.FormState == Penguin.Forms.FormState.Open)
            {
                if (SwapPointTransfer.FormInstance.TopMost)
                {
                    topMost = SwapPointTransfer.FormInstance;
                }
            }
            else if (topMost == Workspace.Parent && form.WindowState != FormWindowState.Minimized && form.Visible)
            {
                topMost = form;
            }
            else if (topMost == Workspace.Parent && form.WindowState != FormWindowState.Minimized)
            {
                // Reached only when form is hidden but not minimized. The main window is kept
                // unless it is minimized, which is the one case that returns null. A minimized
                // form matches none of the branches, so the main window is returned whatever its
                // own state.
                if (Workspace.Parent.WindowState != FormWindowState.Minimized)
                {
                    topMost = Workspace.Parent;
                }
                else
                {
                    topMost = null;
                }
            }

            return topMost;
        }

        /// <summary>
        /// Like GetTopMostForm, but without the visibility check and the fallbacks: the first
        /// TopMost form in the open list, otherwise the main window. An open, TopMost
        /// SwapPointTransfer form overrides whatever the loop found.
        /// </summary>
        public static MasterForm GetTopMostOpenForm()
        {
            List<MasterForm> openForms = Workspace.Current.OpenForm;
            MasterForm topMost = Workspace.Parent;

            for (int i = 0; i < openForms.Count; i++)
            {
                if (openForms[i].TopMost)
                {
                    topMost = openForms[i];
                    break;
                }
            }

            if (SwapPointTransfer.FormInstance != null && SwapPointTransfer.FormInstance.FormState == Penguin.Forms.FormState.Open && SwapPointTransfer.FormInstance.TopMost)
            {
                topMost = SwapPointTransfer.FormInstance;
            }

            return topMost;
        }

        /// <summary>
        /// Shows a localized modal message only when errorCode equals the value from
        /// js.bta(287989); any other code is ignored without a message. The template receives a
        /// line break, the detail text (source, separator and code) and source as arguments 0, 1
        /// and 2.
        /// </summary>
        public static void ShowErrorCodeMessage(CultureInfo culture, string source, string errorCode, MasterForm masterForm)
        {
            if (errorCode.Equals(js.bta(287989)))
            {
                ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.CMMSG));
                string message = rm.GetString(js.bta(287994), culture);
                string detail = source + js.bta(287960) + errorCode;
                message = string.Format(message, Environment.NewLine, detail, source);
                ShowMessage(rm.GetString(js.bta(287943), culture), null, message, masterForm);
            }
        }

        /// <summary>
        /// Shows a modal error dialog positioned over masterForm and owned by the top-most form.
        /// The log line is written only after the user closes the dialog, because ShowDialog blocks
        /// until then; using disposes the dialog afterwards.
        /// </summary>
        public static void ShowErrorDialog(CultureInfo culture, string message, MasterForm masterForm)
        {
            string title = new ResourceManager(typeof(Penguin.Languages.CMMSG)).GetString(js.bta(287921), culture);

            using (SYLENEX031002 dialog = new SYLENEX031002())
            {
                dialog.Text = title;
                dialog.TextContent = message;
                dialog.StartPosition = FormStartPosition.Manual;
                dialog.Location = GetCenterLocation(masterForm, dialog.Bounds);
                SYLENEX002000.MakeValidFormLocation(dialog);
                // The owner is the form picked by GetTopMostForm rather than masterForm itself, so
                // the dialog stays above whichever window is top-most.
                dialog.ShowDialog(GetTopMostForm(masterForm));
            }

            WriteLog(js.bta(287911) + message, ThemeStore.GetInstance().LogFilePath);
        }

        /// <summary>
        /// Overwrites the PIN file with the encrypted text formatted from pin and the flag's
        /// ToString, which produces True or False. LoadPinSetting reads it back by splitting on
        /// commas.
        /// </summary>
        public static void SavePinSetting(string pin, bool isEnablePin)
        {
            File.WriteAllText(ThemeStore.GetInstance().PinFilePath, Penguin.Core.Security.AesHelper.Encrypt(string.Format(js.bta(287895), pin, isEnablePin.ToString())));
        }

        /// <summary>
        /// Modal counterpart of ShowResponseNotice: formats the API error and shows it with
        /// ShowErrorDialog.
        /// </summary>
        public static void ShowResponseError(CultureInfo culture, Penguin.Core.HTTP.PIXAPIResponse errorJson, MasterForm masterForm)
        {
            string message = FormatErrorMessage(errorJson);
            ShowErrorDialog(culture, message, masterForm);
        }

        /// <summary>
        /// Modeless version of ShowErrorDialog. Show returns at once, so the message is logged
        /// while the notice is still open. The dialog is not disposed here; WinForms disposes a
        /// modeless form when it closes.
        /// </summary>
        public static void ShowErrorNotice(CultureInfo culture, string message, MasterForm masterForm)
        {
            string title = new ResourceManager(typeof(Penguin.Languages.CMMSG)).GetString(js.bta(287903), culture);

            SYLENEX031002 dialog = new SYLENEX031002(false, masterForm, 0);
            dialog.Text = title;
            dialog.TextContent = message;
            dialog.StartPosition = FormStartPosition.Manual;
            dialog.Location = GetCenterLocation(masterForm, dialog.Bounds);
            SYLENEX002000.MakeValidFormLocation(dialog);
            dialog.Show(GetTopMostForm(masterForm));

            WriteLog(js.bta(287881) + message, ThemeStore.GetInstance().LogFilePath);
        }

        public static void ShowResponseNotice(CultureInfo culture, Penguin.Core.HTTP.PIXAPIResponse errorJson, MasterForm masterForm)
        {
            string message = FormatErrorMessage(errorJson);
            ShowErrorNotice(culture, message, masterForm);
        }

        /// <summary>
        /// Handles only two error codes. Both show the same localized modal dialog, and only the
        /// second also writes the message to the log before showing it. The position comes from
        /// GetDialogLocation, so isAttached decides whether an attached form is replaced by the
        /// main window.
        /// </summary>
        public static void ShowCodeErrorDialog(CultureInfo culture, string source, string errorCode, MasterForm masterForm, bool isAttached)
        {
            if (errorCode.Equals(js.bta(301945)) || errorCode.Equals(js.bta(301950)))
            {
                ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.CMMSG));
                string message = rm.GetString(js.bta(301923), culture);
                string detail = source + js.bta(301911) + errorCode;
                message = string.Format(message, Environment.NewLine, detail, source);

                if (errorCode.Equals(js.bta(301950)))
                {
                    WriteLog(js.bta(301913) + message, ThemeStore.GetInstance().LogFilePath);
                }

                string title = rm.GetString(js.bta(301897), culture);

                using (SYLENEX031002 dialog = new SYLENEX031002())
                {
                    dialog.Text = title;
                    dialog.TextContent = message;
                    dialog.StartPosition = FormStartPosition.Manual;
                    dialog.Location = GetDialogLocation(masterForm, dialog.Bounds, isAttached);
                    SYLENEX002000.MakeValidFormLocation(dialog);
                    dialog.ShowDialog(GetTopMostForm(masterForm));
                }
            }
        }

        public static Point GetCenterLocation(MasterForm masterForm, Rectangle bounds)
        {
            // An attached form centres its dialogs on the main window, except for order forms,
            // quick-order forms and SYLENEX068000. A minimized form is also replaced by the main
            // window, because a minimized form's bounds cannot be used to centre on.
            if (masterForm.IsAttached && !(masterForm is OrderForm) && !(masterForm is IQuickOrder) && !(masterForm is SYLENEX068000))
            {
                masterForm = Workspace.Parent;
            }
            else if (masterForm.WindowState == FormWindowState.Minimized)
            {
                masterForm = Workspace.Parent;
            }

            // Screen choice: the first screen that overlaps the form, whose right edge is at least
            // 20 pixels right of the form's left and whose bottom is at least 40 pixels below its
            // top. With one screen, or no match, the first screen is used.
            Screen screen = Screen.AllScreens[0];

            if (Screen.AllScreens.Length > 1)
            {
                foreach (Screen item in Screen.AllScreens)
                {
                    if (Rectangle.Intersect(masterForm.Bounds, item.Bounds) != Rectangle.Empty
                        && item.Bounds.Left + item.Bounds.Width >= masterForm.Left + 20
                        && item.Bounds.Top + item.Bounds.Height >= masterForm.Top + 40)
                    {
                        screen = item;
                        break;
                    }
                }
            }

            // Centres horizontally on the form: a 300-wide dialog over a form at Left 100 and 800
            // wide gets x = (800 - 300) / 2 + 100 = 350. A negative x is reset to 0 only when the
            // chosen screen's X is positive. A dialog running past the screen's right edge is
            // moved to x = screen width - dialog width.
            int x = (masterForm.Width - bounds.Width) / 2 + masterForm.Left;
            if (x < 0 && screen.Bounds.X > 0)
            {
                x = 0;
            }
            if (x + bounds.Width > screen.Bounds.X + screen.Bounds.Width)
            {
                x = screen.Bounds.Width - bounds.Width;
            }

            // The vertical position follows the same rules, using the form's height and top and
            // the screen's Y.
            int y = (masterForm.Height - bounds.Height) / 2 + masterForm.Location.Y;
            if (y < 0 && screen.Bounds.Y > 0)
            {
                y = 0;
            }
            if (y + bounds.Height > screen.Bounds.Y + screen.Bounds.Height)
            {
                y = screen.Bounds.Height - bounds.Height;
            }

            // Reached when the main window itself is minimized, whether it was given directly or
            // substituted above; the dialog is then centred using only the screen's width and
            // height.
            if (masterForm == Workspace.Parent && masterForm.WindowState == FormWindowState.Minimized)
            {
                x = (screen.Bounds.Width - bounds.Width) / 2;
                y = (screen.Bounds.Height - bounds.Height) / 2;
            }

            return new Point(x, y);
        }

        /// <summary>
        /// Centres masterForm itself on a screen, including the screen's origin in the result.
        /// Example: a screen at X 1920 and 1920 wide with a 600-wide form gives x = 1920 + 960 -
        /// 300 = 2580.
        /// </summary>
        public static Point GetScreenCenterLocation(MasterForm masterForm, MasterForm ownerForm = null)
        {
            Screen screen = Screen.AllScreens[0];

            // Without ownerForm the screen is chosen from masterForm's bounds. With it, the
            // overlap and bottom tests use ownerForm, while the right-edge test still uses
            // masterForm.Left.
            if (ownerForm == null)
            {
                if (Screen.AllScreens.Length > 1)
                {
                    foreach (Screen item in Screen.AllScreens)
                    {
                        if (Rectangle.Intersect(masterForm.Bounds, item.Bounds) != Rectangle.Empty
                            && item.Bounds.Left + item.Bounds.Width >= masterForm.Left + 20
                            && item.Bounds.Top + item.Bounds.Height >= masterForm.Top + 40)
                        {
                            screen = item;
                            break;
                        }
                    }
                }
            }
            else if (Screen.AllScreens.Length > 1)
            {
                foreach (Screen item in Screen.AllScreens)
                {
                    if (Rectangle.Intersect(ownerForm.Bounds, item.Bounds) != Rectangle.Empty
                        && item.Bounds.Left + item.Bounds.Width >= masterForm.Left + 20
                        && item.Bounds.Top + item.Bounds.Height >= ownerForm.Top + 40)
                    {
                        screen = item;
                        break;
                    }
                }
            }

            int x = screen.Bounds.X + screen.Bounds.Width / 2 - masterForm.Width / 2;
            int y = screen.Bounds.Y + screen.Bounds.Height / 2 - masterForm.Height / 2;

            return new Point(x, y);
        }

        /// <summary>
        /// Same centring as GetCenterLocation, with different form substitution. With isAttached
        /// true an attached form is replaced by the main window and a minimized one is kept; with
        /// isAttached false a minimized form is replaced.
        /// </summary>
        public static Point GetDialogLocation(MasterForm masterForm, Rectangle bounds, bool isAttached)
        {
            if (isAttached)
            {
                if (masterForm.IsAttached)
                {
                    masterForm = Workspace.Parent;
                }
            }
            else if (masterForm.WindowState == FormWindowState.Minimized)
            {
                masterForm = Workspace.Parent;
            }

            Screen screen = Screen.AllScreens[0];

            if (Screen.AllScreens.Length > 1)
            {
                foreach (Screen item in Screen.AllScreens)
                {
                    if (Rectangle.Intersect(masterForm.Bounds, item.Bounds) != Rectangle.Empty
                        && item.Bounds.Left + item.Bounds.Width >= masterForm.Left + 20
                        && item.Bounds.Top + item.Bounds.Height >= masterForm.Top + 40)
                    {
                        screen = item;
                        break;
                    }
                }
            }

            int x = (masterForm.Width - bounds.Width) / 2 + masterForm.Left;
            if (x < 0 && screen.Bounds.X > 0)
            {
                x = 0;
            }
            if (x + bounds.Width > screen.Bounds.X + screen.Bounds.Width)
            {
                x = screen.Bounds.Width - bounds.Width;
            }

            int y = (masterForm.Height - bounds.Height) / 2 + masterForm.Location.Y;
            if (y < 0 && screen.Bounds.Y > 0)
            {
                y = 0;
            }
            if (y + bounds.Height > screen.Bounds.Y + screen.Bounds.Height)
            {
                y = screen.Bounds.Height - bounds.Height;
            }

            if (masterForm == Workspace.Parent && masterForm.WindowState == FormWindowState.Minimized)
            {
                x = (screen.Bounds.Width - bounds.Width) / 2;
                y = (screen.Bounds.Height - bounds.Height) / 2;
            }

            return new Point(x, y);
        }

        /// <summary>
        /// For a form that is not attached this returns GetDialogLocation. For an attached form, x
        /// is centred on the form's own Left, while y adds the form's Y and the main window's Y
        /// plus 180. Example: a 200-high dialog over a 400-high form at Y 100, in a main window at
        /// Y 50, gets y = (400 - 200) / 2 + 50 + 100 + 180 = 430.
        /// </summary>
        public static Point GetAttachedDialogLocation(MasterForm masterForm, Rectangle bounds, bool isAttached)
        {
            if (!masterForm.IsAttached)
            {
                return GetDialogLocation(masterForm, bounds, isAttached);
            }

            if (masterForm.WindowState == FormWindowState.Minimized)
            {
                masterForm = Workspace.Parent;
            }

            Screen screen = Screen.AllScreens[0];

            if (Screen.AllScreens.Length > 1)
            {
                foreach (Screen item in Screen.AllScreens)
                {
                    if (Rectangle.Intersect(masterForm.Bounds, item.Bounds) != Rectangle.Empty
                        && item.Bounds.Left + item.Bounds.Width >= masterForm.Left + 20
                        && item.Bounds.Top + item.Bounds.Height >= masterForm.Top + 40)
                    {
                        screen = item;
                        break;
                    }
                }
            }

            int x = (masterForm.Width - bounds.Width) / 2 + masterForm.Left;
            if (x < 0 && screen.Bounds.X > 0)
            {
                x = 0;
            }
            if (x + bounds.Width > screen.Bounds.X + screen.Bounds.Width)
            {
                x = screen.Bounds.Width - bounds.Width;
            }

            int y = (masterForm.Height - bounds.Height) / 2 + (Workspace.Parent.Location.Y + masterForm.Location.Y + 180);
            if (y < 0 && screen.Bounds.Y > 0)
            {
                y = 0;
            }
            if (y + bounds.Height > screen.Bounds.Y + screen.Bounds.Height)
            {
                y = screen.Bounds.Height - bounds.Height;
            }

            if (masterForm == Workspace.Parent && masterForm.WindowState == FormWindowState.Minimized)
            {
                x = (screen.Bounds.Width - bounds.Width) / 2;
                y = (screen.Bounds.Height - bounds.Height) / 2;
            }

            return new Point(x, y);
        }

        /// <summary>
        /// Places a dialog beside the form's right edge instead of centring it. The screen is
        /// picked before a minimized form is swapped for the main window, so it follows the
        /// original form's bounds. It only requires overlap and a screen left edge no more than 20
        /// pixels right of the form's left.
        /// </summary>
        public static Point GetSideDialogLocation(MasterForm masterForm, Rectangle bounds, bool isAttached)
        {
            Screen screen = Screen.AllScreens[0];

            if (Screen.AllScreens.Length > 1)
            {
                foreach (Screen item in Screen.AllScreens)
                {
                    if (Rectangle.Intersect(masterForm.Bounds, item.Bounds) != Rectangle.Empty
                        && item.Bounds.Left <= masterForm.Left + 20)
                    {
                        screen = item;
                        break;
                    }
                }
            }

            if (masterForm.WindowState == FormWindowState.Minimized)
            {
                masterForm = Workspace.Parent;
            }

            if (masterForm.IsAttached)
            {
                // Attached case: x adds the form's X and the main window's X to the form width
                // minus the dialog width, plus 60. y is the two Y values plus 175, and the usual
                // clamping then applies.
                int attachedX = masterForm.Width - bounds.Width + masterForm.Location.X + Workspace.Parent.Location.X + 60;
                if (attachedX < 0 && screen.Bounds.X > 0)
                {
                    attachedX = 0;
                }
                if (attachedX + bounds.Width > screen.Bounds.X + screen.Bounds.Width)
                {
                    attachedX = screen.Bounds.Width - bounds.Width;
                }

                int attachedY = masterForm.Location.Y + Workspace.Parent.Location.Y + 175;
                if (attachedY < 0 && screen.Bounds.Y > 0)
                {
                    attachedY = 0;
                }
                if (attachedY + bounds.Height > screen.Bounds.Y + screen.Bounds.Height)
                {
                    attachedY = screen.Bounds.Height - bounds.Height;
                }

                if (masterForm == Workspace.Parent && masterForm.WindowState == FormWindowState.Minimized)
                {
                    attachedX = (screen.Bounds.Width - bounds.Width) / 2;
                    attachedY = (screen.Bounds.Height - bounds.Height) / 2;
                }

                return new Point(attachedX, attachedY);
            }

            // Detached case: the dialog's right edge ends 40 pixels past the form's right edge;
            // Right 1000 and a 300-wide dialog give x 740. The top is aligned with the form's.
            // Negative coordinates here are always clamped to 0, without the screen-offset
            // condition the other placement methods use.
            int x = masterForm.Right - bounds.Width + 40;
            if (x < 0)
            {
                x = 0;
            }
            if (x + bounds.Width > screen.Bounds.X + screen.Bounds.Width)
            {
                x = screen.Bounds.Width - bounds.Width;
            }

            int y = masterForm.Top;
            if (y < 0)
            {
                y = 0;
            }
            if (y + bounds.Height > screen.Bounds.Y + screen.Bounds.Height)
            {
                y = screen.Bounds.Height - bounds.Height;
            }

            if (masterForm == Workspace.Parent && masterForm.WindowState == FormWindowState.Minimized)
            {
                x = (screen.Bounds.Width - bounds.Width) / 2;
                y = (screen.Bounds.Height - bounds.Height) / 2;
            }

            return new Point(x, y);
        }

        /// <summary>
        /// Returns the buy image for 1 and the sell image for 2 from ColorSetting. Other numbers,
        /// null and unparsable text give null, with the parse error swallowed.
        /// </summary>
        public static Bitmap GetBuySellImage(string value)
        {
            Bitmap image = null;

            try
            {
                switch (int.Parse(value))
                {
                    case 1:
                        image = (Bitmap)ColorSetting.getBuyImage();
                        break;
                    case 2:
                        image = (Bitmap)ColorSetting.getSellImage();
                        break;
                }
            }
            catch (Exception)
            {
            }

            return image;
        }

        /// <summary>
        /// Localized buy or sell label from the CMTXT resources, in the main window's culture, for
        /// 1 and 2. Anything else, including null, gives an empty string.
        /// </summary>
        public static string GetBuySellLabel(string value)
        {
            string label = "";
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.CMTXT));

            try
            {
                switch (int.Parse(value))
                {
                    case 1:
                        label = rm.GetString(js.bta(301836), Workspace.Parent.Culture);
                        break;
                    case 2:
                        label = rm.GetString(js.bta(302017), Workspace.Parent.Culture);
                        break;
                }
            }
            catch (Exception)
            {
            }

            return label;
        }

        /// <summary>
        /// Formats an amount for the quote currency of a symbol written with a slash. When the part
        /// after the first slash equals the value from js.bta(302008), a fixed suffix is appended.
        /// Otherwise the master pair whose SymbolText equals that part plus js.bta(301959) supplies
        /// the decimal count used to format the amount. With no such pair, the amount is returned
        /// unchanged.
        /// </summary>
        public static string FormatConvertedAmount(string amount, string symbol)
        {
            if (amount.Equals(string.Empty) || symbol.Equals(string.Empty))
            {
                return string.Empty;
            }

            // Split(...)[1] needs a slash in symbol; without one it throws
            // IndexOutOfRangeException.
            if (symbol.Split(new char[] { '/' })[1].Equals(js.bta(302008)))
            {
                return amount + js.bta(301953);
            }

            string symbolText = symbol.Split(new char[] { '/' })[1] + js.bta(301959);
            string result = amount;
            List<CURRENCYPAIR> master = CurencyPairs.Instance().Master;

            for (int i = 0; i < master.Count; i++)
            {
                if (master[i].SymbolText.Equals(symbolText))
                {
                    int zero = 0;
                    int digits = int.Parse(master[i].DecimalEffectiveDigit);
                    // zero.ToString, given the value from js.bta(301682) followed by the digit
                    // count, produces the middle of the format string. double.Parse here is not
                    // guarded, so a non-numeric amount throws.
                    result = string.Format(js.bta(301964) + zero.ToString(js.bta(301682) + digits.ToString()) + js.bta(301684), double.Parse(result));
                    break;
                }
            }

            return result;
        }

        public static List<string> GetBusinessDays(string startDate, int businessDaysCount)
        {
            // StringTriple is constructed only for the side effects of its constructor; the instance is
            // discarded.
            new StringTriple();
            string ApiName = ProgramConstants.TradingServerUrl + ProgramConstants.BusinessDayServicePath;

            // Requests businessDaysCount business days starting at startDate from the trading
            // server, sending the current session id. A response code equal to js.bta(301621) lets
            // ParseJson fill the service. Any other code leaves an empty list with the count set
            // to js.bta(301585), so callers see no days rather than an exception.
            Penguin.Core.HTTP.PIXAPI communicator = new Penguin.Core.HTTP.PIXAPI();
            Penguin.Data.BusinessDayService service = new Penguin.Data.BusinessDayService();
            service.BusinessDayDto = new Penguin.Data.BusinessDay()
            {
                StartDate = startDate,
                DayCount = businessDaysCount.ToString()
            };
            service.SessionId = Penguin.Data.PDBase.Instance().SessionId;
            string json = service.ToJson(true);
            var s2b = communicator.WebMethod(json, ApiName);

            if (s2b.sCode == js.bta(301621))
            {
                service.ParseJson(s2b.sRespJson);
            }
            else
            {
                service.BusinessDaysCnt = js.bta(301585);
                service.BusinessDays = new List<string>();
            }

            return service.BusinessDays;
        }

        /// <summary>
        /// Returns the first business day stored on the login. Indexing an empty collection throws,
        /// and a null collection throws NullReferenceException.
        /// </summary>
        public static string GetFirstBusinessDay()
        {
            return Penguin.Data.Login.LoginInstance().BusinessDays[0];
        }

        /// <summary>
        /// Fills from and to with the time range for a chart period code. Cases 3 to 11 build
        /// boundary dates and add 6 or 7 hours to each, according to that boundary's own
        /// IsSummerTime result. Codes outside 1 to 11 leave from and to as they were, and a
        /// non-numeric code throws from int.Parse.
        /// </summary>
        public static void GetChartPeriodRange(string chartPeriod, ref string from, ref string to)
        {
            // todayDate and endDate start as the current time; case 6 keeps these values when
            // today's date is not in the business day list.
            DateTime nowDate = DateTime.Now;
            DateTime todayDate = DateTime.Now;
            DateTime endDate = DateTime.Now;

            // An hour below 6 in summer time, or below 7 otherwise, belongs to the previous
            // trading day, so 05:30 in July and 06:30 in January both count as the day before.
            if (IsSummerTime(nowDate))
            {
                if (nowDate.Hour < 6)
                {
                    nowDate = nowDate.AddDays(-1);
                }
            }
            else
            {
                if (nowDate.Hour < 7)
                {
                    nowDate = nowDate.AddDays(-1);
                }
            }

            switch (int.Parse(chartPeriod))
            {
                // Cases 1 and 2 use DateTime.Now directly, without the early-morning shift or the
                // hour offset, and build the text by concatenation. Case 1's end uses the month's
                // last day from DaysInMonth; case 2 covers the current day.
                case 1:
                    from = DateTime.Now.Year + js.bta(301771) + DateTime.Now.ToString(js.bta(302688)) + js.bta(302691);
                    to = DateTime.Now.Year + js.bta(301771) + DateTime.Now.ToString(js.bta(302688)) + js.bta(301771) + DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month) + js.bta(302673);
                    break;
                case 2:
                    from = DateTexts.FormatDay(DateTime.Now) + js.bta(302685);
                    to = DateTexts.FormatDay(DateTime.Now) + js.bta(302673);
                    break;
                // Case 3: the month containing the shifted date, up to its last day. Each end gets
                // its own offset, so in March a start before the second Sunday gets 7 hours while
                // the 31st, always after it, gets 6.
                case 3:
                    // ParseExact with a null provider uses the current culture, and the text must
                    // match the format from js.bta(302301) exactly or it throws.
                    todayDate = DateTime.ParseExact(nowDate.Year + js.bta(301771) + nowDate.Month + js.bta(302691), js.bta(302301), null);
                    var Wk_second = DateTime.ParseExact(nowDate.Year + js.bta(301771) + nowDate.Month + js.bta(301771) + DateTime.DaysInMonth(nowDate.Year, nowDate.Month) + js.bta(302673), js.bta(302301), null);

                    if (IsSummerTime(todayDate))
                    {
                        from = todayDate.AddHours(6).ToString(js.bta(302251));
                    }
                    else
                    {
                        from = todayDate.AddHours(7).ToString(js.bta(302251));
                    }

                    if (IsSummerTime(Wk_second))
                    {
                        to = Wk_second.AddHours(6).ToString(js.bta(302251));
                    }
                    else
                    {
                        to = Wk_second.AddHours(7).ToString(js.bta(302251));
                    }
                    break;
                // Case 4: the shifted current day, with both ends offset according to the start's
                // summer-time result.
                case 4:
                    todayDate = DateTime.ParseExact(nowDate.Year + js.bta(301771) + nowDate.Month + js.bta(301771) + nowDate.Day + js.bta(302685), js.bta(302301), null);
                    var Mo_second = DateTime.ParseExact(nowDate.Year + js.bta(301771) + nowDate.Month + js.bta(301771) + nowDate.Day + js.bta(302673), js.bta(302301), null);

                    if (IsSummerTime(todayDate))
                    {
                        from = todayDate.AddHours(6).ToString(js.bta(302251));
                        to = Mo_second.AddHours(6).ToString(js.bta(302251));
                    }
                    else
                    {
                        from = todayDate.AddHours(7).ToString(js.bta(302251));
                        to = Mo_second.AddHours(7).ToString(js.bta(302251));
                    }

                    break;
                // Case 5: the day before the shifted date, handled like case 4.
                case 5:
                    var last_da = nowDate.AddDays(-1);
                    todayDate = DateTime.ParseExact(last_da.Year + js.bta(301771) + last_da.Month + js.bta(301771) + last_da.Day + js.bta(302685), js.bta(302301), null);
                    var last_day_second = DateTime.ParseExact(last_da.Year + js.bta(301771) + last_da.Month + js.bta(301771) + last_da.Day + js.bta(302673), js.bta(302301), null);

                    if (IsSummerTime(todayDate))
                    {
                        from = todayDate.AddHours(6).ToString(js.bta(302251));
                        to = last_day_second.AddHours(6).ToString(js.bta(302251));
                    }
                    else
                    {
                        from = todayDate.AddHours(7).ToString(js.bta(302251));
                        to = last_day_second.AddHours(7).ToString(js.bta(302251));
                    }

                    break;
                // Case 6: the business day before the first business day on the login. Seven
                // business days are requested starting a week earlier. If today's entry is at
                // index i > 0, entry i - 1 is used; at index 0 the entry itself is used; if it is
                // absent, the current time set above remains.
                case 6:
                    // The login's first business day is parsed with the format from
                    // js.bta(299829), the same format used below to match list entries.
                    var nowWeek = DateTime.ParseExact(GetFirstBusinessDay(), js.bta(299829), null);
                    var businessDayWeekList = GetBusinessDays(nowWeek.AddDays(-7).ToString(js.bta(299829)), 7);

                    for (var i = 0; i < businessDayWeekList.Count; i++)
                    {
                        var item = businessDayWeekList[i];

                        if (nowWeek.ToString(js.bta(299829)).Equals(item))
                        {
                            if (i > 0)
                            {
                                todayDate = DateTime.ParseExact(businessDayWeekList[i - 1] + js.bta(302685), js.bta(302301), null);
                                endDate = DateTime.ParseExact(businessDayWeekList[i - 1] + js.bta(302673), js.bta(302301), null);
                                break;
                            }
                            else
                            {
                                todayDate = DateTime.ParseExact(item + js.bta(302685), js.bta(302301), null);
                                endDate = DateTime.ParseExact(item + js.bta(302673), js.bta(302301), null);
                                break;
                            }
                        }
                    }

                    if (IsSummerTime(todayDate))
                    {
                        from = todayDate.AddHours(6).ToString(js.bta(302251));
                    }
                    else
                    {
                        from = todayDate.AddHours(7).ToString(js.bta(302251));
                    }

                    if (IsSummerTime(endDate))
                    {
                        to = endDate.AddHours(6).ToString(js.bta(302251));
                    }
                    else
                    {
                        to = endDate.AddHours(7).ToString(js.bta(302251));
                    }

                    break;
                // Case 7: the whole previous month, found by moving the shifted date back one
                // month.
                case 7:
                    var lastMonth = nowDate.AddMonths(-1);
                    todayDate = DateTime.ParseExact(lastMonth.Year + js.bta(301771) + lastMonth.Month + js.bta(302691), js.bta(302301), null);
                    var Mo_second_nd = DateTime.ParseExact(lastMonth.Year + js.bta(301771) + lastMonth.Month + js.bta(301771) + DateTime.DaysInMonth(lastMonth.Year, lastMonth.Month) + js.bta(302673), js.bta(302301), null);

                    if (IsSummerTime(todayDate))
                    {
                        from = todayDate.AddHours(6).ToString(js.bta(302251));
                    }
                    else
                    {
                        from = todayDate.AddHours(7).ToString(js.bta(302251));
                    }

                    if (IsSummerTime(Mo_second_nd))
                    {
                        to = Mo_second_nd.AddHours(6).ToString(js.bta(302251));
                    }
                    else
                    {
                        to = Mo_second_nd.AddHours(7).ToString(js.bta(302251));
                    }
                    break;
                // Cases 8 and 9: the current and the previous calendar year, built by appending
                // js.bta(299905) and js.bta(299624) to the year.
                case 8:
                    todayDate = DateTime.ParseExact(nowDate.Year + js.bta(299905), js.bta(302301), null);
                    var thisYearLast = DateTime.ParseExact(nowDate.Year + js.bta(299624), js.bta(302301), null);

                    if (IsSummerTime(todayDate))
                    {
                        from = todayDate.AddHours(6).ToString(js.bta(302251));
                    }
                    else
                    {
                        from = todayDate.AddHours(7).ToString(js.bta(302251));
                    }

                    if (IsSummerTime(thisYearLast))
                    {
                        to = thisYearLast.AddHours(6).ToString(js.bta(302251));
                    }
                    else
                    {
                        to = thisYearLast.AddHours(7).ToString(js.bta(302251));
                    }
                    break;
                case 9:
                    var lastYear = nowDate.AddYears(-1);
                    todayDate = DateTime.ParseExact(lastYear.Year + js.bta(299905), js.bta(302301), null);
                    var lastYearLast = DateTime.ParseExact(lastYear.Year + js.bta(299624), js.bta(302301), null);

                    if (IsSummerTime(todayDate))
                    {
                        from = todayDate.AddHours(6).ToString(js.bta(302251));
                    }
                    else
                    {
                        from = todayDate.AddHours(7).ToString(js.bta(302251));
                    }

                    if (IsSummerTime(lastYearLast))
                    {
                        to = lastYearLast.AddHours(6).ToString(js.bta(302251));
                    }
                    else
                    {
                        to = lastYearLast.AddHours(7).ToString(js.bta(302251));
                    }
                    break;
                // Case 10: Monday to Sunday of the current week. DayOfWeek counts Sunday as 0, so
                // for a Sunday the method first steps back to Saturday; otherwise -DayOfWeek + 1
                // would land on the following Monday. Example: a Wednesday (3) moves back 2 days
                // to Monday, and a Sunday moves to Saturday and then back 5 more days to the
                // Monday before it.
                case 10:
                    DateTime thmmWk_bef;
                    if (nowDate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        var retuNow = nowDate.AddDays(-1);
                        thmmWk_bef = retuNow.AddDays(-(int)retuNow.DayOfWeek + 1);
                    }
                    else
                    {
                        thmmWk_bef = nowDate.AddDays(-(int)nowDate.DayOfWeek + 1);
                    }

                    // The week ends six days after its Monday, on Sunday.
                    var thmmWk_af = thmmWk_bef.AddDays(6);

                    todayDate = DateTime.ParseExact(thmmWk_bef.Year + js.bta(301771) + thmmWk_bef.Month + js.bta(301771) + thmmWk_bef.Day + js.bta(302685), js.bta(302301), null);
                    var thmmWk_af_second = DateTime.ParseExact(thmmWk_af.Year + js.bta(301771) + thmmWk_af.Month + js.bta(301771) + thmmWk_af.Day + js.bta(302673), js.bta(302301), null);

                    if (IsSummerTime(todayDate))
                    {
                        from = todayDate.AddHours(6).ToString(js.bta(302251));
                    }
                    else
                    {
                        from = todayDate.AddHours(7).ToString(js.bta(302251));
                    }

                    if (IsSummerTime(thmmWk_af_second))
                    {
                        to = thmmWk_af_second.AddHours(6).ToString(js.bta(302251));
                    }
                    else
                    {
                        to = thmmWk_af_second.AddHours(7).ToString(js.bta(302251));
                    }

                    break;
                // Case 11: the same calculation moved back another 7 days, giving last week's
                // Monday to Sunday.
                case 11:
                    DateTime lmmWk_bef;
                    if (nowDate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        var retuNow = nowDate.AddDays(-1);
                        lmmWk_bef = retuNow.AddDays(-(int)retuNow.DayOfWeek - 7 + 1);
                    }
                    else
                    {
                        lmmWk_bef = nowDate.AddDays(-(int)nowDate.DayOfWeek - 7 + 1);
                    }

                    var lmmWk_af = lmmWk_bef.AddDays(6);

                    todayDate = DateTime.ParseExact(lmmWk_bef.Year + js.bta(301771) + lmmWk_bef.Month + js.bta(301771) + lmmWk_bef.Day + js.bta(302685), js.bta(302301), null);
                    var lmmWk_af_second = DateTime.ParseExact(lmmWk_af.Year + js.bta(301771) + lmmWk_af.Month + js.bta(301771) + lmmWk_af.Day + js.bta(302673), js.bta(302301), null);

                    if (IsSummerTime(todayDate))
                    {
                        from = todayDate.AddHours(6).ToString(js.bta(302251));
                    }
                    else
                    {
                        from = todayDate.AddHours(7).ToString(js.bta(302251));
                    }

                    if (IsSummerTime(lmmWk_af_second))
                    {
                        to = lmmWk_af_second.AddHours(6).ToString(js.bta(302251));
                    }
                    else
                    {
                        to = lmmWk_af_second.AddHours(7).ToString(js.bta(302251));
                    }

                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Fills three quick-rate buttons and an overflow menu from
        /// LotNumberSetting.LstRateInputSetting. All buttons are hidden and the menu cleared first.
        /// Each setting in turn becomes a label: the first three labels go to the buttons, the rest
        /// become menu items, and moreButton appears only once a fourth label exists. Here 0 gets
        /// localized text, 1 and 2 are skipped, and other values are shown as written. Example: 0,
        /// 1, 10, 20, 50 puts the localized text, 10 and 20 on the buttons and 50 in the menu.
        /// </summary>
        public static void SetupRateButtons(PCButton firstButton, PCButton secondButton, PCButton thirdButton, PCCircleButton moreButton, ContextMenuStrip menu, CultureInfo culture)
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
            ArrayList settings = LotNumberSetting.Instance().LstRateInputSetting;
            menu.Items.Clear();

            firstButton.Visible = false;
            secondButton.Visible = false;
            thirdButton.Visible = false;
            moreButton.Visible = false;

            int count = 0;

            for (int i = 0; i < settings.Count; i++)
            {
                string value = settings[i].ToString();
                string text = "";

                if (value == "0")
                {
                    text = rm.GetString(js.bta(300136), culture);
                    count++;
                }
                else if (value == "1" || value == "2")
                {
                    // Skipped values are neither counted nor added to the menu.
                    continue;
                }
                else
                {
                    text = value;
                    count++;
                }

                // continue inside the switch moves on to the next setting, so only the fourth and
                // later labels reach the menu code below.
                switch (count)
                {
                    case 1:
                        firstButton.Visible = true;
                        firstButton.Text = text;
                        continue;
                    case 2:
                        secondButton.Visible = true;
                        secondButton.Text = text;
                        continue;
                    case 3:
                        thirdButton.Visible = true;
                        thirdButton.Text = text;
                        continue;
                }

                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                menuItem.Text = text;
                menu.Items.Add(menuItem);
            }

            // With three or fewer labels the more button stays hidden, and the empty menu keeps
            // its old height.
            if (count >= 4)
            {
                moreButton.Visible = true;
                // The menu is sized to the first item's height times the item count, plus 5.
                menu.Height = menu.Items[0].Height * menu.Items.Count + 5;
            }
        }

        /// <summary>
        /// Same as SetupRateButtons, except that 1 also gets localized text and only 2 is skipped.
        /// </summary>
        public static void SetupRateButtonsWithFirstOption(PCButton firstButton, PCButton secondButton, PCButton thirdButton, PCCircleButton moreButton, ContextMenuStrip menu, CultureInfo culture)
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
            ArrayList settings = LotNumberSetting.Instance().LstRateInputSetting;
            menu.Items.Clear();

            firstButton.Visible = false;
            secondButton.Visible = false;
            thirdButton.Visible = false;
            moreButton.Visible = false;

            int count = 0;

            for (int i = 0; i < settings.Count; i++)
            {
                string value = settings[i].ToString();
                string text = "";

                if (value == "0")
                {
                    text = rm.GetString(js.bta(300081), culture);
                    count++;
                }
                else if (value == "1")
                {
                    text = rm.GetString(js.bta(300075), culture);
                    count++;
                }
                else if (value == "2")
                {
                    continue;
                }
                else
                {
                    text = value;
                    count++;
                }

                switch (count)
                {
                    case 1:
                        firstButton.Visible = true;
                        firstButton.Text = text;
                        continue;
                    case 2:
                        secondButton.Visible = true;
                        secondButton.Text = text;
                        continue;
                    case 3:
                        thirdButton.Visible = true;
                        thirdButton.Text = text;
                        continue;
                }

                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                menuItem.Text = text;
                menu.Items.Add(menuItem);
            }

            if (count >= 4)
            {
                moreButton.Visible = true;
                menu.Height = menu.Items[0].Height * menu.Items.Count + 5;
            }
        }

        /// <summary>
        /// Same as SetupRateButtons, except that 2 gets localized text and 1 is skipped.
        /// </summary>
        public static void SetupRateButtonsWithSecondOption(PCButton firstButton, PCButton secondButton, PCButton thirdButton, PCCircleButton moreButton, ContextMenuStrip menu, CultureInfo culture)
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
            ArrayList settings = LotNumberSetting.Instance().LstRateInputSetting;
            menu.Items.Clear();

            firstButton.Visible = false;
            secondButton.Visible = false;
            thirdButton.Visible = false;
            moreButton.Visible = false;

            int count = 0;

            for (int i = 0; i < settings.Count; i++)
            {
                string value = settings[i].ToString();
                string text = "";

                if (value == "0")
                {
                    text = rm.GetString(js.bta(300241), culture);
                    count++;
                }
                else if (value == "2")
                {
                    text = rm.GetString(js.bta(300223), culture);
                    count++;
                }
                else if (value == "1")
                {
                    continue;
                }
                else
                {
                    text = value;
                    count++;
                }

                switch (count)
                {
                    case 1:
                        firstButton.Visible = true;
                        firstButton.Text = text;
                        continue;
                    case 2:
                        secondButton.Visible = true;
                        secondButton.Text = text;
                        continue;
                    case 3:
                        thirdButton.Visible = true;
                        thirdButton.Text = text;
                        continue;
                }

                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                menuItem.Text = text;
                menu.Items.Add(menuItem);
            }

            if (count >= 4)
            {
                moreButton.Visible = true;
                menu.Height = menu.Items[0].Height * menu.Items.Count + 5;
            }
        }

        /// <summary>
        /// Puts every rate setting into the menu, without buttons, using the
        /// SetupRateButtonsWithSecondOption rules for 0, 1 and 2. The height line needs at least
        /// one item, so a list that is empty or holds only 1 values makes menu.Items[0] throw.
        /// </summary>
        public static void SetupRateMenu(PCCircleButton moreButton, ContextMenuStrip menu, CultureInfo culture)
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
            ArrayList settings = LotNumberSetting.Instance().LstRateInputSetting;
            menu.Items.Clear();

            for (int i = 0; i < settings.Count; i++)
            {
                string value = settings[i].ToString();
                string text = "";

                if (value == "0")
                {
                    text = rm.GetString(js.bta(297800), culture);
                }
                else if (value == "2")
                {
                    text = rm.GetString(js.bta(297760), culture);
                }
                else if (value == "1")
                {
                    continue;
                }
                else
                {
                    text = value;
                }

                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                menuItem.Text = text;
                menu.Items.Add(menuItem);
            }

            menu.Height = menu.Items[0].Height * menu.Items.Count + 5;
        }

        /// <summary>
        /// Amount version of SetupRateButtons over LstAmountInputSetting: 3 gets localized text, 2
        /// is skipped, and other values are shown as written.
        /// </summary>
        public static void SetupAmountButtons(PCButton firstButton, PCButton secondButton, PCButton thirdButton, PCCircleButton moreButton, ContextMenuStrip menu, CultureInfo culture)
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
            ArrayList settings = LotNumberSetting.Instance().LstAmountInputSetting;
            menu.Items.Clear();

            firstButton.Visible = false;
            secondButton.Visible = false;
            thirdButton.Visible = false;
            moreButton.Visible = false;

            int count = 0;

            for (int i = 0; i < settings.Count; i++)
            {
                string value = settings[i].ToString();
                string text = "";

                if (value == "3")
                {
                    text = rm.GetString(js.bta(297983), culture);
                    count++;
                }
                else if (value == "2")
                {
                    continue;
                }
                else
                {
                    text = value;
                    count++;
                }

                switch (count)
                {
                    case 1:
                        firstButton.Visible = true;
                        firstButton.Text = text;
                        continue;
                    case 2:
                        secondButton.Visible = true;
                        secondButton.Text = text;
                        continue;
                    case 3:
                        thirdButton.Visible = true;
                        thirdButton.Text = text;
                        continue;
                }

                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                menuItem.Text = text;
                menu.Items.Add(menuItem);
            }

            if (count >= 4)
            {
                moreButton.Visible = true;
                menu.Height = menu.Items[0].Height * menu.Items.Count + 5;
            }
        }

        /// <summary>
        /// Menu-only version of SetupAmountButtons with the same rules for 3 and 2. An empty
        /// resulting menu makes menu.Items[0] throw.
        /// </summary>
        public static void SetupAmountMenu(PCCircleButton moreButton, ContextMenuStrip menu, CultureInfo culture)
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
            ArrayList settings = LotNumberSetting.Instance().LstAmountInputSetting;
            menu.Items.Clear();

            for (int i = 0; i < settings.Count; i++)
            {
                string value = settings[i].ToString();
                string text = "";

                if (value == "3")
                {
                    text = rm.GetString(js.bta(297909), culture);
                }
                else if (value == "2")
                {
                    continue;
                }
                else
                {
                    text = value;
                }

                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                menuItem.Text = text;
                menu.Items.Add(menuItem);
            }

            menu.Height = menu.Items[0].Height * menu.Items.Count + 5;
        }

        /// <summary>
        /// Trail version over LstRateDiffTrailInputSetting: 3 gets localized text and no value is
        /// skipped, so every setting becomes a button or a menu item.
        /// </summary>
        public static void SetupTrailButtons(PCButton firstButton, PCButton secondButton, PCButton thirdButton, PCCircleButton moreButton, ContextMenuStrip menu, CultureInfo culture)
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
            ArrayList settings = LotNumberSetting.Instance().LstRateDiffTrailInputSetting;
            menu.Items.Clear();

            firstButton.Visible = false;
            secondButton.Visible = false;
            thirdButton.Visible = false;
            moreButton.Visible = false;

            int count = 0;

            for (int i = 0; i < settings.Count; i++)
            {
                string value = settings[i].ToString();
                string text = "";

                if (value == "3")
                {
                    text = rm.GetString(js.bta(297893), culture);
                    count++;
                }
                else
                {
                    text = value;
                    count++;
                }

                switch (count)
                {
                    case 1:
                        firstButton.Visible = true;
                        firstButton.Text = text;
                        continue;
                    case 2:
                        secondButton.Visible = true;
                        secondButton.Text = text;
                        continue;
                    case 3:
                        thirdButton.Visible = true;
                        thirdButton.Text = text;
                        continue;
                }

                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                menuItem.Text = text;
                menu.Items.Add(menuItem);
            }

            if (count >= 4)
            {
                moreButton.Visible = true;
                menu.Height = menu.Items[0].Height * menu.Items.Count + 5;
            }
        }

        /// <summary>
        /// Menu-only trail version. Every setting becomes an item, and an empty settings list makes
        /// menu.Items[0] throw.
        /// </summary>
        public static void SetupTrailMenu(PCCircleButton moreButton, ContextMenuStrip menu, CultureInfo culture)
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
            ArrayList settings = LotNumberSetting.Instance().LstRateDiffTrailInputSetting;
            menu.Items.Clear();

            for (int i = 0; i < settings.Count; i++)
            {
                string value = settings[i].ToString();
                string text = "";

                if (value == "3")
                {
                    text = rm.GetString(js.bta(297877), culture);
                }
                else
                {
                    text = value;
                }

                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                menuItem.Text = text;
                menu.Items.Add(menuItem);
            }

            menu.Height = menu.Items[0].Height * menu.Items.Count + 5;
        }

        /// <summary>
        /// Spreads trail labels over any number of buttons instead of three buttons plus a menu.
        /// All buttons are hidden, then label n goes to buttons[n - 1], and settings beyond the
        /// array's length are dropped.
        /// </summary>
        public static void SetupTrailButtonArray(Button[] buttons, CultureInfo culture)
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
            ArrayList settings = LotNumberSetting.Instance().LstRateDiffTrailInputSetting;

            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Visible = false;
            }

            int count = 0;

            for (int i = 0; i < settings.Count; i++)
            {
                string value = settings[i].ToString();
                string text = "";

                if (value == "3")
                {
                    text = rm.GetString(js.bta(297861), culture);
                    count++;
                }
                else
                {
                    text = value;
                    count++;
                }

                if (count > buttons.Length)
                {
                    break;
                }

                buttons[count - 1].Visible = true;
                buttons[count - 1].Text = text;
            }
        }

        /// <summary>
        /// True on NT-based Windows with major version 6 or higher, as reported by
        /// Environment.OSVersion rather than by RtlGetVersion.
        /// </summary>
        public static bool IsVistaOrLater()
        {
            OperatingSystem os = Environment.OSVersion;
            return os.Platform == PlatformID.Win32NT && os.Version.Major >= 6;
        }

        /// <summary>
        /// Looks up text in a fixed table. The value from js.bta(297589) is split into entries at
        /// any character of js.bta(297564), each entry is split at commas into a number and a text,
        /// and the text of the first entry whose number equals code is returned. No match gives an
        /// empty string.
        /// </summary>
        public static string GetCodeText(int code)
        {
            foreach (string entry in js.bta(297589).Split(js.bta(297564).ToCharArray()))
            {
                string[] parts = entry.Split(new char[] { ',' });
                // int.Parse throws for an entry whose first part is not a number, and a matching
                // entry without a comma makes parts[1] throw.
                if (int.Parse(parts[0]) == code)
                {
                    return parts[1];
                }
            }

            return "";
        }

        /// <summary>
        /// Classifies an order: types 10, 14 and 15 give 2 whatever the side; otherwise side 1
        /// gives 1 and any other side gives 3.
        /// </summary>
        public static int GetOrderKind(int side, int orderType)
        {
            if (orderType == 10 || orderType == 14 || orderType == 15)
            {
                return 2;
            }

            if (side == 1)
            {
                return 1;
            }

            return 3;
        }

        /// <summary>
        /// Replaces each character that Path.GetInvalidFileNameChars reports with the value from
        /// js.bta(297391), one Replace pass per invalid character.
        /// </summary>
        public static string ToValidFileName(string fileName)
        {
            return Path.GetInvalidFileNameChars().Aggregate(fileName, (current, c) => current.Replace(c.ToString(), js.bta(297391)));
        }

        /// <summary>
        /// Maps settlement order codes 1 to 6 to localized text, using the SettlementOrderType
        /// member names as resource names in the main window's culture. Other values give an empty
        /// string, and null throws at Equals.
        /// </summary>
        public static string GetSettlementOrderText(string value, ResourceManager rm)
        {
            string text = string.Empty;

            if (value.Equals("1"))
            {
                text = rm.GetString(SettlementOrderType.FIFO.ToString(), Workspace.Parent.Culture);
            }
            else if (value.Equals("2"))
            {
                text = rm.GetString(SettlementOrderType.LIFO.ToString(), Workspace.Parent.Culture);
            }
            else if (value.Equals("3"))
            {
                text = rm.GetString(SettlementOrderType.ProfitlossAscOrder.ToString(), Workspace.Parent.Culture);
            }
            else if (value.Equals("4"))
            {
                text = rm.GetString(SettlementOrderType.ProfitlossDesOrder.ToString(), Workspace.Parent.Culture);
            }
            else if (value.Equals("5"))
            {
                text = rm.GetString(SettlementOrderType.PipProfitlossAscOrder.ToString(), Workspace.Parent.Culture);
            }
            else if (value.Equals("6"))
            {
                text = rm.GetString(SettlementOrderType.PipProfitlossDesOrder.ToString(), Workspace.Parent.Culture);
            }

            return text;
        }

        /// <summary>
        /// Blends from baseColor toward positiveColor for a positive change and toward
        /// negativeColor otherwise, moving 1 / (6 - |change|) of the way, or all the way for
        /// |change| above 4. Example: with base black and positive (0,240,0), change 2 gives green
        /// 240 / 4 = 60, change 4 gives 120 and change 5 gives 240. Zero takes the negative branch
        /// with a sixth of the difference, and integer division truncates each channel toward zero.
        /// </summary>
        public static Color GetGradientColor(int change, Color baseColor, Color negativeColor, Color positiveColor)
        {
            int level = Math.Abs(change);

            if (change > 0)
            {
                if (level > 4)
                {
                    return positiveColor;
                }

                int upRed = positiveColor.R - baseColor.R;
                int upGreen = positiveColor.G - baseColor.G;
                int upBlue = positiveColor.B - baseColor.B;
                int upDivisor = 6 - level;
                return Color.FromArgb(upRed / upDivisor + baseColor.R, upGreen / upDivisor + baseColor.G, upBlue / upDivisor + baseColor.B);
            }

            if (level > 4)
            {
                return negativeColor;
            }

            int red = negativeColor.R - baseColor.R;
            int green = negativeColor.G - baseColor.G;
            int blue = negativeColor.B - baseColor.B;
            int divisor = 6 - level;
            return Color.FromArgb(red / divisor + baseColor.R, green / divisor + baseColor.G, blue / divisor + baseColor.B);
        }

        /// <summary>
        /// Shows a modal SYLENEX031002 message and returns the button result. With masterForm the
        /// dialog is centred over it and owned by GetTopMostForm. Without one it is centred on its
        /// parent and AutoDesign is turned on, only in that branch. Empty title or button text
        /// keeps the dialog's defaults.
        /// </summary>
        public static DialogResult ShowMessage(string title, string textButton, string textContent, MasterForm masterForm)
        {
            DialogResult dr = DialogResult.OK;
            var CMMSGForm = new SYLENEX031002();

            if (!string.IsNullOrEmpty(title))
            {
                CMMSGForm.Text = title;
            }

            if (!string.IsNullOrEmpty(textButton))
            {
                CMMSGForm.TextButton = textButton;
            }

            CMMSGForm.TextContent = textContent;

            if (masterForm != null)
            {
                CMMSGForm.StartPosition = FormStartPosition.Manual;
                CMMSGForm.Location = GetCenterLocation(masterForm, CMMSGForm.Bounds);
                SYLENEX002000.MakeValidFormLocation(CMMSGForm);
                dr = CMMSGForm.ShowDialog(GetTopMostForm(masterForm));
            }
            else
            {
                CMMSGForm.StartPosition = FormStartPosition.CenterParent;
                SYLENEX002000.MakeValidFormLocation(CMMSGForm);
                CMMSGForm.AutoDesign = true;
                dr = CMMSGForm.ShowDialog();
            }

            // Dispose is called here because a modal form is hidden, not disposed, when it closes.
            CMMSGForm.Dispose();

            return dr;
        }

        /// <summary>
        /// Check-box message built on SYLENEX031005, with onClose passed to its constructor. With
        /// isDialog the call blocks and disposes the form afterwards; otherwise it returns at once
        /// and the form stays open on its own.
        /// </summary>
        public static void ShowCheckMessage(string title, string textButton, string textCheckBox, string textContent, MasterForm masterForm, SYLENEX031005.OnCloseDelegateDelegate onClose, bool isDialog)
        {
            var CMMSGForm = new SYLENEX031005(onClose);

            if (!string.IsNullOrEmpty(title))
            {
                CMMSGForm.Text = title;
            }

            if (!string.IsNullOrEmpty(textButton))
            {
                CMMSGForm.TextButton = textButton;
            }

            if (!string.IsNullOrEmpty(textCheckBox))
            {
                CMMSGForm.TextCheckBox = textCheckBox;
            }

            CMMSGForm.TextContent = textContent;

            if (masterForm != null)
            {
                CMMSGForm.StartPosition = FormStartPosition.Manual;
                CMMSGForm.Location = GetCenterLocation(masterForm, CMMSGForm.Bounds);
                SYLENEX002000.MakeValidFormLocation(CMMSGForm);

                if (isDialog)
                {
                    CMMSGForm.ShowDialog(GetTopMostForm(masterForm));
                    CMMSGForm.Dispose();
                }
                else
                {
                    // The modeless form is not disposed here; WinForms disposes it when it closes.
                    CMMSGForm.Show(GetTopMostForm(masterForm));
                }
            }
            else
            {
                CMMSGForm.StartPosition = FormStartPosition.CenterParent;
                SYLENEX002000.MakeValidFormLocation(CMMSGForm);

                if (isDialog)
                {
                    CMMSGForm.ShowDialog();
                    CMMSGForm.Dispose();
                }
                else
                {
                    CMMSGForm.Show();
                }
            }
        }

        /// <summary>
        /// Confirmation version built on SYLENEX031006, which also receives isDialog in its
        /// constructor. Placement, modality and disposal follow ShowCheckMessage.
        /// </summary>
        public static void ShowConfirmMessage(string title, string textButton, string textCancelButton, string textCheckBox, string textContent, MasterForm masterForm, SYLENEX031006.OnCloseDelegateDelegate onClose, bool isDialog)
        {
            var CMMSGForm = new SYLENEX031006(isDialog, onClose);

            if (!string.IsNullOrEmpty(title))
            {
                CMMSGForm.Text = title;
            }

            if (!string.IsNullOrEmpty(textButton))
            {
                CMMSGForm.TextOKButton = textButton;
            }

            if (!string.IsNullOrEmpty(textCancelButton))
            {
                CMMSGForm.TextCancelButton = textCancelButton;
            }

            if (!string.IsNullOrEmpty(textCheckBox))
            {
                CMMSGForm.TextCheckBox = textCheckBox;
            }

            CMMSGForm.TextContent = textContent;

            if (masterForm != null)
            {
                CMMSGForm.StartPosition = FormStartPosition.Manual;

                CMMSGForm.Location = GetCenterLocation(masterForm, CMMSGForm.Bounds);

                SYLENEX002000.MakeValidFormLocation(CMMSGForm);

                if (isDialog)
                {
                    CMMSGForm.ShowDialog(GetTopMostForm(masterForm));
                    CMMSGForm.Dispose();
                }
                else
                {
                    CMMSGForm.Show(GetTopMostForm(masterForm));
                }
            }
            else
            {
                CMMSGForm.StartPosition = FormStartPosition.CenterParent;
                SYLENEX002000.MakeValidFormLocation(CMMSGForm);

                if (isDialog)
                {
                    CMMSGForm.ShowDialog();
                    CMMSGForm.Dispose();
                }
                else
                {
                    CMMSGForm.Show();
                }
            }
        }

        /// <summary>
        /// Always modeless. SYLENEX031002 is built with kind 1. With masterForm it is placed by
        /// GetAttachedDialogLocation with isAttached false and owned by the top-most form; without
        /// one it is centred on its parent.
        /// </summary>
        public static void ShowAttachedMessage(string title, string textButton, string textContent, MasterForm masterForm)
        {
            var CMMSGForm = new SYLENEX031002(false, masterForm, 1);

            if (!string.IsNullOrEmpty(title))
            {
                CMMSGForm.Text = title;
            }

            if (!string.IsNullOrEmpty(textButton))
            {
                CMMSGForm.TextButton = textButton;
            }

            CMMSGForm.TextContent = textContent;

            if (masterForm != null)
            {
                CMMSGForm.StartPosition = FormStartPosition.Manual;
                CMMSGForm.Location = GetAttachedDialogLocation(masterForm, CMMSGForm.Bounds, false);
                SYLENEX002000.MakeValidFormLocation(CMMSGForm);
                CMMSGForm.Show(GetTopMostForm(masterForm));
                return;
            }

            CMMSGForm.StartPosition = FormStartPosition.CenterParent;
            SYLENEX002000.MakeValidFormLocation(CMMSGForm);
            CMMSGForm.Show();
        }

        /// <summary>
        /// Modeless notice whose kind goes to the SYLENEX031002 constructor and whose onClose
        /// delegate is stored on it.
        /// </summary>
        public static void ShowNoticeMessage(string title, string textButton, string textContent, MasterForm masterForm, int kind, SYLENEX031002.OnCloseDelegateDelegate onClose = null)
        {
            var CMMSGForm = new SYLENEX031002(false, masterForm, kind);
            CMMSGForm._onCloseDelegate = onClose;

            if (!string.IsNullOrEmpty(title))
            {
                CMMSGForm.Text = title;
            }

            if (!string.IsNullOrEmpty(textButton))
            {
                CMMSGForm.TextButton = textButton;
            }

            CMMSGForm.TextContent = textContent;

            if (masterForm != null)
            {
                // A minimized masterForm gets a screen-centred notice with no owner, skipping the
                // placement helpers.
                if (masterForm.WindowState != FormWindowState.Minimized)
                {
                    CMMSGForm.StartPosition = FormStartPosition.Manual;
                    CMMSGForm.Location = GetCenterLocation(masterForm, CMMSGForm.Bounds);
                    SYLENEX002000.MakeValidFormLocation(CMMSGForm);
                    CMMSGForm.Show(GetTopMostForm(masterForm));
                    return;
                }

                CMMSGForm.StartPosition = FormStartPosition.CenterScreen;
                CMMSGForm.Show();
                return;
            }

            CMMSGForm.StartPosition = FormStartPosition.CenterParent;
            SYLENEX002000.MakeValidFormLocation(CMMSGForm);
            CMMSGForm.Show();
        }

        /// <summary>
        /// Builds the order result text and shows it modally over masterForm unless that form is
        /// already disposed; the text is returned either way. Unreported results get one fixed
        /// message. For a single reported order, an execution price takes precedence, then zero
        /// live orders, then the remaining case. For several orders the text depends on whether
        /// none, all or only some were executed, and each executed case has a variant adding
        /// LowestPrice when prices differ.
        /// </summary>
        public static string ShowOrderResult(OrderOutcome result, CultureInfo culture, MasterForm masterForm)
        {
            string message = string.Empty;
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderMessages));

            if (result.Reported)
            {
                if (result.OrderCount == 1)
                {
                    if (!string.IsNullOrEmpty(result.ExecutionPrice))
                    {
                        message = string.Format(rm.GetString(js.bta(297521), culture), result.ExecutionPrice);
                    }
                    else if (result.LiveCount == 0)
                    {
                        message = string.Format(rm.GetString(js.bta(297483), culture), Environment.NewLine);
                    }
                    else
                    {
                        message = rm.GetString(js.bta(297707), culture);
                    }
                }
                else if (result.OrderCount > 1)
                {
                    if (result.ExecutedCount == 0)
                    {
                        if (result.LiveCount == 0)
                        {
                            message = string.Format(rm.GetString(js.bta(297483), culture), Environment.NewLine);
                        }
                        else
                        {
                            message = rm.GetString(js.bta(297707), culture);
                        }
                    }
                    else if (result.OrderCount == result.ExecutedCount)
                    {
                        // Example: 3 orders with all 3 executed at differing prices use the
                        // template with executed count, lowest price and execution price.
                        if (!result.PricesDiffer)
                        {
                            message = string.Format(rm.GetString(js.bta(297695), culture), result.ExecutedCount, result.ExecutionPrice);
                        }
                        else
                        {
                            message = string.Format(rm.GetString(js.bta(297635), culture), result.ExecutedCount, result.LowestPrice, result.ExecutionPrice);
                        }
                    }
                    else if (!result.PricesDiffer)
                    {
                        message = string.Format(rm.GetString(js.bta(297624), culture), result.OrderCount, result.ExecutedCount, result.ExecutionPrice);
                    }
                    else
                    {
                        message = string.Format(rm.GetString(js.bta(297335), culture), result.OrderCount, result.ExecutedCount, result.LowestPrice, result.ExecutionPrice);
                    }
                }
            }
            else
            {
                message = rm.GetString(js.bta(297282), culture);
            }

            // A reported result with an OrderCount of 0 or below reaches this point with an empty
            // message, which is still shown.
            if (!masterForm.IsDisposed)
            {
                ShowMessage(rm.GetString(js.bta(297270), culture), null, message, masterForm);
            }

            return message;
        }

        /// <summary>
        /// Returns the value from js.bta(297415) for ascending and from js.bta(297386) for
        /// descending; SortOrder.None gives an empty string.
        /// </summary>
        public static string GetSortOrderText(SortOrder sortOrder)
        {
            string text = string.Empty;

            if (sortOrder == SortOrder.Ascending)
            {
                text = js.bta(297415);
            }
            else if (sortOrder == SortOrder.Descending)
            {
                text = js.bta(297386);
            }

            return text;
        }

        //Check whether self is an ancestor of the given control
        internal static bool IsChildOf(System.Windows.Forms.Control parent, System.Windows.Forms.Control self)
        {
            // The walk starts at parent.Parent, so a self equal to parent itself gives false, and
            // a null parent returns false.
            if (parent != null)
            {
                Control p = parent.Parent;
                while (p != null)
                {
                    if (self.Equals(p)) return true;
                    p = p.Parent;
                }
            }
            return false;
        }

        /// <summary>
        /// Managed mirror of the native version structure passed to RtlGetVersion. Sequential
        /// layout with Unicode strings keeps the field order and makes CsdVersion an inline
        /// 128-character buffer. GetOsVersion fills Size from Marshal.SizeOf of this struct before
        /// the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct OsVersionInfoEx
        {
            internal int Size;
            internal int MajorVersion;
            internal int MinorVersion;
            internal int BuildNumber;
            internal int PlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            internal string CsdVersion;
            internal ushort ServicePackMajor;
            internal ushort ServicePackMinor;
            internal short SuiteMask;
            internal byte ProductType;
            internal byte Reserved;
            internal string ExtraText;
        }

        public delegate void SimpleCallback();
    }
}
