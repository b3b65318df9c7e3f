/*
 * Exercises scanner operations. SetPrinterDatetime must record a new last printer connection
 * except under a Japanese UI culture, and GetErrors must hand the scanner's reply to the slave
 * callback with every byte in its matching structure field.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using GarleTra;
using Xunit;

namespace ScanAppLe.Tests
{
    public class ScannerTests
    {
        [Fact]
        public void SetPrinterDatetimeMovesTheClockUnlessJapanese()
        {
            CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
            // The thread's UI culture is swapped and put back in finally so later tests see the
            // original.
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
                DateTime before = DateTime.Now;
                Assert.True(Operation.SetPrinterDatetime());
                DateTime moved = Operation.getLastPrinterConnection();
                Assert.InRange(moved, before, DateTime.Now);

                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
                // Lets the clock move on before the call that must leave the stored time alone.
                Thread.Sleep(50);
                Assert.True(Operation.SetPrinterDatetime());
                Assert.Equal(moved, Operation.getLastPrinterConnection());
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }

        [Fact]
        public void GetErrorsHandsTheScannersReplyToTheSlaveCallback()
        {
            // Every byte lies between 1 and 251 and no value repeats within 251 positions, so a
            // field read from the wrong offset shows up; offset 142, for example, holds 143.
            byte[] record = new byte[797];
            for (int i = 0; i < record.Length; i++)
            {
                record[i] = (byte)(i % 251 + 1);
            }
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, record);
            // The test points this variable at the record file and expects the reply to match it.
            Environment.SetEnvironmentVariable("SAKURASCAN_RECORD", path);

            byte[] received = null;
            Operation.UDPSlaveType slaveReply = new Operation.UDPSlaveType();
            Operation.DllUDPSlaveCallback slave = (ref Operation.UDPSlaveType reply) =>
            {
                slaveReply = reply;
                IntPtr buffer = Marshal.AllocHGlobal(record.Length);
                // Marshalling the struct back into record.Length bytes recovers its raw layout for
                // a byte-by-byte comparison.
                Marshal.StructureToPtr(reply, buffer, false);
                received = new byte[record.Length];
                Marshal.Copy(buffer, received, 0, record.Length);
                Marshal.FreeHGlobal(buffer);
            };
            Operation.DllErrorReturn error = Operation.SetError;
            try
            {
                Operation.InitiateScanLib("PC", error, null, null, null, slave, null);
                Operation.GetErrors();
            }
            finally
            {
                // Runs even when GetErrors throws, so the connection is not left open.
                Operation.TerminateScannerConnection();
            }

            Assert.Equal(record, received);
            //Each character of a favourite has its own byte.
            Assert.Equal(record[142], slaveReply.printerFavouritesC26);
            Assert.Equal(record[143], slaveReply.printerFavouritesC27);
            // Offset 277 holds 277 % 251 + 1, which is 27.
            Assert.Equal(record[277], slaveReply.printerFavouritesG01);
        }
    }
}
