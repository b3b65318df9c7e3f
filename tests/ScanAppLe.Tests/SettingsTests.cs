/*
 * Tests Operation's registry-backed settings under the current user's key. A first start stores
 * the scan folder, an encrypted last printer connection time and a preview flag, and later starts
 * read them back. An undecryptable ID yields DateTime.MinValue, and an unrecognised preview value
 * is reset to True.
 */
using System;
using System.Globalization;
using System.IO;
using GarleTra;
using Microsoft.Win32;
using Xunit;

//Operation keeps its state in statics and the registry: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScanAppLe.Tests
{
    public class SettingsTests
    {
        private const string KeyPath = "SOFTWARE\\GalraTra\\Lei";
        /// <summary>
        /// Enum ToString gives the member's name, not a folder path; the tests use that name as the
        /// encryption key.
        /// </summary>
        private static readonly string IdKey = Environment.SpecialFolder.UserProfile.ToString();

        private static string NewFolder()
        {
            // The folder is created because a missing scan folder falls back to My Documents.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        }

        private static object Stored(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                return key.GetValue(name);
            }
        }

        [Fact]
        public void FirstStartStoresTheSettingsAndExitStoresANewScanDirectory()
        {
            // Removing the key, with no error if it is absent, makes the next read behave as a
            // first start.
            Registry.CurrentUser.DeleteSubKeyTree(KeyPath, false);

            Operation.ReadRegistryKeys();

            Assert.Equal(Operation.GetScanDirectory(), Stored("scanDirectory"));
            string id = (string)Stored("ID");
            string time = Operation.getLastPrinterConnection().ToString("yyyy-MM-dd HH:mm:ss");
            // Inequality shows the ID is stored encrypted rather than as plain text.
            Assert.NotEqual(time, id);
            Assert.Equal(time, Encryption.Decrypt(id, IdKey));
            Assert.Equal("True", Stored("preview"));

            string folder = NewFolder();
            Operation.SetScanDirect(folder);
            Operation.WriteRegistryKeys();
            Assert.Equal(folder, Stored("scanDirectory"));
        }

        [Fact]
        public void LaterStartBringsBackTheFolderAndThePrinterConnection()
        {
            string folder = NewFolder();
            // Whole seconds only, since the stored format drops fractions and the round trip must
            // compare equal.
            DateTime connected = new DateTime(2020, 5, 6, 7, 8, 9);
            Operation.WriteRegistryKey("scanDirectory", folder);
            Operation.WriteRegistryKey("ID", Encryption.Encrypt(connected.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), IdKey));
            // Clearing the folder in memory means only ReadRegistryKeys can restore it.
            Operation.SetScanDirect(null);

            Operation.ReadRegistryKeys();

            Assert.Equal(folder, Operation.GetScanDirectory());
            Assert.Equal(connected, Operation.getLastPrinterConnection());
        }

        [Fact]
        public void AnIdThatWasNotEncryptedHereGivesNoPrinterConnection()
        {
            // This text is not Base64, so Decrypt yields an empty string.
            Operation.WriteRegistryKey("ID", "not an id");

            Operation.ReadRegistryKeys();

            Assert.Equal(DateTime.MinValue, Operation.getLastPrinterConnection());
        }

        [Fact]
        public void StoredPreviewIsReadAndAnUnknownOneIsResetToTrue()
        {
            Operation.ReadRegistryKeys();
            Operation.WriteRegistryKey("preview", "False");
            Operation.ReadRegistryKeys();
            Assert.False(Operation.PDFPreview);

            // Neither True nor False, so it is expected to become True both in memory and in the
            // registry.
            Operation.WriteRegistryKey("preview", "Maybe");
            Operation.ReadRegistryKeys();
            Assert.True(Operation.PDFPreview);
            Assert.Equal("True", Stored("preview"));
        }
    }
}
