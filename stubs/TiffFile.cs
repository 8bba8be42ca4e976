// Stand-in for the vendor's native control set (no COM under Mono): the bi-level TIFF pages that its fax
// control reads and writes, decoded and encoded through BitMiracle.LibTiff.NET.
using System.Collections.Generic;
using System.IO;
using BitMiracle.LibTiff.Classic;

namespace DorroNo.Stubs
{
    /// <summary>One page (IFD) of a TIFF file: its decoded image and its ASCII tags.</summary>
    public class TiffPage
    {
        public int Width;
        public int Height;
        /// <summary>The rows of 1-bit pixels, each from a new byte, most significant bit first; a set bit is black.</summary>
        public byte[] Data;
        /// <summary>ASCII tags by tag ID (DocumentName 269, ImageDescription 270, PageName 285, Software 305, Artist 315, ...).</summary>
        public readonly SortedDictionary<int, string> Text = new SortedDictionary<int, string>();

        public TiffPage(int width, int height, byte[] data)
        {
            Width = width;
            Height = height;
            Data = data;
        }
    }

    /// <summary>A TIFF file: its pages in file order.</summary>
    public class TiffFile
    {
        public readonly List<TiffPage> Pages = new List<TiffPage>();

        /// <summary>Decodes each page of a TIFF image; null when it is not a TIFF whose pages can be decoded.</summary>
        public static TiffFile Parse(byte[] image)
        {
            if (image == null) return null;
            using (Tiff tiff = Tiff.ClientOpen("fax", "r", new MemoryStream(image), new TiffStream()))
            {
                if (tiff == null) return null;
                var file = new TiffFile();
                do
                {
                    int height = tiff.GetField(TiffTag.IMAGELENGTH)[0].ToInt(), at = 0;
                    var page = new TiffPage(tiff.GetField(TiffTag.IMAGEWIDTH)[0].ToInt(), height, new byte[tiff.ScanlineSize() * height]);
                    for (int strip = 0; strip < tiff.NumberOfStrips(); strip++)
                    {
                        int read = tiff.ReadEncodedStrip(strip, page.Data, at, -1);
                        if (read < 0) return null;
                        at += read;
                    }
                    FieldValue[] photometric = tiff.GetField(TiffTag.PHOTOMETRIC);
                    if (photometric != null && photometric[0].ToInt() == (int)Photometric.MINISBLACK)
                        for (int i = 0; i < page.Data.Length; i++) page.Data[i] = (byte)~page.Data[i];
                    for (int i = 0; i < tiff.GetTagListCount(); i++)
                    {
                        var tag = (TiffTag)tiff.GetTagListEntry(i);
                        if (tiff.FieldWithTag(tag).Type == TiffType.ASCII) page.Text[(int)tag] = tiff.GetField(tag)[0].ToString();
                    }
                    file.Pages.Add(page);
                } while (tiff.ReadDirectory());
                return file;
            }
        }

        /// <summary>Reads a TIFF file; null when the file is missing or not a TIFF.</summary>
        public static TiffFile Load(string fileName)
        {
            return File.Exists(fileName) ? Parse(File.ReadAllBytes(fileName)) : null;
        }

        /// <summary>Writes the pages, min-is-white at fax fine resolution (204 x 196 dpi), each as one strip in the coding given.</summary>
        public void Save(string fileName, TxFaxTIFFCompression compression)
        {
            Compression[] codings = { Compression.NONE, Compression.CCITTFAX3, Compression.CCITTFAX3, Compression.CCITTFAX4 };
            using (Tiff tiff = Tiff.Open(fileName, "w"))
                foreach (TiffPage page in Pages)
                {
                    tiff.SetField(TiffTag.IMAGEWIDTH, page.Width);
                    tiff.SetField(TiffTag.IMAGELENGTH, page.Height);
                    tiff.SetField(TiffTag.BITSPERSAMPLE, 1);
                    tiff.SetField(TiffTag.SAMPLESPERPIXEL, 1);
                    tiff.SetField(TiffTag.ROWSPERSTRIP, page.Height);
                    tiff.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISWHITE);
                    tiff.SetField(TiffTag.COMPRESSION, codings[(int)compression]);
                    if (compression == TxFaxTIFFCompression.ftcMR) tiff.SetField(TiffTag.GROUP3OPTIONS, Group3Opt.ENCODING2D);
                    tiff.SetField(TiffTag.XRESOLUTION, 204.0);
                    tiff.SetField(TiffTag.YRESOLUTION, 196.0);
                    tiff.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                    foreach (var text in page.Text) tiff.SetField((TiffTag)text.Key, text.Value);
                    tiff.WriteEncodedStrip(0, page.Data, page.Data.Length);
                    tiff.WriteDirectory();
                }
        }
    }
}
