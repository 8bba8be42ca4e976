/*
 * Tests the AxKDFax wrapper, attached through StandInHost to a KDFaxStandIn that plays the remote
 * fax machine, with AxKDPhone wrappers supplying the call through ControlLink. Each test builds
 * TIFF pages in memory with LibTiff, writes them to temp files or a memory block, and runs sends,
 * receives or file checks. It then compares the fax events collected in the shared states and
 * progress lists, and the pages the remote got, with what is expected. Dispose detaches and
 * disposes every wrapper made during the test and deletes every temp path handed out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using AxDorroNo;
using BitMiracle.LibTiff.Classic;
using DorroNo.Stubs;
using Xunit;

namespace DorroNo.Tests
{
    public class FaxTests : IDisposable
    {
        /// <summary>
        /// Every AxHost attached during the test, so Dispose can detach and dispose each one
        /// whichever helper made it.
        /// </summary>
        private readonly List<System.Windows.Forms.AxHost> wrappers = new List<System.Windows.Forms.AxHost>();
        /// <summary>
        /// Every path TempFile handed out, including paths never written; File.Delete does not
        /// throw for a file that does not exist.
        /// </summary>
        private readonly List<string> files = new List<string>();
        /// <summary>
        /// Each OnFaxState as "state param1 strParam2"; an empty strParam2 leaves a trailing space,
        /// as in "fsSendPageBegin 1 ".
        /// </summary>
        private readonly List<string> states = new List<string>();
        /// <summary>
        /// Each OnPageProgress as "operation page bytes percent".
        /// </summary>
        private readonly List<string> progress = new List<string>();
        /// <summary>
        /// The remote side of the most recent Fax() call; a second Fax() call would replace it, so
        /// tests set its properties after calling Fax().
        /// </summary>
        private KDFaxStandIn remote;

        public void Dispose()
        {
            foreach (var wrapper in wrappers)
            {
                StandInHost.Detach(wrapper);
                wrapper.Dispose();
            }
            // Runs after all wrappers are gone, so no transfer still holds a file.
            foreach (string file in files) File.Delete(file);
        }

        private AxKDFax Fax()
        {
            var fax = new AxKDFax();
            remote = new KDFaxStandIn();
            // Activates the wrapper on the new remote object; the wrapper is recorded right after
            // so Dispose reaches it even if a later step fails.
            StandInHost.Attach(fax, remote);
            wrappers.Add(fax);
            // The handlers stay for the whole test, so tests that run several transfers clear the
            // lists between them.
            fax.OnFaxState += (s, e) => states.Add(e.faxState + " " + e.param1 + " " + e.strParam2);
            fax.OnPageProgress += (s, e) => progress.Add(e.faxOperation + " " + e.pageNum + " " + e.numOfBytes + " " + e.sentPercent);
            return fax;
        }

        private string TempFile(byte[] content)
        {
            // A GUID in the name keeps paths from different tests apart when tests run in
            // parallel.
            string path = Path.Combine(Path.GetTempPath(), "fax-" + Guid.NewGuid() + ".tif");
            files.Add(path);
            // With null content only the path is reserved and no file is created; tests use this
            // for missing files and for receive targets.
            if (content != null) File.WriteAllBytes(path, content);
            return path;
        }

        /// <summary>Page n (from 1): 8 pixels wide, n rows of the byte 0x10 * n.</summary>
        private static byte[] PageData(int n)
        {
            // Each row of an 8-pixel, 1-bit page is one byte, so page n is n bytes: page 3 is {
            // 0x30, 0x30, 0x30 }. The byte count matches the numOfBytes in progress events.
            return Enumerable.Repeat((byte)(0x10 * n), n).ToArray();
        }

        /// <summary>An uncompressed min-is-white TIFF image whose pages are named <paramref name="names"/>.</summary>
        private static byte[] Tiff(params string[] names)
        {
            return Tiff(Compression.NONE, Photometric.MINISWHITE, names);
        }

        /// <summary>A TIFF image written through the package, whose pages are named <paramref name="names"/>.</summary>
        private static byte[] Tiff(Compression coding, Photometric photometric, params string[] names)
        {
            // The bytes are taken only after the Tiff is disposed, so the last directory is
            // flushed first; MemoryStream.ToArray still works on a closed stream.
            var stream = new MemoryStream();
            using (var tiff = BitMiracle.LibTiff.Classic.Tiff.ClientOpen("test", "w", stream, new TiffStream()))
                for (int n = 1; n <= names.Length; n++)
                {
                    // Page n gets height n and a single strip of n rows, so its size and pixels
                    // tell the pages apart once they have been sent or received.
                    tiff.SetField(TiffTag.IMAGEWIDTH, 8);
                    tiff.SetField(TiffTag.IMAGELENGTH, n);
                    tiff.SetField(TiffTag.ROWSPERSTRIP, n);
                    tiff.SetField(TiffTag.BITSPERSAMPLE, 1);
                    tiff.SetField(TiffTag.COMPRESSION, coding);
                    tiff.SetField(TiffTag.PHOTOMETRIC, photometric);
                    // Every page carries the same DOCUMENTNAME; only PAGENAME differs, taken from
                    // names[n - 1].
                    tiff.SetField(TiffTag.DOCUMENTNAME, "Sender's document");
                    tiff.SetField(TiffTag.PAGENAME, names[n - 1]);
                    // The raw rows are passed in, and LibTiff encodes them with the given
                    // compression, so a G4 page holds the same pixels as an uncompressed one.
                    tiff.WriteEncodedStrip(0, PageData(n), n);
                    // Closes page n; the next SetField calls then describe a new directory.
                    tiff.WriteDirectory();
                }
            return stream.ToArray();
        }

        private AxKDPhone Phone(bool connected)
        {
            var phone = new AxKDPhone();
            StandInHost.Attach(phone, new KDPhoneStandIn());
            wrappers.Add(phone);
            Assert.Equal(0, phone.LineActive(1, true));
            if (connected) Assert.Equal(0, phone.DialNumber("5551234", 1));
            Assert.Equal(connected, phone.IsConnected);
            return phone;
        }

        [Fact]
        public void F1_SendsThePagesAskedForOnTheConnectedCall()
        {
            // Sends pages 2 to 3 of a three-page file after the two pages of a G4 cover file. Page
            // numbers in events are numbers within their own file, so the run reads 1, 2, 2, 3,
            // and fsFaxDone reports 4 pages in all.
            AxKDPhone phone = Phone(true);
            AxKDFax fax = Fax();
            string file = TempFile(Tiff("cover", "body", "end"));
            fax.InitString = "ATZ";
            fax.FaxID = "+82 2 555 0100";
            fax.MaxSpeedLimit = TxMaxSpeedLimit.lmt9600;
            remote.RemoteFaxID = "+1 555 0199";
            // The cover page file's two pages go first.
            fax.CoverPageEnabled = true;
            fax.CoverPageFile = TempFile(Tiff(Compression.CCITTFAX4, Photometric.MINISWHITE, "cover 1", "cover 2"));
            // The text is written on every page sent, cover pages included, and shows as
            // fsWritePageText with the page's own number.
            Assert.Equal(0, fax.FaxSendWriteText(10, 10, "From DorroNo"));
            Assert.Equal(0, fax.FaxSend(phone.ControlLink, file, 2, 3));
            // The set-up states carry the InitString, the call handle, FaxID, the remote ID and
            // the 9600 limit as BPS and training rate, in that order.
            Assert.Equal(new[]
            {
                "fsInitializing 0 ATZ", "fsConnecting " + phone.CallHandle + " ", "fsNegotiating 0 +82 2 555 0100",
                "fsRemoteFaxID 0 +1 555 0199", "fsBPSRate 9600 ", "fsTraining 9600 ",
                "fsSendPageBegin 1 ", "fsWritePageText 1 From DorroNo", "fsSendPageDone 1 ",
                "fsSendPageBegin 2 ", "fsWritePageText 2 From DorroNo", "fsSendPageDone 2 ",
                "fsSendPageBegin 2 ", "fsWritePageText 2 From DorroNo", "fsSendPageDone 2 ",
                "fsSendPageBegin 3 ", "fsWritePageText 3 From DorroNo", "fsSendPageDone 3 ", "fsFaxDone 4 ",
            }, states);
            // Four pages make each one 25 percent: page 2 of the file is the third page sent, 2
            // bytes, 75 percent.
            Assert.Equal(new[] { "foPageSending 1 1 25", "foPageSending 2 2 50", "foPageSending 2 2 75", "foPageSending 3 3 100" }, progress);
            // The remote gets decoded pixels, so the G4 cover pages compare equal to uncompressed
            // PageData.
            Assert.Equal(new[] { PageData(1), PageData(2), PageData(2), PageData(3) }, remote.RemoteReceived.Select(p => p.Data));
        }

        [Fact]
        public void F2_ReceivesTheRemotePagesIntoATiffFilePageByPage()
        {
            // Receives two G4 pages into a file that does not exist yet, with tags and MR coding
            // set beforehand.
            AxKDPhone phone = Phone(true);
            AxKDFax fax = Fax();
            string file = TempFile(null);
            // The remote codes its pages in G4, min-is-black: the file is written in MR, min-is-white.
            remote.RemoteFax = Tiff(Compression.CCITTFAX4, Photometric.MINISBLACK, "remote one", "remote two");
            remote.RemoteFaxID = "+1 555 0199";
            fax.TIFFTagDocName = "Invoice";
            fax.TIFFTagPageName = "Received";
            fax.TIFFTagSoftware = "DorroNo";
            fax.TIFFTagArtist = "Front desk";
            fax.TIFFTagImageDesc = "Fax from +1 555 0199";
            fax.TIFFCompression = TxFaxTIFFCompression.ftcMR;
            var pagesInFile = new List<int>();
            // Runs after the handler Fax() added; counting pages from the file on each
            // fsReceivePageDone shows each page is in the file as soon as it is done.
            fax.OnFaxState += (s, e) =>
            {
                int total = 0;
                if (e.faxState == TxFaxState.fsReceivePageDone && fax.TIFFCountFromFile(file, ref total) == 0) pagesInFile.Add(total);
            };
            Assert.Equal(0, fax.FaxReceive(phone.ControlLink, file));
            // The first six states are the set-up sequence seen when sending and are skipped here.
            Assert.Equal(new[] { "fsReceivePageBegin 1 ", "fsReceivePageDone 1 ", "fsReceivePageBegin 2 ", "fsReceivePageDone 2 ", "fsFaxDone 2 " }, states.Skip(6));
            Assert.Equal(new[] { "foPageReceiving 1 1 50", "foPageReceiving 2 2 100" }, progress);
            Assert.Equal(new[] { 1, 2 }, pagesInFile);
            string tag = null;
            // Standard TIFF tag numbers: 269 DocumentName, 270 ImageDescription, 285 PageName, 305
            // Software, 315 Artist. Reading them from page 2 shows that pages after the first get
            // them too.
            var expected = new Dictionary<int, string> { { 269, "Invoice" }, { 270, "Fax from +1 555 0199" }, { 285, "Received" }, { 305, "DorroNo" }, { 315, "Front desk" } };
            foreach (var pair in expected)
            {
                Assert.Equal(0, fax.TIFFReadTag(file, 2, pair.Key, ref tag));
                Assert.Equal(pair.Value, tag);
            }
            using (var received = BitMiracle.LibTiff.Classic.Tiff.Open(file, "r"))
                for (int n = 1; n <= 2; n++, received.ReadDirectory())
                {
                    var pixels = new byte[n];
                    Assert.Equal(n, received.ReadEncodedStrip(0, pixels, 0, -1));
                    // The remote codes black as 1 and the file codes white as 1, so every byte
                    // comes back complemented: page 1's 0x10 reads as 0xEF.
                    Assert.Equal(PageData(n).Select(b => (byte)~b), pixels);
                    // ftcMR is written as CCITT Group 3 with 2D coding enabled.
                    Assert.Equal(new[] { (int)Compression.CCITTFAX3, (int)Group3Opt.ENCODING2D, (int)Photometric.MINISWHITE, 8 },
                        new[] { TiffTag.COMPRESSION, TiffTag.GROUP3OPTIONS, TiffTag.PHOTOMETRIC, TiffTag.IMAGEWIDTH }.Select(t => received.GetField(t)[0].ToInt()));
                }
        }

        [Fact]
        public void FaxStopEndsTheTransferAfterThePageBeingSent()
        {
            AxKDPhone phone = Phone(true);
            AxKDFax fax = Fax();
            string file = TempFile(Tiff("cover", "body", "end"));
            // FaxStop with no transfer running does not stop the next one.
            fax.FaxStop();
            Assert.Equal(0, fax.FaxSend(phone.ControlLink, file, 1, 3));
            // The first send is not affected by the earlier FaxStop: all three pages arrive.
            Assert.Equal(3, remote.RemoteReceived.Count);
            states.Clear();
            // Stops at the first fsSendPageDone, so page 1 completes and page 2 is never started.
            fax.OnFaxState += (s, e) => { if (e.faxState == TxFaxState.fsSendPageDone) fax.FaxStop(); };
            int stopped = fax.FaxSend(phone.ControlLink, file, 1, 3);
            Assert.NotEqual(0, stopped);
            // The stopped send reports fsError with the code FaxSend returns and that code's
            // message, right after the last page done.
            Assert.Equal(new[] { "fsSendPageDone 1 ", "fsError " + stopped + " " + fax.GetErrorMsg(stopped) }, states.Skip(states.Count - 2));
            // RemoteReceived holds only the latest transfer: three pages before, one now.
            Assert.Equal(new[] { PageData(1) }, remote.RemoteReceived.Select(p => p.Data));
        }

        [Fact]
        public void FaxSendFromMemorySendsTheTiffHeldInABlock()
        {
            AxKDPhone phone = Phone(true);
            AxKDFax fax = Fax();
            byte[] image = Tiff("cover", "body");
            // The block is larger than the image: only the size given is sent.
            int block = MemoryBlocks.Add(image.Concat(new byte[32]).ToArray());
            try
            {
                Assert.Equal(0, fax.FaxSendFromMemory(phone.ControlLink, block, image.Length, 1, 2));
                Assert.Equal(new[] { PageData(1), PageData(2) }, remote.RemoteReceived.Select(p => p.Data));
                states.Clear();
                // block + 1 is expected to name no block, and the call fails with a code of its
                // own.
                int noBlock = fax.FaxSendFromMemory(phone.ControlLink, block + 1, image.Length, 1, 1);
                Assert.NotEqual(0, noBlock);
                // Cut short, the block no longer holds the pages.
                int notTiff = fax.FaxSendFromMemory(phone.ControlLink, block, 16, 1, 1);
                Assert.NotEqual(0, notTiff);
                Assert.NotEqual(noBlock, notTiff);
                // Neither refusal raised a fax state, so both are caught before a transfer starts.
                Assert.Empty(states);
            }
            finally
            {
                // Released even when an assertion throws.
                MemoryBlocks.Release(block);
            }
        }

        [Fact]
        public void TransfersAreRefusedWithoutAConnectedCallOrPagesToMove()
        {
            // An active line with no call, for the no-call refusal.
            AxKDPhone idle = Phone(false);
            AxKDPhone phone = Phone(true);
            AxKDFax fax = Fax();
            string file = TempFile(Tiff("cover", "body"));
            string received = TempFile(null);
            // Link 0 reaches no phone; send and receive refuse with the same code.
            int noPhone = fax.FaxSend(0, file, 1, 1);
            Assert.Equal(noPhone, fax.FaxReceive(0, received));
            int noCall = fax.FaxSend(idle.ControlLink, file, 1, 1);
            // The remote now has pages, so the receive on the idle phone fails only for lack of a
            // call.
            remote.RemoteFax = Tiff("remote");
            Assert.Equal(noCall, fax.FaxReceive(idle.ControlLink, received));
            int noFile = fax.FaxSend(phone.ControlLink, TempFile(null), 1, 1);
            int notTiff = fax.FaxSend(phone.ControlLink, TempFile(Encoding.ASCII.GetBytes("not a fax at all")), 1, 1);
            // Pages 2 to 3 are asked of a two-page file.
            int outside = fax.FaxSend(phone.ControlLink, file, 2, 3);
            // A cover page file is refused as the fax file is.
            fax.CoverPageEnabled = true;
            fax.CoverPageFile = TempFile(null);
            Assert.Equal(noFile, fax.FaxSend(phone.ControlLink, file, 1, 1));
            fax.CoverPageFile = TempFile(Encoding.ASCII.GetBytes("not a cover page"));
            Assert.Equal(notTiff, fax.FaxSend(phone.ControlLink, file, 1, 1));
            // No remote pages, so a receive on a connected call has nothing to take.
            remote.RemoteFax = null;
            int nothingSent = fax.FaxReceive(phone.ControlLink, received);
            int[] codes = { noPhone, noCall, noFile, notTiff, outside, nothingSent };
            Assert.DoesNotContain(0, codes);
            // Six distinct nonzero codes: each reason for refusal has its own code.
            Assert.Equal(6, codes.Distinct().Count());
            Assert.Empty(states);
            Assert.Empty(remote.RemoteReceived);
            // A refused receive leaves the target file uncreated.
            Assert.False(File.Exists(received));
        }

        [Fact]
        public void F3_ReadsPagesAndTagsOfFaxFiles()
        {
            AxKDFax fax = Fax();
            string file = TempFile(Tiff("cover", "body"));
            int total = 0;
            string tag = null;
            // Pages 1 to 2 lie within the two-page file.
            Assert.Equal(0, fax.TIFFValidateFile(file, 1, 2));
            Assert.Equal(0, fax.TIFFCountFromFile(file, ref total));
            Assert.Equal(2, total);
            // Tag 285 is PageName, set per page; tag 269 is DocumentName, the same on every page.
            Assert.Equal(0, fax.TIFFReadTag(file, 2, 285, ref tag));
            Assert.Equal("body", tag);
            Assert.Equal(0, fax.TIFFReadTag(file, 1, 269, ref tag));
            Assert.Equal("Sender's document", tag);
        }

        [Fact]
        public void FileChecksRefuseMissingFilesOtherFilesAndPagesOutsideTheFile()
        {
            AxKDFax fax = Fax();
            byte[] image = Tiff("cover", "body");
            string file = TempFile(image);
            string missing = TempFile(null);
            string text = TempFile(Encoding.ASCII.GetBytes("not a fax at all"));
            // Sentinels show that failing calls leave their ref arguments unchanged.
            int total = -1;
            string tag = "unset";
            int noFile = fax.TIFFCountFromFile(missing, ref total);
            int notTiff = fax.TIFFCountFromFile(text, ref total);
            // Validation and counting give the same code for a file that is not TIFF, and the same
            // goes for a missing file with ReadTag.
            Assert.Equal(notTiff, fax.TIFFValidateFile(text, 1, 1));
            Assert.Equal(noFile, fax.TIFFReadTag(missing, 1, 285, ref tag));
            Assert.Equal(-1, total);
            int outside = fax.TIFFValidateFile(file, 1, 3);
            // A range of a single page, here the last one, is accepted.
            Assert.Equal(0, fax.TIFFValidateFile(file, 2, 2));
            // Asking for page 3 of a two-page file gives the same code whether validating or
            // reading a tag.
            Assert.Equal(outside, fax.TIFFReadTag(file, 3, 285, ref tag));
            // Tiff() writes no Artist tag (315), so reading it fails and tag keeps "unset".
            int noTag = fax.TIFFReadTag(file, 1, 315, ref tag);
            Assert.Equal("unset", tag);
            int[] codes = { noFile, notTiff, outside, noTag };
            Assert.DoesNotContain(0, codes);
            // All four failures have distinct codes.
            Assert.Equal(4, codes.Distinct().Count());
        }
    }
}
