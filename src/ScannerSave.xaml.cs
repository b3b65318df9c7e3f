/*
 * Shows scanner data that arrives as an Operation.UDPSlaveType reply, and can write that data to a
 * text file. UDPSlaveCallback passes each reply through the WPF dispatcher to UpdateUDPSlave.
 * UpdateUDPSlave stores the reply in the static slave field, and UpdateScannerListing then decodes
 * it into the static scanErrors struct and binds one ScanInfoItem row. Clicking that row shows the
 * list, Select and Save controls. Select fills the list from scanErrors, and Save writes
 * scanErrors to scannerInfo.txt in the scan directory. Refresh clears the arrays and both views,
 * hides those controls and calls Operation.GetErrors().
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace GarleTra
{
    /// <summary>
    /// Interaction logic for ScannerSave.xaml
    /// </summary>
    public partial class ScannerSave : UserControl
	{
		#region Variables

        //Current UserControl
        private MainWindow mainWindowInstance;
        /// <summary>
        /// The page that HomeButton_Click returns to. It stays null, and the Home button does
        /// nothing, until SetParentInstance is given a non-null MainPage.
        /// </summary>
        private MainPage parentInstance;
        /// <summary>
        /// Holds the decoded reply as display strings. UpdateScannerListing sizes errorList at 10
        /// entries, printerFavourites at 9 and pcFavourites at 10, and both SelectButton_Click and
        /// UpdateInfoFile depend on those sizes.
        /// </summary>
        public struct ScannerErrors
        {
            /// <summary>
            /// Set from ten reply bytes, with the NUL padding trimmed.
            /// </summary>
            public string ModelName;
            /// <summary>
            /// scanLength, noOfScans and noOfCopies hold Int32 values as decimal text, so they can
            /// be negative.
            /// </summary>
            public string scanLength;
            public string noOfScans;
            public string noOfCopies;
            /// <summary>
            /// Three reply bytes joined by dots.
            /// </summary>
            public string fwVersion;
            public string[] errorList;
            public string[] printerFavourites;
            public string[] pcFavourites;
        }
        //Slave Callback Delegate
        public static Operation.UDPSlaveType slave;
        /// <summary>
        /// Set in the constructor to UDPSlaveCallback, whose signature takes the reply by ref.
        /// </summary>
        public Operation.DllUDPSlaveCallback SlaveCallback;
        /// <summary>
        /// Backs ScannerInfoListbox and holds at most the one row that UpdateScannerListing adds
        /// after clearing it. List&lt;T&gt; raises no change notifications, so the code reassigns
        /// ItemsSource after each change rather than relying on the view to update.
        /// </summary>
        public List<ScanInfoItem> scanItems = new List<ScanInfoItem>();
        /// <summary>
        /// Backs ListListView. SelectButton_Click rebuilds it with one row per errorList entry, and
        /// RefreshButton_Click empties it.
        /// </summary>
        public List<ListInfoItem> listItems = new List<ListInfoItem>();
        /// <summary>
        /// Static like slave, so every instance reads and writes the same decoded data.
        /// UpdateScannerListing replaces the whole struct at the start of each pass, so if that
        /// pass throws, readers afterwards see a partly filled struct.
        /// </summary>
        public static ScannerErrors scanErrors;

		#endregion

		#region Default Methods

		/// <summary>
		/// Creates the control with the list view and the Select and Save buttons hidden.
		/// ScannerInfoListMouseDown shows them again once a scanner row is clicked.
		/// </summary>
		public ScannerSave()
        {
			//Initialize main content.
            InitializeComponent();

            mainWindowInstance = Operation.GetMainWindowInstance();

            // Points the public delegate field at this instance's handler, so a reply delivered
            // through SlaveCallback ends up in this control's UpdateUDPSlave.
            SlaveCallback = UDPSlaveCallback;

            SaveButton.Visibility = Visibility.Hidden;
            ListListView.Visibility = Visibility.Hidden;
            SelectButton.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Ignores null and keeps any parent that was set earlier, so a null argument cannot clear
        /// an existing page.
        /// </summary>
        public void SetParentInstance(MainPage parent)
        {
            if (parent != null)
            {
                parentInstance = parent;
            }
        }
		#endregion

		#region Actions
        /// <summary>
        /// Decodes the static slave reply into a new scanErrors and then binds scanItems to
        /// ScannerInfoListbox. It touches controls, so it must run on the UI thread, which is how
        /// UpdateUDPSlave calls it. The binding is the last step of the try block, so if any step
        /// throws, the listbox stays empty and the error goes to Operation.SetError.
        /// </summary>
        private void UpdateScannerListing()
        {
            //Ensure its blank!
            ScannerInfoListbox.ClearValue(ListBox.ItemsSourceProperty);
            // Items.Clear is only allowed while no ItemsSource is set, which is why the ClearValue
            // call comes first. Swapping the two lines would throw InvalidOperationException.
            ScannerInfoListbox.Items.Clear();

            try
            {
                scanItems.Clear();
                // Replacing the struct resets all three arrays to null. The null checks below
                // therefore always pass on this path, and every array is rebuilt from the current
                // reply.
                scanErrors = new ScannerErrors();
                //Build up the scanner information
                byte[] itemBytes = { slave.ModelName1, slave.ModelName2, slave.ModelName3, slave.ModelName4, slave.ModelName5, slave.ModelName6, slave.ModelName7, slave.ModelName8, slave.ModelName9, slave.ModelName10 };
                // Ten fixed-width bytes become the model name. ASCII decoding turns any byte above
                // 127 into '?'.
                string itemString = System.Text.Encoding.ASCII.GetString(itemBytes);
                // Trim removes NUL padding from both ends only. The bytes 'A','B',0,0,0,0,0,0,0,0
                // give "AB", but a NUL between two characters stays in the string.
                itemString = itemString.Trim('\0');
                scanErrors.ModelName = itemString;

                // BitConverter.ToInt32 reads the four bytes in the machine's byte order. On a
                // little-endian machine the first byte is least significant, so {0x10, 0x27, 0, 0}
                // gives 10000 and {0xFF, 0xFF, 0xFF, 0xFF} gives -1. The bytes come from the
                // fields scanLength2 to scanLength5.
                int scanLengthParse = BitConverter.ToInt32(new byte[] { slave.scanLength2, slave.scanLength3, slave.scanLength4, slave.scanLength5 }, 0);
                scanErrors.scanLength = scanLengthParse.ToString();

                // The same four-byte conversion for the scan count, using noScans1 to noScans4.
                int scanNumberParse = BitConverter.ToInt32(new byte[] { slave.noScans1, slave.noScans2, slave.noScans3, slave.noScans4 }, 0);
                scanErrors.noOfScans = scanNumberParse.ToString();

                // The same again for the copy count, using noCopies1 to noCopies4. All three
                // counts are kept as decimal text.
                int copiesNumberParse = BitConverter.ToInt32(new byte[] { slave.noCopies1, slave.noCopies2, slave.noCopies3, slave.noCopies4 }, 0);
                scanErrors.noOfCopies = copiesNumberParse.ToString();

                // Each byte is written in decimal without padding, so the bytes 1, 10 and 0 give
                // "1.10.0".
                string firmwareInfo = slave.fWVersion1.ToString() + "." + slave.fWVersion2.ToString() + "." + slave.fWVersion3.ToString();
                scanErrors.fwVersion = firmwareInfo;


                // The row is added before the arrays are decoded, but it only becomes visible when
                // ItemsSource is assigned at the end of the try block.
                scanItems.Add(new ScanInfoItem() { Model = scanErrors.ModelName, ScanLength = scanErrors.scanLength, CopiesNos = scanErrors.noOfCopies, ScanNos = scanErrors.noOfScans, Firmware = scanErrors.fwVersion });

                // Ten error bytes become ten strings. The struct was just recreated, so this block
                // runs on every pass.
                if (scanErrors.errorList == null)
                {
                    scanErrors.errorList = new string[10];

                    // Each raw byte is kept as its decimal value, not read as a character.
                    byte[] errorBytes = { slave.errors1, slave.errors2, slave.errors3, slave.errors4, slave.errors5, slave.errors6, slave.errors7, slave.errors8, slave.errors9, slave.errors10 };
                    // Index i always receives byte i, so running the loop downward gives the same
                    // array as running it upward. For example, errors3 = 5 ends up as errorList[2]
                    // = "5".
                    for (int i = errorBytes.Length - 1; i >= 0; i--)
                    {
                        scanErrors.errorList[i] = errorBytes[i].ToString();
                    }
                }
                // Like errorList, this array was reset a moment ago, so the printer slots are
                // decoded on every pass.
                if (scanErrors.printerFavourites == null)
                {
                    // Nine printer slots, A to I, each a 40-byte block decoded and NUL-trimmed the
                    // same way as the model name. SelectButton_Click relies on this array being
                    // one entry shorter than errorList.
                    scanErrors.printerFavourites = new string[9];
                    // The fields printerFavouritesA01 to A40 form one 40-byte slot. The same
                    // pattern repeats for B to I, each written to the next index.
                    byte[] favPrinterBytesA = { slave.printerFavouritesA01, slave.printerFavouritesA02, slave.printerFavouritesA03, slave.printerFavouritesA04, slave.printerFavouritesA05, slave.printerFavouritesA06, slave.printerFavouritesA07, slave.printerFavouritesA08, slave.printerFavouritesA09, slave.printerFavouritesA10, slave.printerFavouritesA11, slave.printerFavouritesA12, slave.printerFavouritesA13, slave.printerFavouritesA14, slave.printerFavouritesA15, slave.printerFavouritesA16, slave.printerFavouritesA17, slave.printerFavouritesA18, slave.printerFavouritesA19, slave.printerFavouritesA20, slave.printerFavouritesA21, slave.printerFavouritesA22, slave.printerFavouritesA23, slave.printerFavouritesA24, slave.printerFavouritesA25, slave.printerFavouritesA26, slave.printerFavouritesA27, slave.printerFavouritesA28, slave.printerFavouritesA29, slave.printerFavouritesA30, slave.printerFavouritesA31, slave.printerFavouritesA32, slave.printerFavouritesA33, slave.printerFavouritesA34, slave.printerFavouritesA35, slave.printerFavouritesA36, slave.printerFavouritesA37, slave.printerFavouritesA38, slave.printerFavouritesA39, slave.printerFavouritesA40 };
                    itemString = System.Text.Encoding.ASCII.GetString(favPrinterBytesA);
                    itemString = itemString.Trim('\0');
                    scanErrors.printerFavourites[0] = itemString;
                    favPrinterBytesA = null;

                    byte[] favPrinterBytesB = { slave.printerFavouritesB01, slave.printerFavouritesB02, slave.printerFavouritesB03, slave.printerFavouritesB04, slave.printerFavouritesB05, slave.printerFavouritesB06, slave.printerFavouritesB07, slave.printerFavouritesB08, slave.printerFavouritesB09, slave.printerFavouritesB10, slave.printerFavouritesB11, slave.printerFavouritesB12, slave.printerFavouritesB13, slave.printerFavouritesB14, slave.printerFavouritesB15, slave.printerFavouritesB16, slave.printerFavouritesB17, slave.printerFavouritesB18, slave.printerFavouritesB19, slave.printerFavouritesB20, slave.printerFavouritesB21, slave.printerFavouritesB22, slave.printerFavouritesB23, slave.printerFavouritesB24, slave.printerFavouritesB25, slave.printerFavouritesB26, slave.printerFavouritesB27, slave.printerFavouritesB28, slave.printerFavouritesB29, slave.printerFavouritesB30, slave.printerFavouritesB31, slave.printerFavouritesB32, slave.printerFavouritesB33, slave.printerFavouritesB34, slave.printerFavouritesB35, slave.printerFavouritesB36, slave.printerFavouritesB37, slave.printerFavouritesB38, slave.printerFavouritesB39, slave.printerFavouritesB40 };
                    itemString = System.Text.Encoding.ASCII.GetString(favPrinterBytesB);
                    itemString = itemString.Trim('\0');
                    scanErrors.printerFavourites[1] = itemString;
                    favPrinterBytesB = null;

                    byte[] favPrinterBytesC = { slave.printerFavouritesC01, slave.printerFavouritesC02, slave.printerFavouritesC03, slave.printerFavouritesC04, slave.printerFavouritesC05, slave.printerFavouritesC06, slave.printerFavouritesC07, slave.printerFavouritesC08, slave.printerFavouritesC09, slave.printerFavouritesC10, slave.printerFavouritesC11, slave.printerFavouritesC12, slave.printerFavouritesC13, slave.printerFavouritesC14, slave.printerFavouritesC15, slave.printerFavouritesC16, slave.printerFavouritesC17, slave.printerFavouritesC18, slave.printerFavouritesC19, slave.printerFavouritesC20, slave.printerFavouritesC21, slave.printerFavouritesC22, slave.printerFavouritesC23, slave.printerFavouritesC24, slave.printerFavouritesC25, slave.printerFavouritesC26, slave.printerFavouritesC27, slave.printerFavouritesC28, slave.printerFavouritesC29, slave.printerFavouritesC30, slave.printerFavouritesC31, slave.printerFavouritesC32, slave.printerFavouritesC33, slave.printerFavouritesC34, slave.printerFavouritesC35, slave.printerFavouritesC36, slave.printerFavouritesC37, slave.printerFavouritesC38, slave.printerFavouritesC39, slave.printerFavouritesC40 };
                    itemString = System.Text.Encoding.ASCII.GetString(favPrinterBytesC);
                    itemString = itemString.Trim('\0');
                    scanErrors.printerFavourites[2] = itemString;
                    favPrinterBytesC = null;

                    byte[] favPrinterBytesD = { slave.printerFavouritesD01, slave.printerFavouritesD02, slave.printerFavouritesD03, slave.printerFavouritesD04, slave.printerFavouritesD05, slave.printerFavouritesD06, slave.printerFavouritesD07, slave.printerFavouritesD08, slave.printerFavouritesD09, slave.printerFavouritesD10, slave.printerFavouritesD11, slave.printerFavouritesD12, slave.printerFavouritesD13, slave.printerFavouritesD14, slave.printerFavouritesD15, slave.printerFavouritesD16, slave.printerFavouritesD17, slave.printerFavouritesD18, slave.printerFavouritesD19, slave.printerFavouritesD20, slave.printerFavouritesD21, slave.printerFavouritesD22, slave.printerFavouritesD23, slave.printerFavouritesD24, slave.printerFavouritesD25, slave.printerFavouritesD26, slave.printerFavouritesD27, slave.printerFavouritesD28, slave.printerFavouritesD29, slave.printerFavouritesD30, slave.printerFavouritesD31, slave.printerFavouritesD32, slave.printerFavouritesD33, slave.printerFavouritesD34, slave.printerFavouritesD35, slave.printerFavouritesD36, slave.printerFavouritesD37, slave.printerFavouritesD38, slave.printerFavouritesD39, slave.printerFavouritesD40 };
                    itemString = System.Text.Encoding.ASCII.GetString(favPrinterBytesD);
                    itemString = itemString.Trim('\0');
                    scanErrors.printerFavourites[3] = itemString;
                    favPrinterBytesD = null;

                    byte[] favPrinterBytesE = { slave.printerFavouritesE01, slave.printerFavouritesE02, slave.printerFavouritesE03, slave.printerFavouritesE04, slave.printerFavouritesE05, slave.printerFavouritesE06, slave.printerFavouritesE07, slave.printerFavouritesE08, slave.printerFavouritesE09, slave.printerFavouritesE10, slave.printerFavouritesE11, slave.printerFavouritesE12, slave.printerFavouritesE13, slave.printerFavouritesE14, slave.printerFavouritesE15, slave.printerFavouritesE16, slave.printerFavouritesE17, slave.printerFavouritesE18, slave.printerFavouritesE19, slave.printerFavouritesE20, slave.printerFavouritesE21, slave.printerFavouritesE22, slave.printerFavouritesE23, slave.printerFavouritesE24, slave.printerFavouritesE25, slave.printerFavouritesE26, slave.printerFavouritesE27, slave.printerFavouritesE28, slave.printerFavouritesE29, slave.printerFavouritesE30, slave.printerFavouritesE31, slave.printerFavouritesE32, slave.printerFavouritesE33, slave.printerFavouritesE34, slave.printerFavouritesE35, slave.printerFavouritesE36, slave.printerFavouritesE37, slave.printerFavouritesE38, slave.printerFavouritesE39, slave.printerFavouritesE40 };
                    itemString = System.Text.Encoding.ASCII.GetString(favPrinterBytesE);
                    itemString = itemString.Trim('\0');
                    scanErrors.printerFavourites[4] = itemString;
                    favPrinterBytesE = null;

                    byte[] favPrinterBytesF = { slave.printerFavouritesF01, slave.printerFavouritesF02, slave.printerFavouritesF03, slave.printerFavouritesF04, slave.printerFavouritesF05, slave.printerFavouritesF06, slave.printerFavouritesF07, slave.printerFavouritesF08, slave.printerFavouritesF09, slave.printerFavouritesF10, slave.printerFavouritesF11, slave.printerFavouritesF12, slave.printerFavouritesF13, slave.printerFavouritesF14, slave.printerFavouritesF15, slave.printerFavouritesF16, slave.printerFavouritesF17, slave.printerFavouritesF18, slave.printerFavouritesF19, slave.printerFavouritesF20, slave.printerFavouritesF21, slave.printerFavouritesF22, slave.printerFavouritesF23, slave.printerFavouritesF24, slave.printerFavouritesF25, slave.printerFavouritesF26, slave.printerFavouritesF27, slave.printerFavouritesF28, slave.printerFavouritesF29, slave.printerFavouritesF30, slave.printerFavouritesF31, slave.printerFavouritesF32, slave.printerFavouritesF33, slave.printerFavouritesF34, slave.printerFavouritesF35, slave.printerFavouritesF36, slave.printerFavouritesF37, slave.printerFavouritesF38, slave.printerFavouritesF39, slave.printerFavouritesF40 };
                    itemString = System.Text.Encoding.ASCII.GetString(favPrinterBytesF);
                    itemString = itemString.Trim('\0');
                    scanErrors.printerFavourites[5] = itemString;
                    favPrinterBytesF = null;

                    byte[] favPrinterBytesG = { slave.printerFavouritesG01, slave.printerFavouritesG02, slave.printerFavouritesG03, slave.printerFavouritesG04, slave.printerFavouritesG05, slave.printerFavouritesG06, slave.printerFavouritesG07, slave.printerFavouritesG08, slave.printerFavouritesG09, slave.printerFavouritesG10, slave.printerFavouritesG11, slave.printerFavouritesG12, slave.printerFavouritesG13, slave.printerFavouritesG14, slave.printerFavouritesG15, slave.printerFavouritesG16, slave.printerFavouritesG17, slave.printerFavouritesG18, slave.printerFavouritesG19, slave.printerFavouritesG20, slave.printerFavouritesG21, slave.printerFavouritesG22, slave.printerFavouritesG23, slave.printerFavouritesG24, slave.printerFavouritesG25, slave.printerFavouritesG26, slave.printerFavouritesG27, slave.printerFavouritesG28, slave.printerFavouritesG29, slave.printerFavouritesG30, slave.printerFavouritesG31, slave.printerFavouritesG32, slave.printerFavouritesG33, slave.printerFavouritesG34, slave.printerFavouritesG35, slave.printerFavouritesG36, slave.printerFavouritesG37, slave.printerFavouritesG38, slave.printerFavouritesG39, slave.printerFavouritesG40 };
                    itemString = System.Text.Encoding.ASCII.GetString(favPrinterBytesG);
                    itemString = itemString.Trim('\0');
                    scanErrors.printerFavourites[6] = itemString;
                    favPrinterBytesG = null;

                    byte[] favPrinterBytesH = { slave.printerFavouritesH01, slave.printerFavouritesH02, slave.printerFavouritesH03, slave.printerFavouritesH04, slave.printerFavouritesH05, slave.printerFavouritesH06, slave.printerFavouritesH07, slave.printerFavouritesH08, slave.printerFavouritesH09, slave.printerFavouritesH10, slave.printerFavouritesH11, slave.printerFavouritesH12, slave.printerFavouritesH13, slave.printerFavouritesH14, slave.printerFavouritesH15, slave.printerFavouritesH16, slave.printerFavouritesH17, slave.printerFavouritesH18, slave.printerFavouritesH19, slave.printerFavouritesH20, slave.printerFavouritesH21, slave.printerFavouritesH22, slave.printerFavouritesH23, slave.printerFavouritesH24, slave.printerFavouritesH25, slave.printerFavouritesH26, slave.printerFavouritesH27, slave.printerFavouritesH28, slave.printerFavouritesH29, slave.printerFavouritesH30, slave.printerFavouritesH31, slave.printerFavouritesH32, slave.printerFavouritesH33, slave.printerFavouritesH34, slave.printerFavouritesH35, slave.printerFavouritesH36, slave.printerFavouritesH37, slave.printerFavouritesH38, slave.printerFavouritesH39, slave.printerFavouritesH40 };
                    itemString = System.Text.Encoding.ASCII.GetString(favPrinterBytesH);
                    itemString = itemString.Trim('\0');
                    scanErrors.printerFavourites[7] = itemString;
                    favPrinterBytesH = null;

                    byte[] favPrinterBytesI = { slave.printerFavouritesI01, slave.printerFavouritesI02, slave.printerFavouritesI03, slave.printerFavouritesI04, slave.printerFavouritesI05, slave.printerFavouritesI06, slave.printerFavouritesI07, slave.printerFavouritesI08, slave.printerFavouritesI09, slave.printerFavouritesI10, slave.printerFavouritesI11, slave.printerFavouritesI12, slave.printerFavouritesI13, slave.printerFavouritesI14, slave.printerFavouritesI15, slave.printerFavouritesI16, slave.printerFavouritesI17, slave.printerFavouritesI18, slave.printerFavouritesI19, slave.printerFavouritesI20, slave.printerFavouritesI21, slave.printerFavouritesI22, slave.printerFavouritesI23, slave.printerFavouritesI24, slave.printerFavouritesI25, slave.printerFavouritesI26, slave.printerFavouritesI27, slave.printerFavouritesI28, slave.printerFavouritesI29, slave.printerFavouritesI30, slave.printerFavouritesI31, slave.printerFavouritesI32, slave.printerFavouritesI33, slave.printerFavouritesI34, slave.printerFavouritesI35, slave.printerFavouritesI36, slave.printerFavouritesI37, slave.printerFavouritesI38, slave.printerFavouritesI39, slave.printerFavouritesI40 };
                    itemString = System.Text.Encoding.ASCII.GetString(favPrinterBytesI);
                    itemString = itemString.Trim('\0');
                    scanErrors.printerFavourites[8] = itemString;
                    favPrinterBytesI = null;
                }

                if (scanErrors.pcFavourites == null)
                {
                    // Ten PC slots, A to J, decoded like the printer slots. This array has the
                    // same length as errorList, which the Select list depends on.
                    scanErrors.pcFavourites = new string[10];
                    // Slot A of the PC favourites. Slots B to J go through the same decode into
                    // indexes 1 to 9.
                    byte[] favPCBytesA = { slave.pcFavouritesA01, slave.pcFavouritesA02, slave.pcFavouritesA03, slave.pcFavouritesA04, slave.pcFavouritesA05, slave.pcFavouritesA06, slave.pcFavouritesA07, slave.pcFavouritesA08, slave.pcFavouritesA09, slave.pcFavouritesA10, slave.pcFavouritesA11, slave.pcFavouritesA12, slave.pcFavouritesA13, slave.pcFavouritesA14, slave.pcFavouritesA15, slave.pcFavouritesA16, slave.pcFavouritesA17, slave.pcFavouritesA18, slave.pcFavouritesA19, slave.pcFavouritesA20, slave.pcFavouritesA21, slave.pcFavouritesA22, slave.pcFavouritesA23, slave.pcFavouritesA24, slave.pcFavouritesA25, slave.pcFavouritesA26, slave.pcFavouritesA27, slave.pcFavouritesA28, slave.pcFavouritesA29, slave.pcFavouritesA30, slave.pcFavouritesA31, slave.pcFavouritesA32, slave.pcFavouritesA33, slave.pcFavouritesA34, slave.pcFavouritesA35, slave.pcFavouritesA36, slave.pcFavouritesA37, slave.pcFavouritesA38, slave.pcFavouritesA39, slave.pcFavouritesA40 };
                    itemString = System.Text.Encoding.ASCII.GetString(favPCBytesA);
                    itemString = itemString.Trim('\0');
                    scanErrors.pcFavourites[0] = itemString;
                    favPCBytesA = null;

                    byte[] favPCBytesB = { slave.pcFavouritesB01, slave.pcFavouritesB02, slave.pcFavouritesB03, slave.pcFavouritesB04, slave.pcFavouritesB05, slave.pcFavouritesB06, slave.pcFavouritesB07, slave.pcFavouritesB08, slave.pcFavouritesB09, slave.pcFavouritesB10, slave.pcFavouritesB11, slave.pcFavouritesB12, slave.pcFavouritesB13, slave.pcFavouritesB14, slave.pcFavouritesB15, slave.pcFavouritesB16, slave.pcFavouritesB17, slave.pcFavouritesB18, slave.pcFavouritesB19, slave.pcFavouritesB20, slave.pcFavouritesB21, slave.pcFavouritesB22, slave.pcFavouritesB23, slave.pcFavouritesB24, slave.pcFavouritesB25, slave.pcFavouritesB26, slave.pcFavouritesB27, slave.pcFavouritesB28, slave.pcFavouritesB29, slave.pcFavouritesB30, slave.pcFavouritesB31, slave.pcFavouritesB32, slave.pcFavouritesB33, slave.pcFavouritesB34, slave.pcFavouritesB35, slave.pcFavouritesB36, slave.pcFavouritesB37, slave.pcFavouritesB38, slave.pcFavouritesB39, slave.pcFavouritesB40 };
                    itemString = System.Text.Encoding.ASCII.GetString(favPCBytesB);
                    itemString = itemString.Trim('\0');
                    scanErrors.pcFavourites[1] = itemString;
                    favPCBytesB = null;

                    byte[] favPCBytesC = { slave.pcFavouritesC01, slave.pcFavouritesC02, slave.pcFavouritesC03, slave.pcFavouritesC04, slave.pcFavouritesC05, slave.pcFavouritesC06, slave.pcFavouritesC07, slave.pcFavouritesC08, slave.pcFavouritesC09, slave.pcFavouritesC10, slave.pcFavouritesC11, slave.pcFavouritesC12, slave.pcFavouritesC13, slave.pcFavouritesC14, slave.pcFavouritesC15, slave.pcFavouritesC16, slave.pcFavouritesC17, slave.pcFavouritesC18, slave.pcFavouritesC19, slave.pcFavouritesC20, slave.pcFavouritesC21, slave.pcFavouritesC22, slave.pcFavouritesC23, slave.pcFavouritesC24, slave.pcFavouritesC25, slave.pcFavouritesC26, slave.pcFavouritesC27, slave.pcFavouritesC28, slave.pcFavouritesC29, slave.pcFavouritesC30, slave.pcFavouritesC31, slave.pcFavouritesC32, slave.pcFavouritesC33, slave.pcFavouritesC34, slave.pcFavouritesC35, slave.pcFavouritesC36, slave.pcFavouritesC37, slave.pcFavouritesC38, slave.pcFavouritesC39, slave.pcFavouritesC40 };
                    itemString = System.Text.Encoding.ASCII.GetString(favPCBytesC);
                    itemString = itemString.Trim('\0');
                    scanErrors.pcFavourites[2] = itemString;
                    favPCBytesC = null;

                    byte[] favPCBytesD = { slave.pcFavouritesD01, slave.pcFavouritesD02, slave.pcFavouritesD03, slave.pcFavouritesD04, slave.pcFavouritesD05, slave.pcFavouritesD06, slave.pcFavouritesD07, slave.pcFavouritesD08, slave.pcFavouritesD09, slave.pcFavouritesD10, slave.pcFavouritesD11, slave.pcFavouritesD12, slave.pcFavouritesD13, slave.pcFavouritesD14, slave.pcFavouritesD15, slave.pcFavouritesD16, slave.pcFavouritesD17, slave.pcFavouritesD18, slave.pcFavouritesD19, slave.pcFavouritesD20, slave.pcFavouritesD21, slave.pcFavouritesD22, slave.pcFavouritesD23, slave.pcFavouritesD24, slave.pcFavouritesD25, slave.pcFavouritesD26, slave.pcFavouritesD27, slave.pcFavouritesD28, slave.pcFavouritesD29, slave.pcFavouritesD30, slave.pcFavouritesD31, slave.pcFavouritesD32, slave.pcFavouritesD33, slave.pcFavouritesD34, slave.pcFavouritesD35, slave.pcFavouritesD36, slave.pcFavouritesD37, slave.pcFavouritesD38, slave.pcFavouritesD39, slave.pcFavouritesD40 };
                    itemString = System.Text.Encoding.ASCII.GetString(favPCBytesD);
                    itemString = itemString.Trim('\0');
                    scanErrors.pcFavourites[3] = itemString;
                    favPCBytesD = null;

                    byte[] favPCBytesE = { slave.pcFavouritesE01, slave.pcFavouritesE02, slave.pcFavouritesE03, slave.pcFavouritesE04, slave.pcFavouritesE05, slave.pcFavouritesE06, slave.pcFavouritesE07, slave.pcFavouritesE08, slave.pcFavouritesE09, slave.pcFavouritesE10, slave.pcFavouritesE11, slave.pcFavouritesE12, slave.pcFavouritesE13, slave.pcFavouritesE14, slave.pcFavouritesE15, slave.pcFavouritesE16, slave.pcFavouritesE17, slave.pcFavouritesE18, slave.pcFavouritesE19, slave.pcFavouritesE20, slave.pcFavouritesE21, slave.pcFavouritesE22, slave.pcFavouritesE23, slave.pcFavouritesE24, slave.pcFavouritesE25, slave.pcFavouritesE26, slave.pcFavouritesE27, slave.pcFavouritesE28, slave.pcFavouritesE29, slave.pcFavouritesE30, slave.pcFavouritesE31, slave.pcFavouritesE32, slave.pcFavouritesE33, slave.pcFavouritesE34, slave.pcFavouritesE35, slave.pcFavouritesE36, slave.pcFavouritesE37, slave.pcFavouritesE38, slave.pcFavouritesE39, slave.pcFavouritesE40 };
                    itemString = System.Text.Encoding.ASCII.GetString(favPCBytesE);
                    itemString = itemString.Trim('\0');
                    scanErrors.pcFavourites[4] = itemString;
                    favPCBytesE = null;

                    byte[] favPCBytesF = { slave.pcFavouritesF01, slave.pcFavouritesF02, slave.pcFavouritesF03, slave.pcFavouritesF04, slave.pcFavouritesF05, slave.pcFavouritesF06, slave.pcFavouritesF07, slave.pcFavouritesF08, slave.pcFavouritesF09, slave.pcFavouritesF10, slave.pcFavouritesF11, slave.pcFavouritesF12, slave.pcFavouritesF13, slave.pcFavouritesF14, slave.pcFavouritesF15, slave.pcFavouritesF16, slave.pcFavouritesF17, slave.pcFavouritesF18, slave.pcFavouritesF19, slave.pcFavouritesF20, slave.pcFavouritesF21, slave.pcFavouritesF22, slave.pcFavouritesF23, slave.pcFavouritesF24, slave.pcFavouritesF25, slave.pcFavouritesF26, slave.pcFavouritesF27, slave.pcFavouritesF28, slave.pcFavouritesF29, slave.pcFavouritesF30, slave.pcFavouritesF31, slave.pcFavouritesF32, slave.pcFavouritesF33, slave.pcFavouritesF34, slave.pcFavouritesF35, slave.pcFavouritesF36, slave.pcFavouritesF37, slave.pcFavouritesF38, slave.pcFavouritesF39, slave.pcFavouritesF40 };
                    itemString = System.Text.Encoding.ASCII.GetString(favPCBytesF);
                    itemString = itemString.Trim('\0');
                    scanErrors.pcFavourites[5] = itemString;
                    favPCBytesF = null;

                    byte[] favPCBytesG = { slave.pcFavouritesG01, slave.pcFavouritesG02, slave.pcFavouritesG03, slave.pcFavouritesG04, slave.pcFavouritesG05, slave.pcFavouritesG06, slave.pcFavouritesG07, slave.pcFavouritesG08, slave.pcFavouritesG09, slave.pcFavouritesG10, slave.pcFavouritesG11, slave.pcFavouritesG12, slave.pcFavouritesG13, slave.pcFavouritesG14, slave.pcFavouritesG15, slave.pcFavouritesG16, slave.pcFavouritesG17, slave.pcFavouritesG18, slave.pcFavouritesG19, slave.pcFavouritesG20, slave.pcFavouritesG21, slave.pcFavouritesG22, slave.pcFavouritesG23, slave.pcFavouritesG24, slave.pcFavouritesG25, slave.pcFavouritesG26, slave.pcFavouritesG27, slave.pcFavouritesG28, slave.pcFavouritesG29, slave.pcFavouritesG30, slave.pcFavouritesG31, slave.pcFavouritesG32, slave.pcFavouritesG33, slave.pcFavouritesG34, slave.pcFavouritesG35, slave.pcFavouritesG36, slave.pcFavouritesG37, slave.pcFavouritesG38, slave.pcFavouritesG39, slave.pcFavouritesG40 };
                    itemString = System.Text.Encoding.ASCII.GetString(favPCBytesG);
                    itemString = itemString.Trim('\0');
                    scanErrors.pcFavourites[6] = itemString;
                    favPCBytesG = null;

                    byte[] favPCBytesH = { slave.pcFavouritesH01, slave.pcFavouritesH02, slave.pcFavouritesH03, slave.pcFavouritesH04, slave.pcFavouritesH05, slave.pcFavouritesH06, slave.pcFavouritesH07, slave.pcFavouritesH08, slave.pcFavouritesH09, slave.pcFavouritesH10, slave.pcFavouritesH11, slave.pcFavouritesH12, slave.pcFavouritesH13, slave.pcFavouritesH14, slave.pcFavouritesH15, slave.pcFavouritesH16, slave.pcFavouritesH17, slave.pcFavouritesH18, slave.pcFavouritesH19, slave.pcFavouritesH20, slave.pcFavouritesH21, slave.pcFavouritesH22, slave.pcFavouritesH23, slave.pcFavouritesH24, slave.pcFavouritesH25, slave.pcFavouritesH26, slave.pcFavouritesH27, slave.pcFavouritesH28, slave.pcFavouritesH29, slave.pcFavouritesH30, slave.pcFavouritesH31, slave.pcFavouritesH32, slave.pcFavouritesH33, slave.pcFavouritesH34, slave.pcFavouritesH35, slave.pcFavouritesH36, slave.pcFavouritesH37, slave.pcFavouritesH38, slave.pcFavouritesH39, slave.pcFavouritesH40 };
                    itemString = System.Text.Encoding.ASCII.GetString(favPCBytesH);
                    itemString = itemString.Trim('\0');
                    scanErrors.pcFavourites[7] = itemString;
                    favPCBytesH = null;

                    byte[] favPCBytesI = { slave.pcFavouritesI01, slave.pcFavouritesI02, slave.pcFavouritesI03, slave.pcFavouritesI04, slave.pcFavouritesI05, slave.pcFavouritesI06, slave.pcFavouritesI07, slave.pcFavouritesI08, slave.pcFavouritesI09, slave.pcFavouritesI10, slave.pcFavouritesI11, slave.pcFavouritesI12, slave.pcFavouritesI13, slave.pcFavouritesI14, slave.pcFavouritesI15, slave.pcFavouritesI16, slave.pcFavouritesI17, slave.pcFavouritesI18, slave.pcFavouritesI19, slave.pcFavouritesI20, slave.pcFavouritesI21, slave.pcFavouritesI22, slave.pcFavouritesI23, slave.pcFavouritesI24, slave.pcFavouritesI25, slave.pcFavouritesI26, slave.pcFavouritesI27, slave.pcFavouritesI28, slave.pcFavouritesI29, slave.pcFavouritesI30, slave.pcFavouritesI31, slave.pcFavouritesI32, slave.pcFavouritesI33, slave.pcFavouritesI34, slave.pcFavouritesI35, slave.pcFavouritesI36, slave.pcFavouritesI37, slave.pcFavouritesI38, slave.pcFavouritesI39, slave.pcFavouritesI40 };
                    itemString = System.Text.Encoding.ASCII.GetString(favPCBytesI);
                    itemString = itemString.Trim('\0');
                    scanErrors.pcFavourites[8] = itemString;
                    favPCBytesI = null;

                    byte[] favPCBytesJ = { slave.pcFavouritesJ01, slave.pcFavouritesJ02, slave.pcFavouritesJ03, slave.pcFavouritesJ04, slave.pcFavouritesJ05, slave.pcFavouritesJ06, slave.pcFavouritesJ07, slave.pcFavouritesJ08, slave.pcFavouritesJ09, slave.pcFavouritesJ10, slave.pcFavouritesJ11, slave.pcFavouritesJ12, slave.pcFavouritesJ13, slave.pcFavouritesJ14, slave.pcFavouritesJ15, slave.pcFavouritesJ16, slave.pcFavouritesJ17, slave.pcFavouritesJ18, slave.pcFavouritesJ19, slave.pcFavouritesJ20, slave.pcFavouritesJ21, slave.pcFavouritesJ22, slave.pcFavouritesJ23, slave.pcFavouritesJ24, slave.pcFavouritesJ25, slave.pcFavouritesJ26, slave.pcFavouritesJ27, slave.pcFavouritesJ28, slave.pcFavouritesJ29, slave.pcFavouritesJ30, slave.pcFavouritesJ31, slave.pcFavouritesJ32, slave.pcFavouritesJ33, slave.pcFavouritesJ34, slave.pcFavouritesJ35, slave.pcFavouritesJ36, slave.pcFavouritesJ37, slave.pcFavouritesJ38, slave.pcFavouritesJ39, slave.pcFavouritesJ40 };
                    itemString = System.Text.Encoding.ASCII.GetString(favPCBytesJ);
                    itemString = itemString.Trim('\0');
                    scanErrors.pcFavourites[9] = itemString;
                    favPCBytesJ = null;

                }
                // Assigning the list as ItemsSource is what makes the single row appear. This line
                // is reached only when every decode step above has succeeded.
                ScannerInfoListbox.ItemsSource = scanItems;
            }
            catch (NullReferenceException nullRef)
            {
                // All three handlers report through Operation.SetError with the same code 13 and
                // the exception text, so the specific catches behave exactly like the general one.
                Operation.SetError(13, nullRef.ToString());
            }
            catch (ArgumentException argEx)
            {
                Operation.SetError(13, argEx.ToString());
            }
            catch (Exception ex)
            {
                Operation.SetError(13, ex.ToString());
            }

            // Runs whether or not decoding failed, so the cleared listbox is laid out even after
            // an error.
            this.UpdateLayout();
        }
        /// <summary>
        /// Rebuilds the detail list from scanErrors, where row i pairs errorList[i] with
        /// pcFavourites[i] and printerFavourites[i]. All three arrays must be filled. The button is
        /// hidden by Refresh and shown again only by a row click, and a row only exists after a
        /// decode that reached its binding step.
        /// </summary>
        private void SelectButton_Click(object sender, RoutedEventArgs e)
        {
            ListListView.ClearValue(ListBox.ItemsSourceProperty);
            // As in UpdateScannerListing, ItemsSource has to be cleared before Items.Clear may be
            // called.
            ListListView.Items.Clear();
            listItems.Clear();
            // The loop length comes from errorList, which holds 10 entries after a decode, so the
            // list always shows ten rows.
            for (int i = 0; i < scanErrors.errorList.Length; i++)
            {
                // printerFavourites has only nine entries (indexes 0 to 8). The tenth row, i = 9,
                // therefore gets an empty printer column instead of reading past the end of the
                // array.
                if (i == 9)
                {
                    // The tenth row is built like the others except for the printer column.
                    listItems.Add(new ListInfoItem() { ErrorsListing = scanErrors.errorList[i], PcFavs = scanErrors.pcFavourites[i], PrinterFavs = "" });
                }
                else
                {
                    listItems.Add(new ListInfoItem() { ErrorsListing = scanErrors.errorList[i], PcFavs = scanErrors.pcFavourites[i], PrinterFavs = scanErrors.printerFavourites[i] });
                }
            }
            // Reassigned after the rebuild because List<T> does not tell the view about added
            // items.
            ListListView.ItemsSource = listItems;
            this.UpdateLayout();
        }
        /// <summary>
        /// Handles a mouse press on a scanner row. The sender must be the ListViewItem itself,
        /// otherwise nothing happens. Selecting the item and showing the list and both buttons is
        /// the only way shown here to reach Select and Save.
        /// </summary>
        private void ScannerInfoListMouseDown(object sender, MouseButtonEventArgs e)
        {
            ListViewItem item = sender as ListViewItem;
            if (item != null)
            {
                item.IsSelected = true;
                // Each check only changes a control that is still hidden, so repeated clicks have
                // no further effect.
                if (SelectButton.Visibility == Visibility.Hidden)
                {
                    SelectButton.Visibility = Visibility.Visible;
                }
                if (ListListView.Visibility == Visibility.Hidden)
                {
                    ListListView.Visibility = Visibility.Visible;
                }
                if (SaveButton.Visibility == Visibility.Hidden)
                {
                    SaveButton.Visibility = Visibility.Visible;
                }

            }
        }

        /// <summary>
        /// Dispatcher.Invoke runs UpdateUDPSlave on the application's UI thread and waits for it to
        /// finish, so whoever invokes this callback is blocked until the listbox has been rebuilt.
        /// WPF controls may only be touched from their dispatcher thread.
        /// </summary>
        private void UDPSlaveCallback(ref Operation.UDPSlaveType reply)
        {
            // The reply is the single element of the argument array, matching UpdateUDPSlave's one
            // parameter. A mismatch here would only surface as an exception at run time.
            object[] invokeParams = { reply };
            Application.Current.Dispatcher.Invoke(new Operation.UDPSlaveCallbackDelegate(UpdateUDPSlave), invokeParams);
        }

        private void UpdateUDPSlave(Operation.UDPSlaveType reply)
        {
            // The reply must be stored before decoding, because UpdateScannerListing reads the
            // static slave field rather than a parameter.
            slave = reply;
            UpdateScannerListing();
        }

        /// <summary>
        /// Replaces this control's whole content with nextPage, without passing any state.
        /// </summary>
        public void Navigate(UserControl nextPage)
        {
            this.Content = nextPage;
        }

        /// <summary>
        /// Shows nextPage first and then hands it the state. A page that does not implement
        /// ISwitchable is still shown, and the ArgumentException is thrown only after that.
        /// </summary>
        public void Navigate(UserControl nextPage, object state)
        {
            this.Content = nextPage;
            // The as cast returns null instead of throwing when nextPage does not implement the
            // interface.
            ISwitchable s = nextPage as ISwitchable;
            if (s != null)
                s.UtilizeState(state);
            else
                throw new ArgumentException("NextPage is not ISwitchable! " + nextPage.Name);
        }

		#endregion
        /// <summary>
        /// Switches back to the page given to SetParentInstance. Without one, the click is ignored.
        /// </summary>
        private void HomeButton_Click(object sender, RoutedEventArgs e)
        {
            if (parentInstance != null)
            {
                Switcher.Switch(parentInstance);
            }
        }

		/// <summary>
		/// Asks for confirmation through FilenameControl and, when the file already exists, through
		/// OverwriteFile. Only each dialog's DialogResult is read here, and the file written is
		/// always scannerInfo.txt in the directory returned by Operation.GetScanDirectory().
		/// </summary>
		private void SaveButton_Click(object sender, RoutedEventArgs e)
		{
            // The dialog is disposed when the using block ends, whether or not the user confirmed.
            using (Sakura.FilenameControl filenameDiag = new Sakura.FilenameControl())
            {
                // The dialog is given this control as its parent before it is shown.
                filenameDiag.SetParentInstance(this);

                filenameDiag.ShowDialog();

                if (filenameDiag.DialogResult == true)
                {
                    //If the file exists, open an overwrite screen.
                    if(File.Exists(Path.Combine(Operation.GetScanDirectory(), "scannerInfo.txt")))
                    {
                        // This dialog is likewise disposed at the end of its using block.
                        using (OverwriteFile overwriteDiag = new OverwriteFile())
                        {
                            // Declining here writes nothing and leaves the existing file as it
                            // was.
                            overwriteDiag.ShowDialog();
                            if (overwriteDiag.DialogResult == true)
                            {
                                UpdateInfoFile(Path.Combine(Operation.GetScanDirectory(), "scannerInfo.txt"));
                            }
                        }
                    }
                    else
                    {
                        // No prompt is needed, since there is no existing file to overwrite.
                        UpdateInfoFile(Path.Combine(Operation.GetScanDirectory(), "scannerInfo.txt"));

                    }
                }
            }
        }
        /// <summary>
        /// Writes scanErrors as text to filePath. File.CreateText creates the file or truncates an
        /// existing one, so a failure partway leaves a file holding only the lines written so far.
        /// I/O failures are reported with code 12, and anything else, such as a
        /// NullReferenceException from an array that was never filled, with code 13.
        /// </summary>
        public void UpdateInfoFile(string filePath)
        {
            try
            {
                DateTime dt = DateTime.Now;
                // The writer is closed when the using block ends, even if a write throws.
                using (StreamWriter sw = File.CreateText(filePath))
                {
                    // DateTime.ToString() is called without a format, so the timestamp follows the
                    // current culture.
                    sw.WriteLine(Resource.YearDateTimeText + ": " + dt.ToString());
                    sw.WriteLine(Resource.ScannerText + ": " + scanErrors.ModelName);
                    sw.WriteLine(Resource.ScanLengthText + ": " + scanErrors.scanLength);
                    sw.WriteLine(Resource.CopiesText + ": " + scanErrors.noOfCopies);
                    sw.WriteLine(Resource.ScanText + ": " + scanErrors.noOfScans);
                    sw.WriteLine(Resource.FirmwareText + " " + scanErrors.fwVersion);
                    sw.WriteLine(Resource.ScanDirectoryText + ": " + Operation.GetScanDirectory());
                    sw.WriteLine();
                    // Unlike the other labels, this header is a literal and does not come from
                    // Resource.
                    sw.WriteLine("Errors");
                    // Every error value is followed by ", ", so the line ends with a trailing
                    // separator, for example "0, 0, 5, 0, 0, 0, 0, 0, 0, 0, ".
                    foreach (string error in scanErrors.errorList)
                    {
                        sw.Write(error + ", ");
                    }
                    sw.WriteLine();
                    // The first WriteLine ends the comma-separated error line, and the second
                    // leaves a blank line.
                    sw.WriteLine();

                    // Numbering starts at 1: pcFavourites[0] is written after the PCNoText label
                    // as number 1, and the tenth entry as number 10.
                    int favPCNo = 1;
                    foreach (string fav in scanErrors.pcFavourites)
                    {
                        sw.WriteLine(Resource.PCNoText + favPCNo.ToString() + ": " + fav);
                        favPCNo++;
                    }
                    sw.WriteLine();
                    // Printer favourites are numbered the same way, from 1 to 9.
                    int favPrinterNo = 1;
                    foreach (string printer in scanErrors.printerFavourites)
                    {
                        sw.WriteLine(Resource.PrinterNoText + favPrinterNo.ToString() + ": " + printer);
                        favPrinterNo++;
                    }
                    sw.WriteLine();
                    sw.Close();

                }
            }
            catch (DirectoryNotFoundException dirEx)
            {
                // The IOException subclasses must be caught before IOException itself, or the
                // compiler rejects the later catches. All four report code 12.
                Operation.SetError(12, dirEx.ToString());
            }
            catch (FileNotFoundException fnfEx)
            {
                Operation.SetError(12, fnfEx.ToString());
            }
            catch (EndOfStreamException eosEx)
            {
                Operation.SetError(12, eosEx.ToString());
            }
            catch (IOException ioEx)
            {
                Operation.SetError(12, ioEx.ToString());
            }
            catch (Exception ex)
            {
                // Anything that is not an IOException, including a null array in scanErrors or an
                // UnauthorizedAccessException, is reported with code 13.
                Operation.SetError(13, ex.ToString());
            }
        }

        /// <summary>
        /// Discards the decoded arrays, unbinds both views and hides the list and buttons, then
        /// calls Operation.GetErrors(). Until UpdateScannerListing binds a row again, Select and
        /// Save stay hidden, so neither can read the nulled arrays.
        /// </summary>
        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            scanErrors.pcFavourites = null;
            scanErrors.printerFavourites = null;
            scanErrors.errorList = null;

            //The scanner row goes with its data, until the scanner answers again.
            ScannerInfoListbox.ClearValue(ListBox.ItemsSourceProperty);
            ListListView.ClearValue(ListBox.ItemsSourceProperty);
            // ItemsSource is cleared on the line above first, for the same reason as in
            // UpdateScannerListing.
            ListListView.Items.Clear();
            listItems.Clear();
            if (ListListView.Visibility == Visibility.Visible)
            {
                ListListView.Visibility = Visibility.Hidden;
            }
            if (SelectButton.Visibility == Visibility.Visible)
            {
                SelectButton.Visibility = Visibility.Hidden;
            }
            if (SaveButton.Visibility == Visibility.Visible)
            {
                SaveButton.Visibility = Visibility.Hidden;
            }
            // The emptied views are laid out before Operation.GetErrors() is called.
            this.UpdateLayout();

            Operation.GetErrors();

        }
    }
}
