/*
 * Wraps a native scanner and printer library through P/Invoke and keeps the application's shared
 * settings and error log in static state. At startup ReadRegistryKeys loads the scan folder, an
 * encrypted last-printer-connection time and a PDF preview flag from the application's
 * HKEY_CURRENT_USER key into static fields, writes defaults for missing values, and records
 * baselines. WriteRegistryKeys later writes back only what differs from those baselines, so
 * running it without ReadRegistryKeys first makes any current value look changed.
 * SetPrinterDatetime and InitialiseTimestamp send times to the native side except when
 * Culture.IsJapanese is set. SetError collects errors in two parallel lists, which
 * HandleErrorReport appends to a log file in the per-user app-data folder. Two explicit-layout
 * structs mirror the native byte layouts for scanner information and UDP replies.
 */
namespace GarleTra
{
	using System;
	using System.IO;
	using System.Text;
	using System.Net.NetworkInformation;
	using System.Security.AccessControl;
	using System.Windows;
	using Microsoft.Win32;
	using System.Reflection;
	using System.Net;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Runtime.InteropServices;

	/// <summary>
	/// All members are static, so the scan folder, timestamps, flags and error lists are shared by
	/// every caller in the process, and no member takes a lock.
	/// </summary>
	public class Operation
	{

		/// <summary>
		/// These are plain managed counterparts of the Dll* callback types further down. They carry
		/// no UnmanagedFunctionPointer or string marshaling attributes and are not the types
		/// InitiateScanLib accepts.
		/// </summary>
		public delegate void ErrorReturnDelegate(int val, string str);

		/// <summary>
		/// Takes no arguments, whereas the native DllFoundScannerReturn passes an int, so any
		/// bridge between the two has to use or drop that value itself.
		/// </summary>
		public delegate void ScannerAddedDelegate();

		public delegate void ScannerStatusDelegate(int val, string str);

		public delegate void PrintJobStatusDelegate(int val);

		/// <summary>
		/// Receives UDPSlaveType by value, unlike DllUDPSlaveCallback, which gets it by ref, so a
		/// handler of this type works on its own copy of the 797-byte struct.
		/// </summary>
		public delegate void UDPSlaveCallbackDelegate(UDPSlaveType reply);

		public delegate void PrintTimestampDelegate(int val);

		/// <summary>
		/// Cdecl matches the calling convention declared on every native import below. The string
		/// arrives as UTF-16 through LPWStr marshaling, and the handler sees a managed copy of it.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void DllErrorReturn(int value, [MarshalAs(UnmanagedType.LPWStr)] string str);

		/// <summary>
		/// Called by native code with a single int. This file gives that int no meaning beyond its
		/// type.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void DllFoundScannerReturn(int value);

		/// <summary>
		/// Same shape as DllErrorReturn, an int plus a UTF-16 string, but it is registered in a
		/// separate slot of InitiateScanLib.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void DllScannerStatusCallBack(int status, [MarshalAs(UnmanagedType.LPWStr)] string str);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void DllPrintJobStatus(int value);

		/// <summary>
		/// The reply is passed by reference, so the marshaler maps the native memory onto
		/// UDPSlaveType's explicit layout, and that layout must match the sender's byte for byte.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void DllUDPSlaveCallback([MarshalAs(UnmanagedType.Struct)] ref UDPSlaveType reply);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void DllPrintTimestampCallback(int val);

		/// <summary>
		/// This is the round-trip format for the encrypted ID value: 24-hour clock, seconds
		/// precision, parsed back with the invariant culture. Fractional seconds are dropped, so a
		/// time read back can be up to just under a second earlier than the DateTime it was written
		/// from.
		/// </summary>
		private static readonly string dateFormat = "yyyy-MM-dd HH:mm:ss";

		/// <summary>
		/// Loaded from the "preview" registry value by ReadRegistryKeys and left true unless the
		/// stored text is exactly "False". WriteRegistryKeys writes only the folder and the ID, so
		/// a changed flag is stored through WriteRegistryKey.
		/// </summary>
		public static bool PDFPreview;

		public static bool printerWarning;

		/// <summary>
		/// Cached scan folder, null until first set. When defaulted it is the Personal (Documents)
		/// folder path plus a trailing backslash; a caller-chosen folder is kept exactly as given.
		/// </summary>
		private static string scanDirectory;

		/// <summary>
		/// Holds the folder text ReadRegistryKeys read from, or first wrote to, the registry.
		/// WriteRegistryKeys compares against it to decide whether the folder needs saving.
		/// </summary>
		private static string regDirectory;

		/// <summary>
		/// Time last sent by SetPrinterDatetime or decoded from the stored ID. DateTime.MinValue
		/// means it was never set, and both registry write paths replace MinValue with DateTime.Now
		/// before encrypting.
		/// </summary>
		private static DateTime lastPrinterConnection;

		/// <summary>
		/// Baseline copy of lastPrinterConnection, taken only when an existing ID is decoded in
		/// ReadRegistryKeys. When no ID existed it stays MinValue, so the first WriteRegistryKeys
		/// treats the time as changed.
		/// </summary>
		private static DateTime regPrinterConnection;

		private static RegistrySecurity rs;

		/// <summary>
		/// Registers the PC name and six Cdecl callbacks with the native library and returns an int
		/// status. EntryPoint holds the exact decorated export name, so the C# method can be
		/// renamed but the string must match the export. Each delegate passed here must stay
		/// referenced from managed code for as long as the library may call it; a delegate held
		/// only by this call can be garbage-collected, leaving the native side with a dangling
		/// function pointer.
		/// </summary>
		[DllImport("SakuraScan.dll", EntryPoint="?InitiateScanLib@@YAHPA_WP6AXH@Z1P6AXH0@Z1P6AXPAUUDPSlaveType@@@Z1@Z", CallingConvention=CallingConvention.Cdecl)]
		public static extern int InitiateScanLib([MarshalAs(UnmanagedType.LPWStr)] string pcName, [MarshalAs(UnmanagedType.FunctionPtr)] DllErrorReturn ErrorCallback, [MarshalAs(UnmanagedType.FunctionPtr)] DllFoundScannerReturn FoundScanner, [MarshalAs(UnmanagedType.FunctionPtr)] DllScannerStatusCallBack AttachedScannerStatus, [MarshalAs(UnmanagedType.FunctionPtr)] DllPrintJobStatus PrintJobStatus, [MarshalAs(UnmanagedType.FunctionPtr)] DllUDPSlaveCallback SlaveCallback, [MarshalAs(UnmanagedType.FunctionPtr)] DllPrintTimestampCallback PrintTimestamp);

		/// <summary>
		/// Returns a raw int; no conversion to bool or status enum is done on the managed side.
		/// </summary>
		[DllImport("SakuraScan.dll", EntryPoint="?AttachedToScanner@@YAHXZ", CallingConvention=CallingConvention.Cdecl)]
		public static extern int AttachedToScanner();

		[DllImport("SakuraScan.dll", EntryPoint="?TerminateScannerConnection@@YAXXZ", CallingConvention=CallingConvention.Cdecl)]
		public static extern void TerminateScannerConnection();

		/// <summary>
		/// Returns a plain int, and GetAttachedScannerInfo's listNumber is also a plain int; no
		/// range check links the two on the managed side.
		/// </summary>
		[DllImport("SakuraScan.dll", EntryPoint="?GetNumberOfScannerAttached@@YAHXZ", CallingConvention=CallingConvention.Cdecl)]
		public static extern int GetNumberOfScannerAttached();

		[DllImport("SakuraScan.dll", EntryPoint="?GetErrors@@YAXXZ", CallingConvention=CallingConvention.Cdecl)]
		public static extern void GetErrors();

		/// <summary>
		/// This parameterless overload is bound to a different export than the four-byte overload
		/// below; C# picks between them by argument count.
		/// </summary>
		[DllImport("SakuraScan.dll", EntryPoint="?PrinterConnect@@YAXXZ", CallingConvention=CallingConvention.Cdecl)]
		public static extern void PrinterConnect();

		[DllImport("SakuraScan.dll", EntryPoint="?PrinterConnect@@YAXEEEE@Z", CallingConvention=CallingConvention.Cdecl)]
		public static extern void PrinterConnect(byte ip1, byte ip2, byte ip3, byte ip4);

		/// <summary>
		/// Fills a caller-supplied ScannerInfo in place through ref. The struct's explicit 89-byte
		/// layout must match the native structure, because native code reads and writes at those
		/// offsets. The bool return uses default P/Invoke marshaling, a 4-byte Win32 BOOL.
		/// </summary>
		[DllImport("SakuraScan.dll", EntryPoint="?GetAttachedScannerInfo@@YA_NHPAUUDPStatusType@@@Z", CallingConvention=CallingConvention.Cdecl)]
		public static extern bool GetAttachedScannerInfo(int listNumber, [MarshalAs(UnmanagedType.Struct)] ref ScannerInfo info);

		/// <summary>
		/// Takes six bytes in the same count and order as ScannerInfo.ScannerEthAddr1..6, so values
		/// read from GetAttachedScannerInfo can be passed straight back field by field.
		/// </summary>
		[DllImport("SakuraScan.dll", EntryPoint="?SetRequiredScannerInfo@@YAXEEEEEE@Z", CallingConvention=CallingConvention.Cdecl)]
		public static extern void SetRequiredScannerInfo(byte mac1, byte mac2, byte mac3, byte mac4, byte mac5, byte mac6);

		/// <summary>
		/// Sends the path as UTF-16 together with a separate size. ReadRegistryKeys passes
		/// string.Length, the number of UTF-16 characters without the terminating null the
		/// marshaler appends. This only informs the native side; the managed scanDirectory field is
		/// set separately through SetScanDirect.
		/// </summary>
		[DllImport("SakuraScan.dll", EntryPoint="?SetScanDirectory@@YA_NPA_WH@Z", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.Cdecl)]
		public static extern bool SetScanDirectory([MarshalAs(UnmanagedType.LPWStr)] string str, int stringSize);

		/// <summary>
		/// Parameter order is Year, Day, Month, not Year, Month, Day, and every caller in this
		/// class follows it. All six parameters are ints, so swapping Day and Month still compiles:
		/// day 3 of month 5 would arrive as day 5 of month 3.
		/// </summary>
		[DllImport("SakuraScan.dll", EntryPoint="?SetTimeStamp@@YA_NHHHHHH@Z", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.Cdecl)]
		public static extern bool SetTimeStamp(int Year, int Day, int Month, int Hour, int Minute, int Second);

		/// <summary>
		/// Reads one print job by index into out parameters. Each StringBuilder is marshaled as a
		/// writable UTF-16 buffer that native code fills in place, and the int after each builder
		/// is its size argument, so give the builder enough capacity and pass a matching number.
		/// The address comes back as four separate bytes, the same shape PrinterConnect takes.
		/// </summary>
		[DllImport("SakuraScan.dll", EntryPoint="?GetPrintJobInfo@@YA_NHAAH0PA_WHPAE22201H@Z", CallingConvention=CallingConvention.Cdecl)]
		public static extern bool GetPrintJobInfo(int jobIndex, out int jobNum, out int printerStatus, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder printerName, int nameSize, out byte ip1, out byte ip2, out byte ip3, out byte ip4, out int printJobStatus, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder fileName, int fileNameSize);

		/// <summary>
		/// The result comes back through an out bool rather than the return value; an out bool is
		/// marshaled by default as a 4-byte BOOL.
		/// </summary>
		[DllImport("SakuraScan.dll", EntryPoint="?IsDPUInstalled@@YAXPA_N@Z", CallingConvention=CallingConvention.Cdecl)]
		public static extern void IsDPUInstalled(out bool gDpu);

		/// <summary>
		/// Passes a single bool, marshaled by default as a 4-byte BOOL, and returns nothing.
		/// </summary>
		[DllImport("SakuraScan.dll", EntryPoint="?SetDPUActive@@YAX_N@Z", CallingConvention=CallingConvention.Cdecl)]
		public static extern void SetDPUActive(bool active);

		[DllImport("SakuraScan.dll", EntryPoint="?DeletePrintJob@@YAXH@Z", CallingConvention=CallingConvention.Cdecl)]
		public static extern void DeletePrintJob(int jobNumber);

		/// <summary>
		/// Static and shared by all callers, and null until assigned.
		/// </summary>
		public static string pcName
		{
			get;
			set;
		}

		/// <summary>
		/// Static IPAddress, null until set. For an IPv4 value, GetAddressBytes() yields the four
		/// bytes the PrinterConnect overload expects.
		/// </summary>
		public static IPAddress pcIP
		{
			get;
			set;
		}

		/// <summary>
		/// Returns DateTime.MinValue until SetPrinterDatetime runs or ReadRegistryKeys decodes a
		/// stored ID.
		/// </summary>
		public static DateTime getLastPrinterConnection()
		{
			return lastPrinterConnection;
		}

		/// <summary>
		/// Returns a usable folder and caches it. A null or empty cache becomes the Personal folder
		/// plus a backslash, and a non-empty cache is re-checked through SetScanDirect, which falls
		/// back to that same default when the folder no longer exists. For example, if the cached
		/// folder was deleted since the last call, this returns the Documents path ending in a
		/// backslash and overwrites the cache. Only the managed field changes; the native library
		/// is not told.
		/// </summary>
		public static string GetScanDirectory()
		{
			string directory;
			if (scanDirectory != null)
			{
				// An empty string is handled like null. SetScanDirect alone would also default it,
				// because Directory.Exists("") is false.
				if (scanDirectory == "")
				{
					scanDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\";
					SetScanDirect(scanDirectory);
					directory = scanDirectory;
				}
				else
				{
					// Validation runs on every call, so a folder removed at run time is noticed
					// the next time the path is requested.
					SetScanDirect(scanDirectory);
					directory = scanDirectory;
				}
			}
			else
			{
				scanDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\";
				SetScanDirect(scanDirectory);
				directory = scanDirectory;
			}
			return directory;
		}

		/// <summary>
		/// Sets only the managed cache. Null, or a path that does not exist as a directory, is
		/// replaced by the Personal folder plus a trailing backslash; a valid path is stored as
		/// given, so whether it ends in a separator depends on the caller. Directory.Exists returns
		/// false instead of throwing for malformed or inaccessible paths, so bad input falls back
		/// to the default.
		/// </summary>
		public static void SetScanDirect(string folderPath)
		{
			if (folderPath == null || !Directory.Exists(folderPath))
			{
				scanDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\";
			}
			else
			{
				scanDirectory = folderPath;
			}
		}

		/// <summary>
		/// Casts the WPF application's main window. It needs a running Application, since
		/// Application.Current is null otherwise, and must run on that application's UI thread
		/// because Application.MainWindow checks thread access. It returns null if no main window
		/// is set yet and throws InvalidCastException if the main window is another Window type.
		/// </summary>
		public static MainWindow GetMainWindowInstance()
		{
			return (MainWindow)Application.Current.MainWindow;
		}


		/// <summary>
		/// Sends the current local time to the native side and records it as lastPrinterConnection,
		/// which WriteRegistryKeys later saves as the encrypted ID. When Culture.IsJapanese is true
		/// nothing is sent or recorded and the method returns true, so callers cannot tell a skip
		/// from success.
		/// </summary>
		public static bool SetPrinterDatetime()
		{
			bool stamped = true;
			if (!Culture.IsJapanese)
			{
				lastPrinterConnection = DateTime.Now;
				// Arguments follow SetTimeStamp's Year, Day, Month order. Reading all six parts
				// from one stored DateTime keeps them consistent, whereas separate DateTime.Now
				// reads could straddle a second or midnight.
				stamped = SetTimeStamp(lastPrinterConnection.Year, lastPrinterConnection.Day, lastPrinterConnection.Month, lastPrinterConnection.Hour, lastPrinterConnection.Minute, lastPrinterConnection.Second);
			}
			return stamped;
		}


		/// <summary>
		/// Makes sure the file and its folder exist, creating an empty file if needed, and returns
		/// true whether the file was created or already there. Any exception gives false after a
		/// console line. For example, a bare name like "log.txt" has an empty directory name,
		/// CreateDirectory("") throws ArgumentException, and the result is false.
		/// </summary>
		public static bool CheckForFile(string filePath)
		{
			bool fileReady;
			try
			{
				string directoryName = Path.GetDirectoryName(filePath);
				if (!Directory.Exists(directoryName))
				{
					// CreateDirectory builds every missing level of the path in one call.
					Directory.CreateDirectory(directoryName);
				}
				if (!File.Exists(filePath))
				{
					// File.Create opens a stream. Disposing it at once releases the handle, so
					// HandleErrorReport's File.AppendText can open the same file right after.
					File.Create(filePath).Dispose();
					fileReady = true;
				}
				else
				{
					fileReady = true;
				}
			}
			catch (NullReferenceException nullReferenceException)
			{
				Console.WriteLine(nullReferenceException.Data.ToString());
				fileReady = false;
			}
			catch (ArgumentException argumentException)
			{
				Console.WriteLine(argumentException.Data.ToString());
				fileReady = false;
			}
			catch (FileFormatException fileFormatException)
			{
				Console.WriteLine(fileFormatException.Data.ToString());
				fileReady = false;
			}
			catch (FileNotFoundException fileNotFoundException)
			{
				Console.WriteLine(fileNotFoundException.Data.ToString());
				fileReady = false;
			}
			catch (Exception exception)
			{
				Console.WriteLine(exception.Data.ToString());
				fileReady = false;
			}
			return fileReady;
		}

		/// <summary>
		/// Returns the per-user application folder under LocalApplicationData, creating it and its
		/// parent on first use. The path is rebuilt with Path.Combine for each use, so the three
		/// expressions must stay identical.
		/// </summary>
		public static string GetLocalAppDataPath()
		{
			if (!Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Lorbevik", "ScanApp Le")))
			{
				Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Lorbevik", "ScanApp Le"));
			}
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Lorbevik", "ScanApp Le");
		}

		/// <summary>
		/// Builds the display version from assembly attributes. Both AssemblyFileVersionAttribute
		/// and AssemblyInformationalVersionAttribute must be present on the executing assembly,
		/// because GetCustomAttribute returns null for a missing one and the property access then
		/// throws NullReferenceException.
		/// </summary>
		public static string GetSoftwareVersion()
		{
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			string version = executingAssembly.GetCustomAttribute<AssemblyFileVersionAttribute>().Version;
			// Splitting on spaces and tabs with RemoveEmptyEntries collapses runs of whitespace.
			// For example, "A  1.4.2  build 317" gives the tokens A, 1.4.2, build and 317, and the
			// method returns "v1.4.2 (build 317)".
			string[] infoSource = executingAssembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion.Split(" \t".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			string stringToDisplay;
			if (infoSource.Length < 4)
			{
				stringToDisplay = "v" + version;
			}
			else
			{
				stringToDisplay = string.Concat("v", infoSource[1], " (build ", infoSource[3], ")");
			}
			return stringToDisplay;
		}

		/// <summary>
		/// Pushes a timestamp to the native side unless Culture.IsJapanese is set, returning true
		/// when skipped. Passing DateTime.MinValue as filedate selects the current time, and any
		/// other value selects lastPrinterConnection. Neither branch changes lastPrinterConnection,
		/// unlike SetPrinterDatetime.
		/// </summary>
		public static bool InitialiseTimestamp(DateTime filedate)
		{
			bool stamped = true;
			if (!Culture.IsJapanese)
			{
				if (filedate == DateTime.MinValue)
				{
					DateTime now = DateTime.Now;
					stamped = SetTimeStamp(now.Year, now.Day, now.Month, now.Hour, now.Minute, now.Second);
				}
				else
				{
					// If lastPrinterConnection is still MinValue here, the library receives year
					// 1, day 1, month 1, 00:00:00.
					stamped = SetTimeStamp(lastPrinterConnection.Year, lastPrinterConnection.Day, lastPrinterConnection.Month, lastPrinterConnection.Hour, lastPrinterConnection.Minute, lastPrinterConnection.Second);
				}
			}
			return stamped;
		}

		/// <summary>
		/// Writes one string value under the application's HKEY_CURRENT_USER key. CreateSubKey
		/// opens the key for writing and creates it if absent. SetValue stores a string as REG_SZ
		/// and replaces any earlier value of that name, whatever its type.
		/// </summary>
		public static void WriteRegistryKey(string keyName, string keyValue)
		{
			if (rs == null)
			{
				SetRegSecurity();
			}
			RegistryKey registryKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\GalraTra\\Lei");
			if (registryKey != null)
			{
				registryKey.SetValue(keyName, keyValue);
			}
			registryKey.Close();
		}

		/// <summary>
		/// Saves the scan folder and the encrypted last-connection time, but only when they differ
		/// from the baselines in regDirectory and regPrinterConnection. When neither has changed,
		/// including the case where both are still null and MinValue, the registry is not opened at
		/// all.
		/// </summary>
		public static void WriteRegistryKeys()
		{
			if (scanDirectory != regDirectory || lastPrinterConnection != regPrinterConnection)
			{
				if (rs == null)
				{
					SetRegSecurity();
				}
				RegistryKey registryKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\GalraTra\\Lei");
				if (registryKey != null)
				{
					// GetScanDirectory re-validates the folder first, so a folder deleted since it
					// was chosen is saved as the Documents default rather than the missing path.
					string directory = GetScanDirectory();
					if (directory != regDirectory)
					{
						registryKey.SetValue("scanDirectory", directory);
					}

					// A MinValue time is replaced before encrypting, so the stored ID never holds
					// year 1. This also changes the in-memory value that getLastPrinterConnection
					// returns.
					if (lastPrinterConnection == DateTime.MinValue)
					{
						lastPrinterConnection = DateTime.Now;
					}
					if (lastPrinterConnection != regPrinterConnection)
					{
						// The ID is the dateFormat text passed through Encryption.Encrypt.
						// ReadRegistryKeys decrypts it with the same second argument, so both
						// calls must change together or stored IDs stop parsing.
						string newId = Encryption.Encrypt(lastPrinterConnection.ToString(dateFormat), Environment.SpecialFolder.UserProfile.ToString());
						string storedId = (string)registryKey.GetValue("ID");
						// Comparing against the stored ciphertext skips the write when the
						// encrypted text is unchanged.
						if (newId != storedId)
						{
							registryKey.SetValue("ID", newId);
						}
					}
					registryKey.Close();
				}
			}
		}

		/// <summary>
		/// Loads the three settings from the application's registry key into static fields at
		/// startup and writes defaults for any that are missing. scanDirectory goes to the native
		/// library and the managed cache, ID is decrypted into lastPrinterConnection and
		/// regPrinterConnection, and preview sets PDFPreview. CreateSubKey means a first run
		/// creates the key. Only UnauthorizedAccessException is caught and logged as error 13;
		/// other failures reach the caller, such as InvalidCastException from the casts when a
		/// value is stored as a non-string type.
		/// </summary>
		public static void ReadRegistryKeys()
		{
			if (rs == null)
			{
				SetRegSecurity();
			}
			try
			{
				RegistryKey registryKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\GalraTra\\Lei");
				if (registryKey != null)
				{
					regDirectory = (string)registryKey.GetValue("scanDirectory");
					if (regDirectory == null)
					{
						// With no stored folder, the default from GetScanDirectory is stored and
						// also used as the baseline, so WriteRegistryKeys sees no change for it.
						// On this branch the native library is not given the folder.
						GetScanDirectory();
						registryKey.SetValue("scanDirectory", scanDirectory);
						regDirectory = scanDirectory;
					}
					else
					{
						// The native side gets the raw registry text before SetScanDirect
						// validates it. If that folder has since been removed, the managed cache
						// falls back to Documents while regDirectory keeps the stored text, so the
						// next WriteRegistryKeys writes the default.
						SetScanDirectory(regDirectory, regDirectory.Length);
						SetScanDirect(regDirectory);
					}
					string storedId = (string)registryKey.GetValue("ID");
					if (storedId == null)
					{
						// On a first run an ID is created from the current time, or from a value
						// set earlier by SetPrinterDatetime, so later runs have something to
						// decode. regPrinterConnection is not set on this branch.
						if (lastPrinterConnection == DateTime.MinValue)
						{
							lastPrinterConnection = DateTime.Now;
						}
						string newId = Encryption.Encrypt(lastPrinterConnection.ToString(dateFormat), Environment.SpecialFolder.UserProfile.ToString());
						registryKey.SetValue("ID", newId);
					}
					else
					{
						// When the decrypted text does not match dateFormat, TryParseExact leaves
						// lastPrinterConnection at DateTime.MinValue, and the baseline copies that
						// value; WriteRegistryKeys then substitutes the current time.
						DateTime.TryParseExact(Encryption.Decrypt(storedId, Environment.SpecialFolder.UserProfile.ToString()), dateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out lastPrinterConnection);
						regPrinterConnection = lastPrinterConnection;
					}
					// The comparison is exact and case-sensitive against bool.ToString output.
					// "True" and "False" are accepted, while text such as "true" or "0" is
					// unrecognised, sets PDFPreview to true and rewrites the value as "True".
					string preview = (string)registryKey.GetValue("preview");
					if (preview == null)
					{
						PDFPreview = true;
						registryKey.SetValue("preview", PDFPreview.ToString());
					}
					else if (preview == "False")
					{
						PDFPreview = false;
					}
					else if (preview == "True")
					{
						PDFPreview = true;
					}
					else
					{
						PDFPreview = true;
						registryKey.SetValue("preview", PDFPreview.ToString());
					}
					registryKey.Close();
				}
			}
			catch (UnauthorizedAccessException unauthorizedAccessException)
			{
				// The exception text is recorded as error 13 in the in-memory log, which
				// HandleErrorReport writes out later.
				SetError(13, unauthorizedAccessException.ToString());
			}
		}


		/// <summary>
		/// Returns a single string value, or null when the name is absent. Because it uses
		/// CreateSubKey, even a read creates the application key if it does not exist yet. A
		/// non-string value, such as a DWORD, makes the cast throw InvalidCastException.
		/// </summary>
		public static string ReadRegistryKey(string keyName)
		{
			if (rs == null)
			{
				SetRegSecurity();
			}
			string keyValue = null;
			RegistryKey registryKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\GalraTra\\Lei");
			if (registryKey != null)
			{
				keyValue = (string)registryKey.GetValue(keyName);
				registryKey.Close();
			}
			return keyValue;
		}

		public static void SetRegSecurity()
		{
			string strAccessRule = String.Concat(Environment.UserDomainName, "\\", Environment.UserName);
		}


		/// <summary>
		/// Runs parallel to timeStampList: entry i of one belongs with entry i of the other. Both
		/// lists are created lazily by SetError and stay null until the first error.
		/// </summary>
		public static List<string> errorsLists
		{
			get;
			set;
		}

		/// <summary>
		/// Holds DateTime.Now.ToLongTimeString() for each error, in the current culture's format.
		/// No date is stored here; UpdateErrorFile's header supplies the date.
		/// </summary>
		public static List<string> timeStampList
		{
			get;
			set;
		}

		/// <summary>
		/// Adds one entry to each list so their indexes stay aligned; adding to only one list would
		/// misalign UpdateErrorFile's output. For example, SetError(13, "denied") adds the current
		/// long time and "Error 13: denied". Nothing limits the lists' size.
		/// </summary>
		public static void SetError(int value, string error)
		{
			if (timeStampList == null)
			{
				timeStampList = new List<string>();
			}
			if (errorsLists == null)
			{
				errorsLists = new List<string>();
			}
			timeStampList.Add(DateTime.Now.ToLongTimeString());
			errorsLists.Add(string.Concat("Error ", value.ToString(), ": ", error));
		}

		/// <summary>
		/// Appends the collected errors to ErrorLog.log in the app-data folder and returns false
		/// only if writing a block failed. With no entries it returns true without creating the
		/// folder or the file. File.AppendText opens or creates the file, and an exception while
		/// opening it is not caught here. The lists are left as they are after writing.
		/// </summary>
		public static bool HandleErrorReport()
		{
			bool written;
			if (timeStampList == null || timeStampList.Count <= 0)
			{
				written = true;
			}
			else
			{
				string logPath = Path.Combine(GetLocalAppDataPath(), "ErrorLog.log");
				CheckForFile(logPath);
				// The using block closes the writer and flushes the appended text, even when
				// UpdateErrorFile catches an error and returns false.
				using (StreamWriter streamWriter = File.AppendText(logPath))
				{
					if (!UpdateErrorFile(streamWriter))
					{
						written = false;
					}
					else
					{
						written = true;
					}
				}
			}
			return written;
		}

		/// <summary>
		/// Writes one block: a dashed line, today's long date, another dashed line, one line per
		/// error, and a closing dashed line. An error line reads like "10:15:02:      Error 13:
		/// denied". It needs both lists non-null and errorsLists at least as long as timeStampList;
		/// otherwise the exception is caught and false is returned, possibly after part of the
		/// block was written.
		/// </summary>
		public static bool UpdateErrorFile(StreamWriter writer)
		{
			bool written;
			try
			{
				writer.WriteLine("-------------------------------");
				writer.WriteLine(DateTime.Now.ToLongDateString());
				writer.WriteLine("-------------------------------");
				for (int i = 0; i < timeStampList.Count; i++)
				{
					// Indexing errorsLists with timeStampList's index relies on the two lists
					// having equal length, which SetError maintains.
					writer.WriteLine("{0}:      {1}", timeStampList[i], errorsLists[i]);
				}
				writer.WriteLine("-------------------------------");
			}
			catch (Exception)
			{
				written = false;
				return written;
			}
			written = true;
			return written;
		}

		/// <summary>
		/// Byte-for-byte image of the structure GetAttachedScannerInfo fills: 89 bytes at offsets
		/// 0–88, every field a single byte, so the marshaler adds no padding and applies no byte
		/// order. Multi-byte values such as lengths, ports and the year are split across named byte
		/// fields and must be put together by whoever reads them. FieldOffset fixes each position,
		/// so reordering fields in source is harmless but changing an offset breaks the mapping.
		/// </summary>
		[StructLayout(LayoutKind.Explicit)]
		public struct ScannerInfo
		{
			/// <summary>
			/// Command sits at offset 0 and Pad1 at offset 1, so the length pair starts at offset
			/// 2.
			/// </summary>
			[FieldOffset(0)]
			public byte Command;

			[FieldOffset(1)]
			public byte Pad1;

			/// <summary>
			/// LengthHi at offset 2 and LengthLo at offset 3 stay separate bytes; nothing in this
			/// struct combines them.
			/// </summary>
			[FieldOffset(2)]
			public byte LengthHi;

			[FieldOffset(3)]
			public byte LengthLo;

			/// <summary>
			/// Status at offset 4 and LockInterface at offset 5 are single raw bytes with no
			/// mapping to an enum here.
			/// </summary>
			[FieldOffset(4)]
			public byte Status;

			[FieldOffset(5)]
			public byte LockInterface;

			/// <summary>
			/// ScannerEthAddr1..6 cover offsets 6–11, the same count and order as
			/// SetRequiredScannerInfo's mac1..mac6 parameters.
			/// </summary>
			[FieldOffset(6)]
			public byte ScannerEthAddr1;

			[FieldOffset(7)]
			public byte ScannerEthAddr2;

			[FieldOffset(8)]
			public byte ScannerEthAddr3;

			[FieldOffset(9)]
			public byte ScannerEthAddr4;

			[FieldOffset(10)]
			public byte ScannerEthAddr5;

			[FieldOffset(11)]
			public byte ScannerEthAddr6;

			/// <summary>
			/// ScannerIpAddr1..4 cover offsets 12–15, the four-byte shape that PrinterConnect and
			/// GetPrintJobInfo also use for addresses.
			/// </summary>
			[FieldOffset(12)]
			public byte ScannerIpAddr1;

			[FieldOffset(13)]
			public byte ScannerIpAddr2;

			[FieldOffset(14)]
			public byte ScannerIpAddr3;

			[FieldOffset(15)]
			public byte ScannerIpAddr4;

			/// <summary>
			/// TcpCmdPort occupies offsets 16–17 and TcpDataPort offsets 18–19, each split into Hi
			/// and Lo byte fields.
			/// </summary>
			[FieldOffset(16)]
			public byte TcpCmdPortHi;

			[FieldOffset(17)]
			public byte TcpCmdPortLo;

			[FieldOffset(18)]
			public byte TcpDataPortHi;

			[FieldOffset(19)]
			public byte TcpDataPortLo;

			/// <summary>
			/// ModelName1..16 cover offsets 20–35 as raw bytes, not a managed string, so the
			/// marshaler does no text conversion on them.
			/// </summary>
			[FieldOffset(20)]
			public byte ModelName1;

			[FieldOffset(21)]
			public byte ModelName2;

			[FieldOffset(22)]
			public byte ModelName3;

			[FieldOffset(23)]
			public byte ModelName4;

			[FieldOffset(24)]
			public byte ModelName5;

			[FieldOffset(25)]
			public byte ModelName6;

			[FieldOffset(26)]
			public byte ModelName7;

			[FieldOffset(27)]
			public byte ModelName8;

			[FieldOffset(28)]
			public byte ModelName9;

			[FieldOffset(29)]
			public byte ModelName10;

			[FieldOffset(30)]
			public byte ModelName11;

			[FieldOffset(31)]
			public byte ModelName12;

			[FieldOffset(32)]
			public byte ModelName13;

			[FieldOffset(33)]
			public byte ModelName14;

			[FieldOffset(34)]
			public byte ModelName15;

			[FieldOffset(35)]
			public byte ModelName16;

			/// <summary>
			/// HostIpAddr1..4 cover offsets 36–39, the same four-byte shape as ScannerIpAddr.
			/// </summary>
			[FieldOffset(36)]
			public byte HostIpAddr1;

			[FieldOffset(37)]
			public byte HostIpAddr2;

			[FieldOffset(38)]
			public byte HostIpAddr3;

			[FieldOffset(39)]
			public byte HostIpAddr4;

			/// <summary>
			/// HostName1..40 fill offsets 40–79, a fixed 40-byte field left as raw bytes like
			/// ModelName.
			/// </summary>
			[FieldOffset(40)]
			public byte HostName1;

			[FieldOffset(41)]
			public byte HostName2;

			[FieldOffset(42)]
			public byte HostName3;

			[FieldOffset(43)]
			public byte HostName4;

			[FieldOffset(44)]
			public byte HostName5;

			[FieldOffset(45)]
			public byte HostName6;

			[FieldOffset(46)]
			public byte HostName7;

			[FieldOffset(47)]
			public byte HostName8;

			[FieldOffset(48)]
			public byte HostName9;

			[FieldOffset(49)]
			public byte HostName10;

			[FieldOffset(50)]
			public byte HostName11;

			[FieldOffset(51)]
			public byte HostName12;

			[FieldOffset(52)]
			public byte HostName13;

			[FieldOffset(53)]
			public byte HostName14;

			[FieldOffset(54)]
			public byte HostName15;

			[FieldOffset(55)]
			public byte HostName16;

			[FieldOffset(56)]
			public byte HostName17;

			[FieldOffset(57)]
			public byte HostName18;

			[FieldOffset(58)]
			public byte HostName19;

			[FieldOffset(59)]
			public byte HostName20;

			[FieldOffset(60)]
			public byte HostName21;

			[FieldOffset(61)]
			public byte HostName22;

			[FieldOffset(62)]
			public byte HostName23;

			[FieldOffset(63)]
			public byte HostName24;

			[FieldOffset(64)]
			public byte HostName25;

			[FieldOffset(65)]
			public byte HostName26;

			[FieldOffset(66)]
			public byte HostName27;

			[FieldOffset(67)]
			public byte HostName28;

			[FieldOffset(68)]
			public byte HostName29;

			[FieldOffset(69)]
			public byte HostName30;

			[FieldOffset(70)]
			public byte HostName31;

			[FieldOffset(71)]
			public byte HostName32;

			[FieldOffset(72)]
			public byte HostName33;

			[FieldOffset(73)]
			public byte HostName34;

			[FieldOffset(74)]
			public byte HostName35;

			[FieldOffset(75)]
			public byte HostName36;

			[FieldOffset(76)]
			public byte HostName37;

			[FieldOffset(77)]
			public byte HostName38;

			[FieldOffset(78)]
			public byte HostName39;

			[FieldOffset(79)]
			public byte HostName40;

			/// <summary>
			/// Year1 and Year2 at offsets 80–81 hold the year across two bytes, and combining them
			/// is left to the reader.
			/// </summary>
			[FieldOffset(80)]
			public byte Year1;

			[FieldOffset(81)]
			public byte Year2;

			/// <summary>
			/// Day at offset 82 comes before Month at offset 83, the same day-before-month order
			/// SetTimeStamp takes.
			/// </summary>
			[FieldOffset(82)]
			public byte Day;

			[FieldOffset(83)]
			public byte Month;

			/// <summary>
			/// Weekday at offset 84 sits between the date bytes and Hour, Minute and Second at
			/// offsets 85–87.
			/// </summary>
			[FieldOffset(84)]
			public byte Weekday;

			[FieldOffset(85)]
			public byte Hour;

			[FieldOffset(86)]
			public byte Minute;

			[FieldOffset(87)]
			public byte Second;

			/// <summary>
			/// This is the last field, at offset 88, which gives the struct its 89-byte size.
			/// Marshal.SizeOf(typeof(ScannerInfo)) returns 89 as long as no larger offset is added.
			/// </summary>
			[FieldOffset(88)]
			public byte HundredsOfSecond;
		}

		/// <summary>
		/// Layout of the reply passed by reference to DllUDPSlaveCallback: 797 bytes at offsets
		/// 0–796, all single bytes. ModelName11 and scanLength2 share offset 12, so they are two
		/// names for one byte and writing either changes the other. From offset 37 come nine
		/// 40-byte printerFavourites blocks A–I (37–396), then ten 40-byte pcFavourites blocks A–J
		/// (397–796).
		/// </summary>
		[StructLayout(LayoutKind.Explicit)]
		public struct UDPSlaveType
		{
			/// <summary>
			/// Command at offset 0 and Status at offset 1 come first, the same leading Command byte
			/// ScannerInfo has, though the rest of the layouts differ.
			/// </summary>
			[FieldOffset(0)]
			public byte Command;

			[FieldOffset(1)]
			public byte Status;

			/// <summary>
			/// ModelName1..11 cover offsets 2–12, shorter than ScannerInfo's 16-byte name, and the
			/// last byte overlaps scanLength2.
			/// </summary>
			[FieldOffset(2)]
			public byte ModelName1;

			[FieldOffset(3)]
			public byte ModelName2;

			[FieldOffset(4)]
			public byte ModelName3;

			[FieldOffset(5)]
			public byte ModelName4;

			[FieldOffset(6)]
			public byte ModelName5;

			[FieldOffset(7)]
			public byte ModelName6;

			[FieldOffset(8)]
			public byte ModelName7;

			[FieldOffset(9)]
			public byte ModelName8;

			[FieldOffset(10)]
			public byte ModelName9;

			[FieldOffset(11)]
			public byte ModelName10;

			[FieldOffset(12)]
			public byte ModelName11;

			/// <summary>
			/// Explicit offset 12 overlaps ModelName11, and scanLength2..5 cover offsets 12–15.
			/// This struct has no scanLength1 field.
			/// </summary>
			[FieldOffset(12)]
			public byte scanLength2;

			[FieldOffset(13)]
			public byte scanLength3;

			[FieldOffset(14)]
			public byte scanLength4;

			[FieldOffset(15)]
			public byte scanLength5;

			/// <summary>
			/// noScans1..4 cover offsets 16–19 and noCopies1..4 cover offsets 20–23. These
			/// four-byte groups stay as separate bytes, with no byte order defined here for
			/// combining them.
			/// </summary>
			[FieldOffset(16)]
			public byte noScans1;

			[FieldOffset(17)]
			public byte noScans2;

			[FieldOffset(18)]
			public byte noScans3;

			[FieldOffset(19)]
			public byte noScans4;

			[FieldOffset(20)]
			public byte noCopies1;

			[FieldOffset(21)]
			public byte noCopies2;

			[FieldOffset(22)]
			public byte noCopies3;

			[FieldOffset(23)]
			public byte noCopies4;

			/// <summary>
			/// fWVersion1..3 cover offsets 24–26, three raw bytes.
			/// </summary>
			[FieldOffset(24)]
			public byte fWVersion1;

			[FieldOffset(25)]
			public byte fWVersion2;

			[FieldOffset(26)]
			public byte fWVersion3;

			/// <summary>
			/// errors1..10 cover offsets 27–36, ten single bytes, ending just before the favourites
			/// blocks.
			/// </summary>
			[FieldOffset(27)]
			public byte errors1;

			[FieldOffset(28)]
			public byte errors2;

			[FieldOffset(29)]
			public byte errors3;

			[FieldOffset(30)]
			public byte errors4;

			[FieldOffset(31)]
			public byte errors5;

			[FieldOffset(32)]
			public byte errors6;

			[FieldOffset(33)]
			public byte errors7;

			[FieldOffset(34)]
			public byte errors8;

			[FieldOffset(35)]
			public byte errors9;

			[FieldOffset(36)]
			public byte errors10;

			/// <summary>
			/// printerFavouritesA01..A40 form the first 40-byte block, at offsets 37–76. Each later
			/// letter starts 40 bytes after the previous one, so block k, counting A as 0, starts
			/// at 37 + 40k; for example, C starts at 37 + 80 = 117.
			/// </summary>
			[FieldOffset(37)]
			public byte printerFavouritesA01;

			[FieldOffset(38)]
			public byte printerFavouritesA02;

			[FieldOffset(39)]
			public byte printerFavouritesA03;

			[FieldOffset(40)]
			public byte printerFavouritesA04;

			[FieldOffset(41)]
			public byte printerFavouritesA05;

			[FieldOffset(42)]
			public byte printerFavouritesA06;

			[FieldOffset(43)]
			public byte printerFavouritesA07;

			[FieldOffset(44)]
			public byte printerFavouritesA08;

			[FieldOffset(45)]
			public byte printerFavouritesA09;

			[FieldOffset(46)]
			public byte printerFavouritesA10;

			[FieldOffset(47)]
			public byte printerFavouritesA11;

			[FieldOffset(48)]
			public byte printerFavouritesA12;

			[FieldOffset(49)]
			public byte printerFavouritesA13;

			[FieldOffset(50)]
			public byte printerFavouritesA14;

			[FieldOffset(51)]
			public byte printerFavouritesA15;

			[FieldOffset(52)]
			public byte printerFavouritesA16;

			[FieldOffset(53)]
			public byte printerFavouritesA17;

			[FieldOffset(54)]
			public byte printerFavouritesA18;

			[FieldOffset(55)]
			public byte printerFavouritesA19;

			[FieldOffset(56)]
			public byte printerFavouritesA20;

			[FieldOffset(57)]
			public byte printerFavouritesA21;

			[FieldOffset(58)]
			public byte printerFavouritesA22;

			[FieldOffset(59)]
			public byte printerFavouritesA23;

			[FieldOffset(60)]
			public byte printerFavouritesA24;

			[FieldOffset(61)]
			public byte printerFavouritesA25;

			[FieldOffset(62)]
			public byte printerFavouritesA26;

			[FieldOffset(63)]
			public byte printerFavouritesA27;

			[FieldOffset(64)]
			public byte printerFavouritesA28;

			[FieldOffset(65)]
			public byte printerFavouritesA29;

			[FieldOffset(66)]
			public byte printerFavouritesA30;

			[FieldOffset(67)]
			public byte printerFavouritesA31;

			[FieldOffset(68)]
			public byte printerFavouritesA32;

			[FieldOffset(69)]
			public byte printerFavouritesA33;

			[FieldOffset(70)]
			public byte printerFavouritesA34;

			[FieldOffset(71)]
			public byte printerFavouritesA35;

			[FieldOffset(72)]
			public byte printerFavouritesA36;

			[FieldOffset(73)]
			public byte printerFavouritesA37;

			[FieldOffset(74)]
			public byte printerFavouritesA38;

			[FieldOffset(75)]
			public byte printerFavouritesA39;

			[FieldOffset(76)]
			public byte printerFavouritesA40;

			/// <summary>
			/// Block B covers offsets 77–116 (37 + 40×1).
			/// </summary>
			[FieldOffset(77)]
			public byte printerFavouritesB01;

			[FieldOffset(78)]
			public byte printerFavouritesB02;

			[FieldOffset(79)]
			public byte printerFavouritesB03;

			[FieldOffset(80)]
			public byte printerFavouritesB04;

			[FieldOffset(81)]
			public byte printerFavouritesB05;

			[FieldOffset(82)]
			public byte printerFavouritesB06;

			[FieldOffset(83)]
			public byte printerFavouritesB07;

			[FieldOffset(84)]
			public byte printerFavouritesB08;

			[FieldOffset(85)]
			public byte printerFavouritesB09;

			[FieldOffset(86)]
			public byte printerFavouritesB10;

			[FieldOffset(87)]
			public byte printerFavouritesB11;

			[FieldOffset(88)]
			public byte printerFavouritesB12;

			[FieldOffset(89)]
			public byte printerFavouritesB13;

			[FieldOffset(90)]
			public byte printerFavouritesB14;

			[FieldOffset(91)]
			public byte printerFavouritesB15;

			[FieldOffset(92)]
			public byte printerFavouritesB16;

			[FieldOffset(93)]
			public byte printerFavouritesB17;

			[FieldOffset(94)]
			public byte printerFavouritesB18;

			[FieldOffset(95)]
			public byte printerFavouritesB19;

			[FieldOffset(96)]
			public byte printerFavouritesB20;

			[FieldOffset(97)]
			public byte printerFavouritesB21;

			[FieldOffset(98)]
			public byte printerFavouritesB22;

			[FieldOffset(99)]
			public byte printerFavouritesB23;

			[FieldOffset(100)]
			public byte printerFavouritesB24;

			[FieldOffset(101)]
			public byte printerFavouritesB25;

			[FieldOffset(102)]
			public byte printerFavouritesB26;

			[FieldOffset(103)]
			public byte printerFavouritesB27;

			[FieldOffset(104)]
			public byte printerFavouritesB28;

			[FieldOffset(105)]
			public byte printerFavouritesB29;

			[FieldOffset(106)]
			public byte printerFavouritesB30;

			[FieldOffset(107)]
			public byte printerFavouritesB31;

			[FieldOffset(108)]
			public byte printerFavouritesB32;

			[FieldOffset(109)]
			public byte printerFavouritesB33;

			[FieldOffset(110)]
			public byte printerFavouritesB34;

			[FieldOffset(111)]
			public byte printerFavouritesB35;

			[FieldOffset(112)]
			public byte printerFavouritesB36;

			[FieldOffset(113)]
			public byte printerFavouritesB37;

			[FieldOffset(114)]
			public byte printerFavouritesB38;

			[FieldOffset(115)]
			public byte printerFavouritesB39;

			[FieldOffset(116)]
			public byte printerFavouritesB40;

			/// <summary>
			/// Block C covers offsets 117–156 (37 + 40×2).
			/// </summary>
			[FieldOffset(117)]
			public byte printerFavouritesC01;

			[FieldOffset(118)]
			public byte printerFavouritesC02;

			[FieldOffset(119)]
			public byte printerFavouritesC03;

			[FieldOffset(120)]
			public byte printerFavouritesC04;

			[FieldOffset(121)]
			public byte printerFavouritesC05;

			[FieldOffset(122)]
			public byte printerFavouritesC06;

			[FieldOffset(123)]
			public byte printerFavouritesC07;

			[FieldOffset(124)]
			public byte printerFavouritesC08;

			[FieldOffset(125)]
			public byte printerFavouritesC09;

			[FieldOffset(126)]
			public byte printerFavouritesC10;

			[FieldOffset(127)]
			public byte printerFavouritesC11;

			[FieldOffset(128)]
			public byte printerFavouritesC12;

			[FieldOffset(129)]
			public byte printerFavouritesC13;

			[FieldOffset(130)]
			public byte printerFavouritesC14;

			[FieldOffset(131)]
			public byte printerFavouritesC15;

			[FieldOffset(132)]
			public byte printerFavouritesC16;

			[FieldOffset(133)]
			public byte printerFavouritesC17;

			[FieldOffset(134)]
			public byte printerFavouritesC18;

			[FieldOffset(135)]
			public byte printerFavouritesC19;

			[FieldOffset(136)]
			public byte printerFavouritesC20;

			[FieldOffset(137)]
			public byte printerFavouritesC21;

			[FieldOffset(138)]
			public byte printerFavouritesC22;

			[FieldOffset(139)]
			public byte printerFavouritesC23;

			[FieldOffset(140)]
			public byte printerFavouritesC24;

			[FieldOffset(141)]
			public byte printerFavouritesC25;

			[FieldOffset(142)]
			public byte printerFavouritesC26;

			[FieldOffset(143)]
			public byte printerFavouritesC27;

			[FieldOffset(144)]
			public byte printerFavouritesC28;

			[FieldOffset(145)]
			public byte printerFavouritesC29;

			[FieldOffset(146)]
			public byte printerFavouritesC30;

			[FieldOffset(147)]
			public byte printerFavouritesC31;

			[FieldOffset(148)]
			public byte printerFavouritesC32;

			[FieldOffset(149)]
			public byte printerFavouritesC33;

			[FieldOffset(150)]
			public byte printerFavouritesC34;

			[FieldOffset(151)]
			public byte printerFavouritesC35;

			[FieldOffset(152)]
			public byte printerFavouritesC36;

			[FieldOffset(153)]
			public byte printerFavouritesC37;

			[FieldOffset(154)]
			public byte printerFavouritesC38;

			[FieldOffset(155)]
			public byte printerFavouritesC39;

			[FieldOffset(156)]
			public byte printerFavouritesC40;

			/// <summary>
			/// Block D covers offsets 157–196 (37 + 40×3).
			/// </summary>
			[FieldOffset(157)]
			public byte printerFavouritesD01;

			[FieldOffset(158)]
			public byte printerFavouritesD02;

			[FieldOffset(159)]
			public byte printerFavouritesD03;

			[FieldOffset(160)]
			public byte printerFavouritesD04;

			[FieldOffset(161)]
			public byte printerFavouritesD05;

			[FieldOffset(162)]
			public byte printerFavouritesD06;

			[FieldOffset(163)]
			public byte printerFavouritesD07;

			[FieldOffset(164)]
			public byte printerFavouritesD08;

			[FieldOffset(165)]
			public byte printerFavouritesD09;

			[FieldOffset(166)]
			public byte printerFavouritesD10;

			[FieldOffset(167)]
			public byte printerFavouritesD11;

			[FieldOffset(168)]
			public byte printerFavouritesD12;

			[FieldOffset(169)]
			public byte printerFavouritesD13;

			[FieldOffset(170)]
			public byte printerFavouritesD14;

			[FieldOffset(171)]
			public byte printerFavouritesD15;

			[FieldOffset(172)]
			public byte printerFavouritesD16;

			[FieldOffset(173)]
			public byte printerFavouritesD17;

			[FieldOffset(174)]
			public byte printerFavouritesD18;

			[FieldOffset(175)]
			public byte printerFavouritesD19;

			[FieldOffset(176)]
			public byte printerFavouritesD20;

			[FieldOffset(177)]
			public byte printerFavouritesD21;

			[FieldOffset(178)]
			public byte printerFavouritesD22;

			[FieldOffset(179)]
			public byte printerFavouritesD23;

			[FieldOffset(180)]
			public byte printerFavouritesD24;

			[FieldOffset(181)]
			public byte printerFavouritesD25;

			[FieldOffset(182)]
			public byte printerFavouritesD26;

			[FieldOffset(183)]
			public byte printerFavouritesD27;

			[FieldOffset(184)]
			public byte printerFavouritesD28;

			[FieldOffset(185)]
			public byte printerFavouritesD29;

			[FieldOffset(186)]
			public byte printerFavouritesD30;

			[FieldOffset(187)]
			public byte printerFavouritesD31;

			[FieldOffset(188)]
			public byte printerFavouritesD32;

			[FieldOffset(189)]
			public byte printerFavouritesD33;

			[FieldOffset(190)]
			public byte printerFavouritesD34;

			[FieldOffset(191)]
			public byte printerFavouritesD35;

			[FieldOffset(192)]
			public byte printerFavouritesD36;

			[FieldOffset(193)]
			public byte printerFavouritesD37;

			[FieldOffset(194)]
			public byte printerFavouritesD38;

			[FieldOffset(195)]
			public byte printerFavouritesD39;

			[FieldOffset(196)]
			public byte printerFavouritesD40;

			/// <summary>
			/// Block E covers offsets 197–236 (37 + 40×4).
			/// </summary>
			[FieldOffset(197)]
			public byte printerFavouritesE01;

			[FieldOffset(198)]
			public byte printerFavouritesE02;

			[FieldOffset(199)]
			public byte printerFavouritesE03;

			[FieldOffset(200)]
			public byte printerFavouritesE04;

			[FieldOffset(201)]
			public byte printerFavouritesE05;

			[FieldOffset(202)]
			public byte printerFavouritesE06;

			[FieldOffset(203)]
			public byte printerFavouritesE07;

			[FieldOffset(204)]
			public byte printerFavouritesE08;

			[FieldOffset(205)]
			public byte printerFavouritesE09;

			[FieldOffset(206)]
			public byte printerFavouritesE10;

			[FieldOffset(207)]
			public byte printerFavouritesE11;

			[FieldOffset(208)]
			public byte printerFavouritesE12;

			[FieldOffset(209)]
			public byte printerFavouritesE13;

			[FieldOffset(210)]
			public byte printerFavouritesE14;

			[FieldOffset(211)]
			public byte printerFavouritesE15;

			[FieldOffset(212)]
			public byte printerFavouritesE16;

			[FieldOffset(213)]
			public byte printerFavouritesE17;

			[FieldOffset(214)]
			public byte printerFavouritesE18;

			[FieldOffset(215)]
			public byte printerFavouritesE19;

			[FieldOffset(216)]
			public byte printerFavouritesE20;

			[FieldOffset(217)]
			public byte printerFavouritesE21;

			[FieldOffset(218)]
			public byte printerFavouritesE22;

			[FieldOffset(219)]
			public byte printerFavouritesE23;

			[FieldOffset(220)]
			public byte printerFavouritesE24;

			[FieldOffset(221)]
			public byte printerFavouritesE25;

			[FieldOffset(222)]
			public byte printerFavouritesE26;

			[FieldOffset(223)]
			public byte printerFavouritesE27;

			[FieldOffset(224)]
			public byte printerFavouritesE28;

			[FieldOffset(225)]
			public byte printerFavouritesE29;

			[FieldOffset(226)]
			public byte printerFavouritesE30;

			[FieldOffset(227)]
			public byte printerFavouritesE31;

			[FieldOffset(228)]
			public byte printerFavouritesE32;

			[FieldOffset(229)]
			public byte printerFavouritesE33;

			[FieldOffset(230)]
			public byte printerFavouritesE34;

			[FieldOffset(231)]
			public byte printerFavouritesE35;

			[FieldOffset(232)]
			public byte printerFavouritesE36;

			[FieldOffset(233)]
			public byte printerFavouritesE37;

			[FieldOffset(234)]
			public byte printerFavouritesE38;

			[FieldOffset(235)]
			public byte printerFavouritesE39;

			[FieldOffset(236)]
			public byte printerFavouritesE40;

			/// <summary>
			/// Block F covers offsets 237–276 (37 + 40×5).
			/// </summary>
			[FieldOffset(237)]
			public byte printerFavouritesF01;

			[FieldOffset(238)]
			public byte printerFavouritesF02;

			[FieldOffset(239)]
			public byte printerFavouritesF03;

			[FieldOffset(240)]
			public byte printerFavouritesF04;

			[FieldOffset(241)]
			public byte printerFavouritesF05;

			[FieldOffset(242)]
			public byte printerFavouritesF06;

			[FieldOffset(243)]
			public byte printerFavouritesF07;

			[FieldOffset(244)]
			public byte printerFavouritesF08;

			[FieldOffset(245)]
			public byte printerFavouritesF09;

			[FieldOffset(246)]
			public byte printerFavouritesF10;

			[FieldOffset(247)]
			public byte printerFavouritesF11;

			[FieldOffset(248)]
			public byte printerFavouritesF12;

			[FieldOffset(249)]
			public byte printerFavouritesF13;

			[FieldOffset(250)]
			public byte printerFavouritesF14;

			[FieldOffset(251)]
			public byte printerFavouritesF15;

			[FieldOffset(252)]
			public byte printerFavouritesF16;

			[FieldOffset(253)]
			public byte printerFavouritesF17;

			[FieldOffset(254)]
			public byte printerFavouritesF18;

			[FieldOffset(255)]
			public byte printerFavouritesF19;

			[FieldOffset(256)]
			public byte printerFavouritesF20;

			[FieldOffset(257)]
			public byte printerFavouritesF21;

			[FieldOffset(258)]
			public byte printerFavouritesF22;

			[FieldOffset(259)]
			public byte printerFavouritesF23;

			[FieldOffset(260)]
			public byte printerFavouritesF24;

			[FieldOffset(261)]
			public byte printerFavouritesF25;

			[FieldOffset(262)]
			public byte printerFavouritesF26;

			[FieldOffset(263)]
			public byte printerFavouritesF27;

			[FieldOffset(264)]
			public byte printerFavouritesF28;

			[FieldOffset(265)]
			public byte printerFavouritesF29;

			[FieldOffset(266)]
			public byte printerFavouritesF30;

			[FieldOffset(267)]
			public byte printerFavouritesF31;

			[FieldOffset(268)]
			public byte printerFavouritesF32;

			[FieldOffset(269)]
			public byte printerFavouritesF33;

			[FieldOffset(270)]
			public byte printerFavouritesF34;

			[FieldOffset(271)]
			public byte printerFavouritesF35;

			[FieldOffset(272)]
			public byte printerFavouritesF36;

			[FieldOffset(273)]
			public byte printerFavouritesF37;

			[FieldOffset(274)]
			public byte printerFavouritesF38;

			[FieldOffset(275)]
			public byte printerFavouritesF39;

			[FieldOffset(276)]
			public byte printerFavouritesF40;

			/// <summary>
			/// Block G covers offsets 277–316 (37 + 40×6).
			/// </summary>
			[FieldOffset(277)]
			public byte printerFavouritesG01;

			[FieldOffset(278)]
			public byte printerFavouritesG02;

			[FieldOffset(279)]
			public byte printerFavouritesG03;

			[FieldOffset(280)]
			public byte printerFavouritesG04;

			[FieldOffset(281)]
			public byte printerFavouritesG05;

			[FieldOffset(282)]
			public byte printerFavouritesG06;

			[FieldOffset(283)]
			public byte printerFavouritesG07;

			[FieldOffset(284)]
			public byte printerFavouritesG08;

			[FieldOffset(285)]
			public byte printerFavouritesG09;

			[FieldOffset(286)]
			public byte printerFavouritesG10;

			[FieldOffset(287)]
			public byte printerFavouritesG11;

			[FieldOffset(288)]
			public byte printerFavouritesG12;

			[FieldOffset(289)]
			public byte printerFavouritesG13;

			[FieldOffset(290)]
			public byte printerFavouritesG14;

			[FieldOffset(291)]
			public byte printerFavouritesG15;

			[FieldOffset(292)]
			public byte printerFavouritesG16;

			[FieldOffset(293)]
			public byte printerFavouritesG17;

			[FieldOffset(294)]
			public byte printerFavouritesG18;

			[FieldOffset(295)]
			public byte printerFavouritesG19;

			[FieldOffset(296)]
			public byte printerFavouritesG20;

			[FieldOffset(297)]
			public byte printerFavouritesG21;

			[FieldOffset(298)]
			public byte printerFavouritesG22;

			[FieldOffset(299)]
			public byte printerFavouritesG23;

			[FieldOffset(300)]
			public byte printerFavouritesG24;

			[FieldOffset(301)]
			public byte printerFavouritesG25;

			[FieldOffset(302)]
			public byte printerFavouritesG26;

			[FieldOffset(303)]
			public byte printerFavouritesG27;

			[FieldOffset(304)]
			public byte printerFavouritesG28;

			[FieldOffset(305)]
			public byte printerFavouritesG29;

			[FieldOffset(306)]
			public byte printerFavouritesG30;

			[FieldOffset(307)]
			public byte printerFavouritesG31;

			[FieldOffset(308)]
			public byte printerFavouritesG32;

			[FieldOffset(309)]
			public byte printerFavouritesG33;

			[FieldOffset(310)]
			public byte printerFavouritesG34;

			[FieldOffset(311)]
			public byte printerFavouritesG35;

			[FieldOffset(312)]
			public byte printerFavouritesG36;

			[FieldOffset(313)]
			public byte printerFavouritesG37;

			[FieldOffset(314)]
			public byte printerFavouritesG38;

			[FieldOffset(315)]
			public byte printerFavouritesG39;

			[FieldOffset(316)]
			public byte printerFavouritesG40;

			/// <summary>
			/// Block H covers offsets 317–356 (37 + 40×7).
			/// </summary>
			[FieldOffset(317)]
			public byte printerFavouritesH01;

			[FieldOffset(318)]
			public byte printerFavouritesH02;

			[FieldOffset(319)]
			public byte printerFavouritesH03;

			[FieldOffset(320)]
			public byte printerFavouritesH04;

			[FieldOffset(321)]
			public byte printerFavouritesH05;

			[FieldOffset(322)]
			public byte printerFavouritesH06;

			[FieldOffset(323)]
			public byte printerFavouritesH07;

			[FieldOffset(324)]
			public byte printerFavouritesH08;

			[FieldOffset(325)]
			public byte printerFavouritesH09;

			[FieldOffset(326)]
			public byte printerFavouritesH10;

			[FieldOffset(327)]
			public byte printerFavouritesH11;

			[FieldOffset(328)]
			public byte printerFavouritesH12;

			[FieldOffset(329)]
			public byte printerFavouritesH13;

			[FieldOffset(330)]
			public byte printerFavouritesH14;

			[FieldOffset(331)]
			public byte printerFavouritesH15;

			[FieldOffset(332)]
			public byte printerFavouritesH16;

			[FieldOffset(333)]
			public byte printerFavouritesH17;

			[FieldOffset(334)]
			public byte printerFavouritesH18;

			[FieldOffset(335)]
			public byte printerFavouritesH19;

			[FieldOffset(336)]
			public byte printerFavouritesH20;

			[FieldOffset(337)]
			public byte printerFavouritesH21;

			[FieldOffset(338)]
			public byte printerFavouritesH22;

			[FieldOffset(339)]
			public byte printerFavouritesH23;

			[FieldOffset(340)]
			public byte printerFavouritesH24;

			[FieldOffset(341)]
			public byte printerFavouritesH25;

			[FieldOffset(342)]
			public byte printerFavouritesH26;

			[FieldOffset(343)]
			public byte printerFavouritesH27;

			[FieldOffset(344)]
			public byte printerFavouritesH28;

			[FieldOffset(345)]
			public byte printerFavouritesH29;

			[FieldOffset(346)]
			public byte printerFavouritesH30;

			[FieldOffset(347)]
			public byte printerFavouritesH31;

			[FieldOffset(348)]
			public byte printerFavouritesH32;

			[FieldOffset(349)]
			public byte printerFavouritesH33;

			[FieldOffset(350)]
			public byte printerFavouritesH34;

			[FieldOffset(351)]
			public byte printerFavouritesH35;

			[FieldOffset(352)]
			public byte printerFavouritesH36;

			[FieldOffset(353)]
			public byte printerFavouritesH37;

			[FieldOffset(354)]
			public byte printerFavouritesH38;

			[FieldOffset(355)]
			public byte printerFavouritesH39;

			[FieldOffset(356)]
			public byte printerFavouritesH40;

			[FieldOffset(357)]
			public byte printerFavouritesI01;

			[FieldOffset(358)]
			public byte printerFavouritesI02;

			[FieldOffset(359)]
			public byte printerFavouritesI03;

			[FieldOffset(360)]
			public byte printerFavouritesI04;

			[FieldOffset(361)]
			public byte printerFavouritesI05;

			[FieldOffset(362)]
			public byte printerFavouritesI06;

			[FieldOffset(363)]
			public byte printerFavouritesI07;

			[FieldOffset(364)]
			public byte printerFavouritesI08;

			[FieldOffset(365)]
			public byte printerFavouritesI09;

			[FieldOffset(366)]
			public byte printerFavouritesI10;

			[FieldOffset(367)]
			public byte printerFavouritesI11;

			[FieldOffset(368)]
			public byte printerFavouritesI12;

			[FieldOffset(369)]
			public byte printerFavouritesI13;

			[FieldOffset(370)]
			public byte printerFavouritesI14;

			[FieldOffset(371)]
			public byte printerFavouritesI15;

			[FieldOffset(372)]
			public byte printerFavouritesI16;

			[FieldOffset(373)]
			public byte printerFavouritesI17;

			[FieldOffset(374)]
			public byte printerFavouritesI18;

			[FieldOffset(375)]
			public byte printerFavouritesI19;

			[FieldOffset(376)]
			public byte printerFavouritesI20;

			[FieldOffset(377)]
			public byte printerFavouritesI21;

			[FieldOffset(378)]
			public byte printerFavouritesI22;

			[FieldOffset(379)]
			public byte printerFavouritesI23;

			[FieldOffset(380)]
			public byte printerFavouritesI24;

			[FieldOffset(381)]
			public byte printerFavouritesI25;

			[FieldOffset(382)]
			public byte printerFavouritesI26;

			[FieldOffset(383)]
			public byte printerFavouritesI27;

			[FieldOffset(384)]
			public byte printerFavouritesI28;

			[FieldOffset(385)]
			public byte printerFavouritesI29;

			[FieldOffset(386)]
			public byte printerFavouritesI30;

			[FieldOffset(387)]
			public byte printerFavouritesI31;

			[FieldOffset(388)]
			public byte printerFavouritesI32;

			[FieldOffset(389)]
			public byte printerFavouritesI33;

			[FieldOffset(390)]
			public byte printerFavouritesI34;

			[FieldOffset(391)]
			public byte printerFavouritesI35;

			[FieldOffset(392)]
			public byte printerFavouritesI36;

			[FieldOffset(393)]
			public byte printerFavouritesI37;

			[FieldOffset(394)]
			public byte printerFavouritesI38;

			[FieldOffset(395)]
			public byte printerFavouritesI39;

			[FieldOffset(396)]
			public byte printerFavouritesI40;

			/// <summary>
			/// The pcFavourites blocks follow the printer blocks with the same 40-byte stride:
			/// block k, counting A as 0, starts at 397 + 40k. Block A covers offsets 397–436.
			/// </summary>
			[FieldOffset(397)]
			public byte pcFavouritesA01;

			[FieldOffset(398)]
			public byte pcFavouritesA02;

			[FieldOffset(399)]
			public byte pcFavouritesA03;

			[FieldOffset(400)]
			public byte pcFavouritesA04;

			[FieldOffset(401)]
			public byte pcFavouritesA05;

			[FieldOffset(402)]
			public byte pcFavouritesA06;

			[FieldOffset(403)]
			public byte pcFavouritesA07;

			[FieldOffset(404)]
			public byte pcFavouritesA08;

			[FieldOffset(405)]
			public byte pcFavouritesA09;

			[FieldOffset(406)]
			public byte pcFavouritesA10;

			[FieldOffset(407)]
			public byte pcFavouritesA11;

			[FieldOffset(408)]
			public byte pcFavouritesA12;

			[FieldOffset(409)]
			public byte pcFavouritesA13;

			[FieldOffset(410)]
			public byte pcFavouritesA14;

			[FieldOffset(411)]
			public byte pcFavouritesA15;

			[FieldOffset(412)]
			public byte pcFavouritesA16;

			[FieldOffset(413)]
			public byte pcFavouritesA17;

			[FieldOffset(414)]
			public byte pcFavouritesA18;

			[FieldOffset(415)]
			public byte pcFavouritesA19;

			[FieldOffset(416)]
			public byte pcFavouritesA20;

			[FieldOffset(417)]
			public byte pcFavouritesA21;

			[FieldOffset(418)]
			public byte pcFavouritesA22;

			[FieldOffset(419)]
			public byte pcFavouritesA23;

			[FieldOffset(420)]
			public byte pcFavouritesA24;

			[FieldOffset(421)]
			public byte pcFavouritesA25;

			[FieldOffset(422)]
			public byte pcFavouritesA26;

			[FieldOffset(423)]
			public byte pcFavouritesA27;

			[FieldOffset(424)]
			public byte pcFavouritesA28;

			[FieldOffset(425)]
			public byte pcFavouritesA29;

			[FieldOffset(426)]
			public byte pcFavouritesA30;

			[FieldOffset(427)]
			public byte pcFavouritesA31;

			[FieldOffset(428)]
			public byte pcFavouritesA32;

			[FieldOffset(429)]
			public byte pcFavouritesA33;

			[FieldOffset(430)]
			public byte pcFavouritesA34;

			[FieldOffset(431)]
			public byte pcFavouritesA35;

			[FieldOffset(432)]
			public byte pcFavouritesA36;

			[FieldOffset(433)]
			public byte pcFavouritesA37;

			[FieldOffset(434)]
			public byte pcFavouritesA38;

			[FieldOffset(435)]
			public byte pcFavouritesA39;

			[FieldOffset(436)]
			public byte pcFavouritesA40;

			/// <summary>
			/// Block B covers offsets 437–476 (397 + 40×1).
			/// </summary>
			[FieldOffset(437)]
			public byte pcFavouritesB01;

			[FieldOffset(438)]
			public byte pcFavouritesB02;

			[FieldOffset(439)]
			public byte pcFavouritesB03;

			[FieldOffset(440)]
			public byte pcFavouritesB04;

			[FieldOffset(441)]
			public byte pcFavouritesB05;

			[FieldOffset(442)]
			public byte pcFavouritesB06;

			[FieldOffset(443)]
			public byte pcFavouritesB07;

			[FieldOffset(444)]
			public byte pcFavouritesB08;

			[FieldOffset(445)]
			public byte pcFavouritesB09;

			[FieldOffset(446)]
			public byte pcFavouritesB10;

			[FieldOffset(447)]
			public byte pcFavouritesB11;

			[FieldOffset(448)]
			public byte pcFavouritesB12;

			[FieldOffset(449)]
			public byte pcFavouritesB13;

			[FieldOffset(450)]
			public byte pcFavouritesB14;

			[FieldOffset(451)]
			public byte pcFavouritesB15;

			[FieldOffset(452)]
			public byte pcFavouritesB16;

			[FieldOffset(453)]
			public byte pcFavouritesB17;

			[FieldOffset(454)]
			public byte pcFavouritesB18;

			[FieldOffset(455)]
			public byte pcFavouritesB19;

			[FieldOffset(456)]
			public byte pcFavouritesB20;

			[FieldOffset(457)]
			public byte pcFavouritesB21;

			[FieldOffset(458)]
			public byte pcFavouritesB22;

			[FieldOffset(459)]
			public byte pcFavouritesB23;

			[FieldOffset(460)]
			public byte pcFavouritesB24;

			[FieldOffset(461)]
			public byte pcFavouritesB25;

			[FieldOffset(462)]
			public byte pcFavouritesB26;

			[FieldOffset(463)]
			public byte pcFavouritesB27;

			[FieldOffset(464)]
			public byte pcFavouritesB28;

			[FieldOffset(465)]
			public byte pcFavouritesB29;

			[FieldOffset(466)]
			public byte pcFavouritesB30;

			[FieldOffset(467)]
			public byte pcFavouritesB31;

			[FieldOffset(468)]
			public byte pcFavouritesB32;

			[FieldOffset(469)]
			public byte pcFavouritesB33;

			[FieldOffset(470)]
			public byte pcFavouritesB34;

			[FieldOffset(471)]
			public byte pcFavouritesB35;

			[FieldOffset(472)]
			public byte pcFavouritesB36;

			[FieldOffset(473)]
			public byte pcFavouritesB37;

			[FieldOffset(474)]
			public byte pcFavouritesB38;

			[FieldOffset(475)]
			public byte pcFavouritesB39;

			[FieldOffset(476)]
			public byte pcFavouritesB40;

			/// <summary>
			/// Block C covers offsets 477–516 (397 + 40×2).
			/// </summary>
			[FieldOffset(477)]
			public byte pcFavouritesC01;

			[FieldOffset(478)]
			public byte pcFavouritesC02;

			[FieldOffset(479)]
			public byte pcFavouritesC03;

			[FieldOffset(480)]
			public byte pcFavouritesC04;

			[FieldOffset(481)]
			public byte pcFavouritesC05;

			[FieldOffset(482)]
			public byte pcFavouritesC06;

			[FieldOffset(483)]
			public byte pcFavouritesC07;

			[FieldOffset(484)]
			public byte pcFavouritesC08;

			[FieldOffset(485)]
			public byte pcFavouritesC09;

			[FieldOffset(486)]
			public byte pcFavouritesC10;

			[FieldOffset(487)]
			public byte pcFavouritesC11;

			[FieldOffset(488)]
			public byte pcFavouritesC12;

			[FieldOffset(489)]
			public byte pcFavouritesC13;

			[FieldOffset(490)]
			public byte pcFavouritesC14;

			[FieldOffset(491)]
			public byte pcFavouritesC15;

			[FieldOffset(492)]
			public byte pcFavouritesC16;

			[FieldOffset(493)]
			public byte pcFavouritesC17;

			[FieldOffset(494)]
			public byte pcFavouritesC18;

			[FieldOffset(495)]
			public byte pcFavouritesC19;

			[FieldOffset(496)]
			public byte pcFavouritesC20;

			[FieldOffset(497)]
			public byte pcFavouritesC21;

			[FieldOffset(498)]
			public byte pcFavouritesC22;

			[FieldOffset(499)]
			public byte pcFavouritesC23;

			[FieldOffset(500)]
			public byte pcFavouritesC24;

			[FieldOffset(501)]
			public byte pcFavouritesC25;

			[FieldOffset(502)]
			public byte pcFavouritesC26;

			[FieldOffset(503)]
			public byte pcFavouritesC27;

			[FieldOffset(504)]
			public byte pcFavouritesC28;

			[FieldOffset(505)]
			public byte pcFavouritesC29;

			[FieldOffset(506)]
			public byte pcFavouritesC30;

			[FieldOffset(507)]
			public byte pcFavouritesC31;

			[FieldOffset(508)]
			public byte pcFavouritesC32;

			[FieldOffset(509)]
			public byte pcFavouritesC33;

			[FieldOffset(510)]
			public byte pcFavouritesC34;

			[FieldOffset(511)]
			public byte pcFavouritesC35;

			[FieldOffset(512)]
			public byte pcFavouritesC36;

			[FieldOffset(513)]
			public byte pcFavouritesC37;

			[FieldOffset(514)]
			public byte pcFavouritesC38;

			[FieldOffset(515)]
			public byte pcFavouritesC39;

			[FieldOffset(516)]
			public byte pcFavouritesC40;

			/// <summary>
			/// Block D covers offsets 517–556 (397 + 40×3).
			/// </summary>
			[FieldOffset(517)]
			public byte pcFavouritesD01;

			[FieldOffset(518)]
			public byte pcFavouritesD02;

			[FieldOffset(519)]
			public byte pcFavouritesD03;

			[FieldOffset(520)]
			public byte pcFavouritesD04;

			[FieldOffset(521)]
			public byte pcFavouritesD05;

			[FieldOffset(522)]
			public byte pcFavouritesD06;

			[FieldOffset(523)]
			public byte pcFavouritesD07;

			[FieldOffset(524)]
			public byte pcFavouritesD08;

			[FieldOffset(525)]
			public byte pcFavouritesD09;

			[FieldOffset(526)]
			public byte pcFavouritesD10;

			[FieldOffset(527)]
			public byte pcFavouritesD11;

			[FieldOffset(528)]
			public byte pcFavouritesD12;

			[FieldOffset(529)]
			public byte pcFavouritesD13;

			[FieldOffset(530)]
			public byte pcFavouritesD14;

			[FieldOffset(531)]
			public byte pcFavouritesD15;

			[FieldOffset(532)]
			public byte pcFavouritesD16;

			[FieldOffset(533)]
			public byte pcFavouritesD17;

			[FieldOffset(534)]
			public byte pcFavouritesD18;

			[FieldOffset(535)]
			public byte pcFavouritesD19;

			[FieldOffset(536)]
			public byte pcFavouritesD20;

			[FieldOffset(537)]
			public byte pcFavouritesD21;

			[FieldOffset(538)]
			public byte pcFavouritesD22;

			[FieldOffset(539)]
			public byte pcFavouritesD23;

			[FieldOffset(540)]
			public byte pcFavouritesD24;

			[FieldOffset(541)]
			public byte pcFavouritesD25;

			[FieldOffset(542)]
			public byte pcFavouritesD26;

			[FieldOffset(543)]
			public byte pcFavouritesD27;

			[FieldOffset(544)]
			public byte pcFavouritesD28;

			[FieldOffset(545)]
			public byte pcFavouritesD29;

			[FieldOffset(546)]
			public byte pcFavouritesD30;

			[FieldOffset(547)]
			public byte pcFavouritesD31;

			[FieldOffset(548)]
			public byte pcFavouritesD32;

			[FieldOffset(549)]
			public byte pcFavouritesD33;

			[FieldOffset(550)]
			public byte pcFavouritesD34;

			[FieldOffset(551)]
			public byte pcFavouritesD35;

			[FieldOffset(552)]
			public byte pcFavouritesD36;

			[FieldOffset(553)]
			public byte pcFavouritesD37;

			[FieldOffset(554)]
			public byte pcFavouritesD38;

			[FieldOffset(555)]
			public byte pcFavouritesD39;

			[FieldOffset(556)]
			public byte pcFavouritesD40;

			/// <summary>
			/// Block E covers offsets 557–596 (397 + 40×4).
			/// </summary>
			[FieldOffset(557)]
			public byte pcFavouritesE01;

			[FieldOffset(558)]
			public byte pcFavouritesE02;

			[FieldOffset(559)]
			public byte pcFavouritesE03;

			[FieldOffset(560)]
			public byte pcFavouritesE04;

			[FieldOffset(561)]
			public byte pcFavouritesE05;

			[FieldOffset(562)]
			public byte pcFavouritesE06;

			[FieldOffset(563)]
			public byte pcFavouritesE07;

			[FieldOffset(564)]
			public byte pcFavouritesE08;

			[FieldOffset(565)]
			public byte pcFavouritesE09;

			[FieldOffset(566)]
			public byte pcFavouritesE10;

			[FieldOffset(567)]
			public byte pcFavouritesE11;

			[FieldOffset(568)]
			public byte pcFavouritesE12;

			[FieldOffset(569)]
			public byte pcFavouritesE13;

			[FieldOffset(570)]
			public byte pcFavouritesE14;

			[FieldOffset(571)]
			public byte pcFavouritesE15;

			[FieldOffset(572)]
			public byte pcFavouritesE16;

			[FieldOffset(573)]
			public byte pcFavouritesE17;

			[FieldOffset(574)]
			public byte pcFavouritesE18;

			[FieldOffset(575)]
			public byte pcFavouritesE19;

			[FieldOffset(576)]
			public byte pcFavouritesE20;

			[FieldOffset(577)]
			public byte pcFavouritesE21;

			[FieldOffset(578)]
			public byte pcFavouritesE22;

			[FieldOffset(579)]
			public byte pcFavouritesE23;

			[FieldOffset(580)]
			public byte pcFavouritesE24;

			[FieldOffset(581)]
			public byte pcFavouritesE25;

			[FieldOffset(582)]
			public byte pcFavouritesE26;

			[FieldOffset(583)]
			public byte pcFavouritesE27;

			[FieldOffset(584)]
			public byte pcFavouritesE28;

			[FieldOffset(585)]
			public byte pcFavouritesE29;

			[FieldOffset(586)]
			public byte pcFavouritesE30;

			[FieldOffset(587)]
			public byte pcFavouritesE31;

			[FieldOffset(588)]
			public byte pcFavouritesE32;

			[FieldOffset(589)]
			public byte pcFavouritesE33;

			[FieldOffset(590)]
			public byte pcFavouritesE34;

			[FieldOffset(591)]
			public byte pcFavouritesE35;

			[FieldOffset(592)]
			public byte pcFavouritesE36;

			[FieldOffset(593)]
			public byte pcFavouritesE37;

			[FieldOffset(594)]
			public byte pcFavouritesE38;

			[FieldOffset(595)]
			public byte pcFavouritesE39;

			[FieldOffset(596)]
			public byte pcFavouritesE40;

			/// <summary>
			/// Block F covers offsets 597–636 (397 + 40×5).
			/// </summary>
			[FieldOffset(597)]
			public byte pcFavouritesF01;

			[FieldOffset(598)]
			public byte pcFavouritesF02;

			[FieldOffset(599)]
			public byte pcFavouritesF03;

			[FieldOffset(600)]
			public byte pcFavouritesF04;

			[FieldOffset(601)]
			public byte pcFavouritesF05;

			[FieldOffset(602)]
			public byte pcFavouritesF06;

			[FieldOffset(603)]
			public byte pcFavouritesF07;

			[FieldOffset(604)]
			public byte pcFavouritesF08;

			[FieldOffset(605)]
			public byte pcFavouritesF09;

			[FieldOffset(606)]
			public byte pcFavouritesF10;

			[FieldOffset(607)]
			public byte pcFavouritesF11;

			[FieldOffset(608)]
			public byte pcFavouritesF12;

			[FieldOffset(609)]
			public byte pcFavouritesF13;

			[FieldOffset(610)]
			public byte pcFavouritesF14;

			[FieldOffset(611)]
			public byte pcFavouritesF15;

			[FieldOffset(612)]
			public byte pcFavouritesF16;

			[FieldOffset(613)]
			public byte pcFavouritesF17;

			[FieldOffset(614)]
			public byte pcFavouritesF18;

			[FieldOffset(615)]
			public byte pcFavouritesF19;

			[FieldOffset(616)]
			public byte pcFavouritesF20;

			[FieldOffset(617)]
			public byte pcFavouritesF21;

			[FieldOffset(618)]
			public byte pcFavouritesF22;

			[FieldOffset(619)]
			public byte pcFavouritesF23;

			[FieldOffset(620)]
			public byte pcFavouritesF24;

			[FieldOffset(621)]
			public byte pcFavouritesF25;

			[FieldOffset(622)]
			public byte pcFavouritesF26;

			[FieldOffset(623)]
			public byte pcFavouritesF27;

			[FieldOffset(624)]
			public byte pcFavouritesF28;

			[FieldOffset(625)]
			public byte pcFavouritesF29;

			[FieldOffset(626)]
			public byte pcFavouritesF30;

			[FieldOffset(627)]
			public byte pcFavouritesF31;

			[FieldOffset(628)]
			public byte pcFavouritesF32;

			[FieldOffset(629)]
			public byte pcFavouritesF33;

			[FieldOffset(630)]
			public byte pcFavouritesF34;

			[FieldOffset(631)]
			public byte pcFavouritesF35;

			[FieldOffset(632)]
			public byte pcFavouritesF36;

			[FieldOffset(633)]
			public byte pcFavouritesF37;

			[FieldOffset(634)]
			public byte pcFavouritesF38;

			[FieldOffset(635)]
			public byte pcFavouritesF39;

			[FieldOffset(636)]
			public byte pcFavouritesF40;

			/// <summary>
			/// Block G covers offsets 637–676 (397 + 40×6).
			/// </summary>
			[FieldOffset(637)]
			public byte pcFavouritesG01;

			[FieldOffset(638)]
			public byte pcFavouritesG02;

			[FieldOffset(639)]
			public byte pcFavouritesG03;

			[FieldOffset(640)]
			public byte pcFavouritesG04;

			[FieldOffset(641)]
			public byte pcFavouritesG05;

			[FieldOffset(642)]
			public byte pcFavouritesG06;

			[FieldOffset(643)]
			public byte pcFavouritesG07;

			[FieldOffset(644)]
			public byte pcFavouritesG08;

			[FieldOffset(645)]
			public byte pcFavouritesG09;

			[FieldOffset(646)]
			public byte pcFavouritesG10;

			[FieldOffset(647)]
			public byte pcFavouritesG11;

			[FieldOffset(648)]
			public byte pcFavouritesG12;

			[FieldOffset(649)]
			public byte pcFavouritesG13;

			[FieldOffset(650)]
			public byte pcFavouritesG14;

			[FieldOffset(651)]
			public byte pcFavouritesG15;

			[FieldOffset(652)]
			public byte pcFavouritesG16;

			[FieldOffset(653)]
			public byte pcFavouritesG17;

			[FieldOffset(654)]
			public byte pcFavouritesG18;

			[FieldOffset(655)]
			public byte pcFavouritesG19;

			[FieldOffset(656)]
			public byte pcFavouritesG20;

			[FieldOffset(657)]
			public byte pcFavouritesG21;

			[FieldOffset(658)]
			public byte pcFavouritesG22;

			[FieldOffset(659)]
			public byte pcFavouritesG23;

			[FieldOffset(660)]
			public byte pcFavouritesG24;

			[FieldOffset(661)]
			public byte pcFavouritesG25;

			[FieldOffset(662)]
			public byte pcFavouritesG26;

			[FieldOffset(663)]
			public byte pcFavouritesG27;

			[FieldOffset(664)]
			public byte pcFavouritesG28;

			[FieldOffset(665)]
			public byte pcFavouritesG29;

			[FieldOffset(666)]
			public byte pcFavouritesG30;

			[FieldOffset(667)]
			public byte pcFavouritesG31;

			[FieldOffset(668)]
			public byte pcFavouritesG32;

			[FieldOffset(669)]
			public byte pcFavouritesG33;

			[FieldOffset(670)]
			public byte pcFavouritesG34;

			[FieldOffset(671)]
			public byte pcFavouritesG35;

			[FieldOffset(672)]
			public byte pcFavouritesG36;

			[FieldOffset(673)]
			public byte pcFavouritesG37;

			[FieldOffset(674)]
			public byte pcFavouritesG38;

			[FieldOffset(675)]
			public byte pcFavouritesG39;

			[FieldOffset(676)]
			public byte pcFavouritesG40;

			/// <summary>
			/// Block H covers offsets 677–716 (397 + 40×7).
			/// </summary>
			[FieldOffset(677)]
			public byte pcFavouritesH01;

			[FieldOffset(678)]
			public byte pcFavouritesH02;

			[FieldOffset(679)]
			public byte pcFavouritesH03;

			[FieldOffset(680)]
			public byte pcFavouritesH04;

			[FieldOffset(681)]
			public byte pcFavouritesH05;

			[FieldOffset(682)]
			public byte pcFavouritesH06;

			[FieldOffset(683)]
			public byte pcFavouritesH07;

			[FieldOffset(684)]
			public byte pcFavouritesH08;

			[FieldOffset(685)]
			public byte pcFavouritesH09;

			[FieldOffset(686)]
			public byte pcFavouritesH10;

			[FieldOffset(687)]
			public byte pcFavouritesH11;

			[FieldOffset(688)]
			public byte pcFavouritesH12;

			[FieldOffset(689)]
			public byte pcFavouritesH13;

			[FieldOffset(690)]
			public byte pcFavouritesH14;

			[FieldOffset(691)]
			public byte pcFavouritesH15;

			[FieldOffset(692)]
			public byte pcFavouritesH16;

			[FieldOffset(693)]
			public byte pcFavouritesH17;

			[FieldOffset(694)]
			public byte pcFavouritesH18;

			[FieldOffset(695)]
			public byte pcFavouritesH19;

			[FieldOffset(696)]
			public byte pcFavouritesH20;

			[FieldOffset(697)]
			public byte pcFavouritesH21;

			[FieldOffset(698)]
			public byte pcFavouritesH22;

			[FieldOffset(699)]
			public byte pcFavouritesH23;

			[FieldOffset(700)]
			public byte pcFavouritesH24;

			[FieldOffset(701)]
			public byte pcFavouritesH25;

			[FieldOffset(702)]
			public byte pcFavouritesH26;

			[FieldOffset(703)]
			public byte pcFavouritesH27;

			[FieldOffset(704)]
			public byte pcFavouritesH28;

			[FieldOffset(705)]
			public byte pcFavouritesH29;

			[FieldOffset(706)]
			public byte pcFavouritesH30;

			[FieldOffset(707)]
			public byte pcFavouritesH31;

			[FieldOffset(708)]
			public byte pcFavouritesH32;

			[FieldOffset(709)]
			public byte pcFavouritesH33;

			[FieldOffset(710)]
			public byte pcFavouritesH34;

			[FieldOffset(711)]
			public byte pcFavouritesH35;

			[FieldOffset(712)]
			public byte pcFavouritesH36;

			[FieldOffset(713)]
			public byte pcFavouritesH37;

			[FieldOffset(714)]
			public byte pcFavouritesH38;

			[FieldOffset(715)]
			public byte pcFavouritesH39;

			[FieldOffset(716)]
			public byte pcFavouritesH40;

			[FieldOffset(717)]
			public byte pcFavouritesI01;

			[FieldOffset(718)]
			public byte pcFavouritesI02;

			[FieldOffset(719)]
			public byte pcFavouritesI03;

			[FieldOffset(720)]
			public byte pcFavouritesI04;

			[FieldOffset(721)]
			public byte pcFavouritesI05;

			[FieldOffset(722)]
			public byte pcFavouritesI06;

			[FieldOffset(723)]
			public byte pcFavouritesI07;

			[FieldOffset(724)]
			public byte pcFavouritesI08;

			[FieldOffset(725)]
			public byte pcFavouritesI09;

			[FieldOffset(726)]
			public byte pcFavouritesI10;

			[FieldOffset(727)]
			public byte pcFavouritesI11;

			[FieldOffset(728)]
			public byte pcFavouritesI12;

			[FieldOffset(729)]
			public byte pcFavouritesI13;

			[FieldOffset(730)]
			public byte pcFavouritesI14;

			[FieldOffset(731)]
			public byte pcFavouritesI15;

			[FieldOffset(732)]
			public byte pcFavouritesI16;

			[FieldOffset(733)]
			public byte pcFavouritesI17;

			[FieldOffset(734)]
			public byte pcFavouritesI18;

			[FieldOffset(735)]
			public byte pcFavouritesI19;

			[FieldOffset(736)]
			public byte pcFavouritesI20;

			[FieldOffset(737)]
			public byte pcFavouritesI21;

			[FieldOffset(738)]
			public byte pcFavouritesI22;

			[FieldOffset(739)]
			public byte pcFavouritesI23;

			[FieldOffset(740)]
			public byte pcFavouritesI24;

			[FieldOffset(741)]
			public byte pcFavouritesI25;

			[FieldOffset(742)]
			public byte pcFavouritesI26;

			[FieldOffset(743)]
			public byte pcFavouritesI27;

			[FieldOffset(744)]
			public byte pcFavouritesI28;

			[FieldOffset(745)]
			public byte pcFavouritesI29;

			[FieldOffset(746)]
			public byte pcFavouritesI30;

			[FieldOffset(747)]
			public byte pcFavouritesI31;

			[FieldOffset(748)]
			public byte pcFavouritesI32;

			[FieldOffset(749)]
			public byte pcFavouritesI33;

			[FieldOffset(750)]
			public byte pcFavouritesI34;

			[FieldOffset(751)]
			public byte pcFavouritesI35;

			[FieldOffset(752)]
			public byte pcFavouritesI36;

			[FieldOffset(753)]
			public byte pcFavouritesI37;

			[FieldOffset(754)]
			public byte pcFavouritesI38;

			[FieldOffset(755)]
			public byte pcFavouritesI39;

			[FieldOffset(756)]
			public byte pcFavouritesI40;

			/// <summary>
			/// Block J covers offsets 757–796 (397 + 40×9), one block more than the printer side
			/// has.
			/// </summary>
			[FieldOffset(757)]
			public byte pcFavouritesJ01;

			[FieldOffset(758)]
			public byte pcFavouritesJ02;

			[FieldOffset(759)]
			public byte pcFavouritesJ03;

			[FieldOffset(760)]
			public byte pcFavouritesJ04;

			[FieldOffset(761)]
			public byte pcFavouritesJ05;

			[FieldOffset(762)]
			public byte pcFavouritesJ06;

			[FieldOffset(763)]
			public byte pcFavouritesJ07;

			[FieldOffset(764)]
			public byte pcFavouritesJ08;

			[FieldOffset(765)]
			public byte pcFavouritesJ09;

			[FieldOffset(766)]
			public byte pcFavouritesJ10;

			[FieldOffset(767)]
			public byte pcFavouritesJ11;

			[FieldOffset(768)]
			public byte pcFavouritesJ12;

			[FieldOffset(769)]
			public byte pcFavouritesJ13;

			[FieldOffset(770)]
			public byte pcFavouritesJ14;

			[FieldOffset(771)]
			public byte pcFavouritesJ15;

			[FieldOffset(772)]
			public byte pcFavouritesJ16;

			[FieldOffset(773)]
			public byte pcFavouritesJ17;

			[FieldOffset(774)]
			public byte pcFavouritesJ18;

			[FieldOffset(775)]
			public byte pcFavouritesJ19;

			[FieldOffset(776)]
			public byte pcFavouritesJ20;

			[FieldOffset(777)]
			public byte pcFavouritesJ21;

			[FieldOffset(778)]
			public byte pcFavouritesJ22;

			[FieldOffset(779)]
			public byte pcFavouritesJ23;

			[FieldOffset(780)]
			public byte pcFavouritesJ24;

			[FieldOffset(781)]
			public byte pcFavouritesJ25;

			[FieldOffset(782)]
			public byte pcFavouritesJ26;

			[FieldOffset(783)]
			public byte pcFavouritesJ27;

			[FieldOffset(784)]
			public byte pcFavouritesJ28;

			[FieldOffset(785)]
			public byte pcFavouritesJ29;

			[FieldOffset(786)]
			public byte pcFavouritesJ30;

			[FieldOffset(787)]
			public byte pcFavouritesJ31;

			[FieldOffset(788)]
			public byte pcFavouritesJ32;

			[FieldOffset(789)]
			public byte pcFavouritesJ33;

			[FieldOffset(790)]
			public byte pcFavouritesJ34;

			[FieldOffset(791)]
			public byte pcFavouritesJ35;

			[FieldOffset(792)]
			public byte pcFavouritesJ36;

			[FieldOffset(793)]
			public byte pcFavouritesJ37;

			[FieldOffset(794)]
			public byte pcFavouritesJ38;

			[FieldOffset(795)]
			public byte pcFavouritesJ39;

			/// <summary>
			/// The final byte sits at offset 796, making the struct 797 bytes. The native reply has
			/// to provide at least that many bytes, because the marshaler maps the whole layout.
			/// </summary>
			[FieldOffset(796)]
			public byte pcFavouritesJ40;
		}
	}
}
