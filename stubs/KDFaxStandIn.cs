// Stand-in for the vendor's native fax control (no COM under Mono): sends and receives TIFF pages on the
// connected call of a phone stand-in found by its control link, and reads TIFF files. The remote fax machine
// is driven through the public members that are not part of IKDFax (the network's part).
using System;
using System.Collections.Generic;
using System.IO;

namespace DorroNo.Stubs
{
    public class KDFaxStandIn : StandInConnectionPointContainer, IKDFax
    {
        private const int NoPhone = 1, NoCall = 2, NoFile = 3, NotTiff = 4, OutsideFile = 5, NoTag = 6, NoBlock = 7, NothingSent = 8, Stopped = 9;
        private static readonly string[] Messages =
        {
            "No error.",
            "No phone control has this control link.",
            "The phone has no connected call.",
            "The file does not exist.",
            "The file is not a TIFF file.",
            "The page range is outside the file.",
            "The page has no such text tag.",
            "The memory block was not handed out by a control or is smaller than the size given.",
            "The remote side sends no fax.",
            "The transfer was stopped.",
        };

        private bool stopping;
        private string pageText;
        private stdole.IFontDisp font;

        public KDFaxStandIn() : base(typeof(IKDFaxEvents))
        {
        }

        /// <summary>The network's part: the remote fax machine's ID, reported with fsRemoteFaxID.</summary>
        public string RemoteFaxID { get; set; }

        /// <summary>The network's part: the TIFF image the remote fax machine sends when FaxReceive runs.</summary>
        public byte[] RemoteFax { get; set; }

        /// <summary>The network's part: the pages the remote fax machine received in the last transfer sent.</summary>
        public List<TiffPage> RemoteReceived { get; } = new List<TiffPage>();

        public bool CoverPageEnabled { get; set; }
        public string CoverPageFile { get; set; }
        public string FaxID { get; set; }
        public string InitString { get; set; }
        public string LicenseKey { get; set; }
        public string LicenseName { get; set; }
        public TxMaxSpeedLimit MaxSpeedLimit { get; set; }
        public TxFaxTIFFCompression TIFFCompression { get; set; }
        public string TIFFTagArtist { get; set; }
        public string TIFFTagDocName { get; set; }
        public string TIFFTagImageDesc { get; set; }
        public string TIFFTagPageName { get; set; }
        public string TIFFTagSoftware { get; set; }
        public string Version { get; set; }
        public stdole.IFontDisp Font { get { return font; } }

        public void let_Font(stdole.IFontDisp pfont)
        {
            font = pfont;
        }

        public string GetErrorMsg(int MsgID)
        {
            return MsgID >= 0 && MsgID < Messages.Length ? Messages[MsgID] : "Unknown error code.";
        }

        public int FaxSend(int KDPhoneControl, string FaxFileName, int PageBegin, int PageEnd)
        {
            return Send(KDPhoneControl, File.Exists(FaxFileName) ? File.ReadAllBytes(FaxFileName) : null, NoFile, PageBegin, PageEnd);
        }

        /// <summary>Sends the TIFF held in the first <paramref name="MemorySize"/> bytes of a block a stand-in control handed out.</summary>
        public int FaxSendFromMemory(int KDPhoneControl, int MemoryPointer, int MemorySize, int PageBegin, int PageEnd)
        {
            byte[] block = MemoryBlocks.Get(MemoryPointer), image = null;
            if (block != null && MemorySize >= 0 && MemorySize <= block.Length)
            {
                image = new byte[MemorySize];
                Array.Copy(block, image, MemorySize);
            }
            return Send(KDPhoneControl, image, NoBlock, PageBegin, PageEnd);
        }

        /// <summary>The text is reported with fsWritePageText on each page sent; it is not rendered.</summary>
        public int FaxSendWriteText(int X, int Y, string Text)
        {
            pageText = Text;
            return 0;
        }

        /// <summary>Ends the running transfer after the page being sent or received; a transfer starting later is not stopped.</summary>
        public void FaxStop()
        {
            stopping = true;
        }

        public int FaxReceive(int KDPhoneControl, string FaxFileName)
        {
            IKDPhone phone;
            int error = Connect(KDPhoneControl, out phone);
            if (error != 0) return error;
            TiffFile sent = TiffFile.Parse(RemoteFax);
            if (sent == null) return NothingSent;
            Negotiate(phone);
            // Only the image crosses the line; the tags and compression written are this control's settings.
            var received = new TiffFile();
            foreach (TiffPage page in sent.Pages)
            {
                if (stopping) break;
                int number = received.Pages.Count + 1;
                State(TxFaxState.fsReceivePageBegin, number, null);
                var copy = new TiffPage(page.Width, page.Height, page.Data);
                AddText(copy, 269, TIFFTagDocName);
                AddText(copy, 270, TIFFTagImageDesc);
                AddText(copy, 285, TIFFTagPageName);
                AddText(copy, 305, TIFFTagSoftware);
                AddText(copy, 315, TIFFTagArtist);
                received.Pages.Add(copy);
                received.Save(FaxFileName, TIFFCompression);
                Raise<IKDFaxEvents>(s => s.OnPageProgress(TxFaxOperation.foPageReceiving, number, page.Data.Length, number * 100 / sent.Pages.Count));
                State(TxFaxState.fsReceivePageDone, number, null);
            }
            return Finish(received.Pages.Count);
        }

        public int TIFFValidateFile(string FileName, int PageBegin, int PageEnd)
        {
            TiffFile tiff;
            int error = Open(FileName, out tiff);
            return error != 0 ? error : PageBegin < 1 || PageEnd < PageBegin || PageEnd > tiff.Pages.Count ? OutsideFile : 0;
        }

        public int TIFFCountFromFile(string FileName, ref int Total)
        {
            TiffFile tiff;
            int error = Open(FileName, out tiff);
            if (error == 0) Total = tiff.Pages.Count;
            return error;
        }

        /// <summary>Reads an ASCII tag of a page (pages count from 1).</summary>
        public int TIFFReadTag(string FileName, int PageNumber, int TagID, ref string TagValue)
        {
            TiffFile tiff;
            string text;
            int error = Open(FileName, out tiff);
            if (error != 0) return error;
            if (PageNumber < 1 || PageNumber > tiff.Pages.Count) return OutsideFile;
            if (!tiff.Pages[PageNumber - 1].Text.TryGetValue(TagID, out text)) return NoTag;
            TagValue = text;
            return 0;
        }

        private static int Open(string fileName, out TiffFile tiff)
        {
            tiff = TiffFile.Load(fileName);
            return tiff != null ? 0 : File.Exists(fileName) ? NotTiff : NoFile;
        }

        private static void AddText(TiffPage page, int tag, string text)
        {
            if (!string.IsNullOrEmpty(text)) page.Text[tag] = text;
        }

        /// <summary>Sends pages <paramref name="pageBegin"/> to <paramref name="pageEnd"/> (from 1) of a TIFF image, after the cover page file's
        /// pages while CoverPageEnabled is set; <paramref name="missing"/> is the code when there is no image.</summary>
        private int Send(int link, byte[] image, int missing, int pageBegin, int pageEnd)
        {
            IKDPhone phone;
            int error = Connect(link, out phone);
            if (error != 0) return error;
            if (image == null) return missing;
            TiffFile tiff = TiffFile.Parse(image), cover = null;
            if (tiff == null) return NotTiff;
            if (pageBegin < 1 || pageEnd < pageBegin || pageEnd > tiff.Pages.Count) return OutsideFile;
            if (CoverPageEnabled && (error = Open(CoverPageFile, out cover)) != 0) return error;
            // Each page with its number in its own file.
            var pages = new List<KeyValuePair<int, TiffPage>>();
            for (int number = 1; cover != null && number <= cover.Pages.Count; number++) pages.Add(new KeyValuePair<int, TiffPage>(number, cover.Pages[number - 1]));
            for (int number = pageBegin; number <= pageEnd; number++) pages.Add(new KeyValuePair<int, TiffPage>(number, tiff.Pages[number - 1]));
            Negotiate(phone);
            RemoteReceived.Clear();
            for (int i = 0; i < pages.Count && !stopping; i++)
            {
                int number = pages[i].Key, percent = (i + 1) * 100 / pages.Count;
                TiffPage page = pages[i].Value;
                State(TxFaxState.fsSendPageBegin, number, null);
                if (!string.IsNullOrEmpty(pageText)) State(TxFaxState.fsWritePageText, number, pageText);
                RemoteReceived.Add(page);
                Raise<IKDFaxEvents>(s => s.OnPageProgress(TxFaxOperation.foPageSending, number, page.Data.Length, percent));
                State(TxFaxState.fsSendPageDone, number, null);
            }
            return Finish(RemoteReceived.Count);
        }

        /// <summary>0 when the link names a phone with a connected call, else the error code.</summary>
        private static int Connect(int link, out IKDPhone phone)
        {
            phone = ControlLinks.Find(link) as IKDPhone;
            return phone == null ? NoPhone : phone.IsConnected ? 0 : NoCall;
        }

        /// <summary>Starts a transfer on the phone's call: the states up to training.</summary>
        private void Negotiate(IKDPhone phone)
        {
            stopping = false;
            int rate = MaxSpeedLimit == TxMaxSpeedLimit.lmt4800 ? 4800 : MaxSpeedLimit == TxMaxSpeedLimit.lmt9600 ? 9600 : 14400;
            State(TxFaxState.fsInitializing, 0, InitString);
            State(TxFaxState.fsConnecting, phone.CallHandle, null);
            State(TxFaxState.fsNegotiating, 0, FaxID);
            State(TxFaxState.fsRemoteFaxID, 0, RemoteFaxID);
            State(TxFaxState.fsBPSRate, rate, null);
            State(TxFaxState.fsTraining, rate, null);
        }

        /// <summary>Ends the transfer: fsFaxDone with the pages moved, or fsError when FaxStop ended it.</summary>
        private int Finish(int pages)
        {
            int result = stopping ? Stopped : 0;
            if (result != 0) State(TxFaxState.fsError, result, Messages[result]);
            else State(TxFaxState.fsFaxDone, pages, null);
            return result;
        }

        private void State(TxFaxState state, int param, string text)
        {
            Raise<IKDFaxEvents>(s => s.OnFaxState(state, param, text));
        }
    }
}
