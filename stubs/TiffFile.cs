// Stand-in for the vendor's native control set (no COM under Mono): the TIFF file format (baseline,
// bi-level pages) that its fax control reads and writes. A page's image data is kept as stored; nothing is rendered.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DorroNo.Stubs
{
    /// <summary>One page (IFD) of a TIFF file: its image data and its ASCII tags.</summary>
    public class TiffPage
    {
        public int Width;
        public int Height;
        /// <summary>Compression tag (259): 1 none, 3 CCITT T.4, 4 CCITT T.6.</summary>
        public int Compression = 1;
        /// <summary>T4Options tag (292), written with compression 3: bit 0 set for 2-D (MR) coding.</summary>
        public int T4Options;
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

        /// <summary>Reads a TIFF image of either byte order; null when it is not a TIFF with at least one page.</summary>
        public static TiffFile Parse(byte[] image)
        {
            if (image == null || image.Length < 8) return null;
            bool big = image[0] == 'M' && image[1] == 'M';
            if (!big && (image[0] != 'I' || image[1] != 'I')) return null;
            Func<int, int> u16 = p => big ? image[p] << 8 | image[p + 1] : image[p] | image[p + 1] << 8;
            Func<int, int> u32 = p => big ? u16(p) << 16 | u16(p + 2) : u16(p) | u16(p + 2) << 16;
            if (u16(2) != 42) return null;
            var tiff = new TiffFile();
            try
            {
                for (int ifd = u32(4); ifd != 0; ifd = u32(ifd + 2 + 12 * u16(ifd)))
                {
                    var page = new TiffPage(0, 0, null);
                    int[] offsets = null, counts = null;
                    for (int i = 0; i < u16(ifd); i++)
                    {
                        int entry = ifd + 2 + 12 * i;
                        int tag = u16(entry), type = u16(entry + 2), count = u32(entry + 4);
                        // Types: 2 ASCII, 3 SHORT, 4 LONG, 5 RATIONAL; a value of up to 4 bytes is held in the entry.
                        int size = type == 3 ? 2 : type == 4 ? 4 : type == 5 ? 8 : 1;
                        int at = count * size > 4 ? u32(entry + 8) : entry + 8;
                        if (type == 2)
                        {
                            page.Text[tag] = Encoding.ASCII.GetString(image, at, count).TrimEnd('\0');
                            continue;
                        }
                        if (type != 3 && type != 4) continue;
                        var values = new int[count];
                        for (int k = 0; k < count; k++) values[k] = size == 2 ? u16(at + 2 * k) : u32(at + 4 * k);
                        if (tag == 256) page.Width = values[0];
                        else if (tag == 257) page.Height = values[0];
                        else if (tag == 259) page.Compression = values[0];
                        else if (tag == 292) page.T4Options = values[0];
                        else if (tag == 273) offsets = values;
                        else if (tag == 279) counts = values;
                    }
                    if (offsets == null || counts == null || offsets.Length != counts.Length) return null;
                    using (var data = new MemoryStream())
                    {
                        for (int s = 0; s < offsets.Length; s++) data.Write(image, offsets[s], counts[s]);
                        page.Data = data.ToArray();
                    }
                    tiff.Pages.Add(page);
                }
            }
            catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is OverflowException)
            {
                // An offset or count that points outside the image.
                return null;
            }
            return tiff.Pages.Count > 0 ? tiff : null;
        }

        /// <summary>Reads a TIFF file; null when the file is missing or not a TIFF.</summary>
        public static TiffFile Load(string fileName)
        {
            return File.Exists(fileName) ? Parse(File.ReadAllBytes(fileName)) : null;
        }

        /// <summary>The little-endian TIFF image of these pages: each page's data as one strip, then its IFD.</summary>
        public byte[] ToBytes()
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write(Encoding.ASCII.GetBytes("II"));
                writer.Write((short)42);
                int link = 4;
                writer.Write(0);
                Func<byte[], int> store = bytes =>
                {
                    if ((stream.Position & 1) != 0) writer.Write((byte)0);
                    int at = (int)stream.Position;
                    writer.Write(bytes);
                    return at;
                };
                foreach (TiffPage page in Pages)
                {
                    // Tag -> type, count, value (or the offset of a value longer than 4 bytes).
                    var entries = new SortedDictionary<int, int[]>();
                    entries[273] = new[] { 4, 1, store(page.Data) };
                    entries[256] = new[] { 4, 1, page.Width };
                    entries[257] = new[] { 4, 1, page.Height };
                    entries[258] = new[] { 3, 1, 1 };
                    entries[259] = new[] { 3, 1, page.Compression };
                    entries[262] = new[] { 3, 1, 0 };
                    entries[277] = new[] { 3, 1, 1 };
                    entries[278] = new[] { 4, 1, page.Height };
                    entries[279] = new[] { 4, 1, page.Data.Length };
                    if (page.Compression == 3) entries[292] = new[] { 4, 1, page.T4Options };
                    // Fax fine resolution, 204 x 196 dots per inch.
                    entries[282] = new[] { 5, 1, store(new byte[] { 204, 0, 0, 0, 1, 0, 0, 0 }) };
                    entries[283] = new[] { 5, 1, store(new byte[] { 196, 0, 0, 0, 1, 0, 0, 0 }) };
                    entries[296] = new[] { 3, 1, 2 };
                    foreach (var text in page.Text)
                    {
                        byte[] bytes = Encoding.ASCII.GetBytes(text.Value + "\0");
                        byte[] inline = new byte[4];
                        if (bytes.Length <= 4) Array.Copy(bytes, inline, bytes.Length);
                        entries[text.Key] = new[] { 2, bytes.Length, bytes.Length <= 4 ? BitConverter.ToInt32(inline, 0) : store(bytes) };
                    }
                    int ifd = store(new byte[0]);
                    stream.Position = link;
                    writer.Write(ifd);
                    stream.Position = ifd;
                    writer.Write((short)entries.Count);
                    foreach (var entry in entries)
                    {
                        writer.Write((short)entry.Key);
                        writer.Write((short)entry.Value[0]);
                        writer.Write(entry.Value[1]);
                        writer.Write(entry.Value[2]);
                    }
                    link = (int)stream.Position;
                    writer.Write(0);
                }
                writer.Flush();
                return stream.ToArray();
            }
        }

        public void Save(string fileName)
        {
            File.WriteAllBytes(fileName, ToBytes());
        }
    }
}
