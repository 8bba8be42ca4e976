// Stand-in for the vendor's native control set: the RIFF/WAVE (PCM) file format that its voice and
// wave editor controls read and write.
using System;
using System.IO;
using System.Text;

namespace DorroNo.Stubs
{
    /// <summary>PCM wave data with its format.</summary>
    public class WaveFile
    {
        public int SamplesPerSec;
        public int BitsPerSample;
        public int Channels;
        public byte[] Data;

        public WaveFile(int samplesPerSec, int bitsPerSample, int channels, byte[] data)
        {
            SamplesPerSec = samplesPerSec;
            BitsPerSample = bitsPerSample;
            Channels = channels;
            Data = data;
        }

        public int BlockAlign { get { return Channels * BitsPerSample / 8; } }

        public int BytesPerSec { get { return SamplesPerSec * BlockAlign; } }

        /// <summary>Length of <paramref name="bytes"/> bytes of this format, in milliseconds.</summary>
        public int Milliseconds(long bytes)
        {
            return BytesPerSec == 0 ? 0 : (int)(bytes * 1000 / BytesPerSec);
        }

        /// <summary>Reads a RIFF/WAVE image; null when it is not a PCM wave.</summary>
        public static WaveFile Parse(byte[] image)
        {
            if (image == null || image.Length < 12 || Encoding.ASCII.GetString(image, 0, 4) != "RIFF" || Encoding.ASCII.GetString(image, 8, 4) != "WAVE") return null;
            WaveFile wave = null;
            int pos = 12;
            while (pos + 8 <= image.Length)
            {
                string id = Encoding.ASCII.GetString(image, pos, 4);
                int size = BitConverter.ToInt32(image, pos + 4);
                if (size < 0 || pos + 8 + size > image.Length) size = image.Length - pos - 8;
                if (id == "fmt " && size >= 16)
                {
                    // Format tag 1: PCM.
                    if (BitConverter.ToInt16(image, pos + 8) != 1) return null;
                    wave = new WaveFile(BitConverter.ToInt32(image, pos + 12), BitConverter.ToInt16(image, pos + 22), BitConverter.ToInt16(image, pos + 10), null);
                }
                else if (id == "data" && wave != null)
                {
                    wave.Data = new byte[size];
                    Array.Copy(image, pos + 8, wave.Data, 0, size);
                    return wave.BlockAlign > 0 ? wave : null;
                }
                pos += 8 + size + (size & 1);
            }
            return null;
        }

        /// <summary>Reads a wave file; null when the file is missing or not a PCM wave.</summary>
        public static WaveFile Load(string fileName)
        {
            return File.Exists(fileName) ? Parse(File.ReadAllBytes(fileName)) : null;
        }

        /// <summary>The RIFF/WAVE image of this data.</summary>
        public byte[] ToBytes()
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                writer.Write(36 + Data.Length);
                writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)Channels);
                writer.Write(SamplesPerSec);
                writer.Write(BytesPerSec);
                writer.Write((short)BlockAlign);
                writer.Write((short)BitsPerSample);
                writer.Write(Encoding.ASCII.GetBytes("data"));
                writer.Write(Data.Length);
                writer.Write(Data);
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
