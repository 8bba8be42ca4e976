/*
 * Tests drive an AxKDWaveEditor through loading, selecting, clipboard edits, inserting and mixing
 * files, position limits and time formatting, checking return codes, saved samples and event
 * order. Each test writes its input waves into its own temp folder and runs its body through With,
 * which attaches a KDWaveEditorStandIn via StandInHost first and detaches and disposes the editor
 * afterwards. Results are read back by saving with CopyToFile and reloading the file with
 * WaveFile.Load. Log records event names, so a test calls it after any setup whose events it does
 * not want counted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AxDorroNo;
using DorroNo.Stubs;
using Xunit;

namespace DorroNo.Tests
{
    /// <summary>The wave editor jobs W1-W4 through AxKDWaveEditor on the stand-in (positions in samples).</summary>
    public class WaveEditorTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per instance gives each test its own folder, because xUnit builds a new
        /// class instance for every test; Dispose removes that folder again.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "WaveEditorTests-" + Guid.NewGuid().ToString("N"));

        public WaveEditorTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // Recursive delete is needed because the folder still holds every input wave and
            // saved.wav.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The data bytes are written as they are, so the caller must lay them out to match bits
        /// and channels; returns the full path for WaveLoad and the other file calls.
        /// </summary>
        private string Wave(string name, int rate, int bits, int channels, byte[] data)
        {
            string path = Path.Combine(folder, name);
            new WaveFile(rate, bits, channels, data).Save(path);
            return path;
        }

        /// <summary>Writes a 16-bit mono wave file.</summary>
        private string Wave(string name, int rate, IEnumerable<short> samples)
        {
            short[] values = samples.ToArray();
            byte[] data = new byte[values.Length * 2];
            // BlockCopy takes the shorts in machine byte order, which matches little-endian PCM on
            // little-endian hosts; 800 samples give 1600 bytes, the WaveSize W1 expects.
            Buffer.BlockCopy(values, 0, data, 0, data.Length);
            return Wave(name, rate, 16, 1, data);
        }

        private static IEnumerable<short> Range(int from, int count)
        {
            // Each int becomes one sample, so Range(100, 50) is 100..149; tests use it both to
            // build files and to state expected slices.
            return Enumerable.Range(from, count).Select(i => (short)i);
        }

        /// <summary>The editor's data, as CopyToFile writes it.</summary>
        private WaveFile Saved(AxKDWaveEditor editor)
        {
            // Every call overwrites the same saved.wav, and a nonzero CopyToFile result fails the
            // test before the file is read.
            string path = Path.Combine(folder, "saved.wav");
            Assert.Equal(0, editor.CopyToFile(path));
            return WaveFile.Load(path);
        }

        private static short[] Samples(WaveFile wave)
        {
            // Reads the data as 16-bit samples whatever the header says; integer division drops an
            // odd trailing byte.
            short[] samples = new short[wave.Data.Length / 2];
            Buffer.BlockCopy(wave.Data, 0, samples, 0, wave.Data.Length);
            return samples;
        }

        private static void With(Action<AxKDWaveEditor> test)
        {
            var editor = new AxKDWaveEditor();
            StandInHost.Attach(editor, new KDWaveEditorStandIn());
            try
            {
                // The finally block detaches and disposes the editor even when an assertion inside
                // the test throws.
                test(editor);
            }
            finally
            {
                StandInHost.Detach(editor);
                editor.Dispose();
            }
        }

        /// <summary>The editor's events, in the order they come.</summary>
        private static List<string> Log(AxKDWaveEditor editor)
        {
            var log = new List<string>();
            // Every handler also checks that the sender is this editor.
            Action<object, string> add = (sender, name) => { Assert.Same(editor, sender); log.Add(name); };
            editor.OnEditChange += (s, e) => add(s, "edit");
            editor.OnSelectionChange += (s, e) => add(s, "selection");
            editor.OnPositionChange += (s, e) => add(s, "position");
            editor.OnPositionMinChange += (s, e) => add(s, "min");
            editor.OnPositionMaxChange += (s, e) => add(s, "max");
            return log;
        }

        [Fact]
        public void W1_LoadAWave()
        {
            string file = Wave("w1.wav", 8000, Range(0, 800));
            With(editor =>
            {
                var log = Log(editor);
                // Log is attached before the load, so the load's own events are counted.
                Assert.Equal(0, editor.WaveLoad(file, 2.5f));
                Assert.Equal(file, editor.WaveFileName);
                // WaveSize is in bytes and PositionMax in samples: 800 samples at 2 bytes each
                // give 1600.
                Assert.Equal(new[] { 1600, 8000, 1, 16, 800 }, new[] { editor.WaveSize, editor.WaveSamplesPerSec, editor.WaveChannels, editor.WaveBitsPerSample, editor.PositionMax });
                Assert.False(editor.IsEmpty);
                Assert.Equal(2.5f, editor.WaveZoom);

                editor.Clear();
                Assert.True(editor.IsEmpty);
                Assert.Equal(new[] { 0, 0 }, new[] { editor.WaveSize, editor.PositionMax });
                Assert.Equal("", editor.WaveFileName);
                // The load and the Clear each raise edit followed by max.
                Assert.Equal(new[] { "edit", "max", "edit", "max" }, log);
            });
        }

        [Fact]
        public void W2_SelectAndEdit()
        {
            string file = Wave("w2.wav", 8000, Range(0, 400));
            With(editor =>
            {
                // Source samples are 0..399, 800 bytes.
                editor.WaveLoad(file, 1);
                var log = Log(editor);
                Assert.False(editor.CanCopy);
                Assert.False(editor.CanPaste);
                Assert.Equal(0, editor.SetSelection(100, 150));
                Assert.True(editor.SelectionIsActive());
                Assert.Equal(new[] { 100, 150 }, new[] { editor.SelStart, editor.SelEnd });
                Assert.True(editor.CanCopy);
                // Cutting 100..150 leaves 350 samples (700 bytes); pasting them back at 350, the
                // end, gives 0..99, 150..399, 100..149.
                Assert.Equal(0, editor.EditCut());
                Assert.False(editor.SelectionIsActive());
                Assert.True(editor.CanPaste);
                Assert.Equal(700, editor.WaveSize);
                Assert.Equal(0, editor.EditPasteAt(350));
                Assert.Equal(0, editor.SetSelection(0, 10));
                // Copy replaces the clipboard with samples 0..9 and leaves the data and events
                // unchanged.
                Assert.Equal(0, editor.EditCopy());
                Assert.Equal(800, editor.WaveSize);
                Assert.Equal(0, editor.EditDelete());
                // After deleting the first 10 samples, 90 remain before the old sample 100, so
                // pasting at 90 puts 0..9 just ahead of 150.
                Assert.Equal(0, editor.EditPasteAt(90));

                var expected = Range(10, 90).Concat(Range(0, 10)).Concat(Range(150, 250)).Concat(Range(100, 50));
                Assert.Equal(expected, Samples(Saved(editor)));
                // Copy raises nothing; cut and delete raise edit, selection and max, since they
                // clear the selection; paste raises edit and max.
                Assert.Equal(new[] { "selection", "edit", "selection", "max", "edit", "max", "selection", "edit", "selection", "max", "edit", "max" }, log);
            });
        }

        [Fact]
        public void W3_CombineAndSave()
        {
            string target = Wave("w3.wav", 8000, Enumerable.Repeat((short)1000, 300));
            string inserted = Wave("insert.wav", 8000, Range(1, 100));
            string mixed = Wave("mix.wav", 8000, new short[] { 200, -400 });
            With(editor =>
            {
                editor.WaveLoad(target, 1);
                var log = Log(editor);
                // Inserting 1..100 at 100 gives 400 samples: 100 of 1000, then 1..100, then 200 of
                // 1000.
                Assert.Equal(0, editor.InsertFromFile(inserted, 100));
                editor.Position = 300;
                // Mixing starts at Position and scales the file by the percent: 200 and -400 at 50
                // add 100 and -200 at 300 and 301.
                Assert.Equal(0, editor.MixWithFile(mixed, 50, false));
                editor.Position = 350;
                // With true the two-sample file repeats up to the end of data: at 25 it adds 50 on
                // even and -100 on odd positions from 350 through 399.
                Assert.Equal(0, editor.MixWithFile(mixed, 25, true));

                var expected = Enumerable.Repeat((short)1000, 100).Concat(Range(1, 100)).Concat(Enumerable.Repeat((short)1000, 200)).ToArray();
                expected[300] += 100;
                expected[301] -= 200;
                for (int i = 350; i < 400; i++) expected[i] += (short)(i % 2 == 0 ? 50 : -100);
                WaveFile saved = Saved(editor);
                Assert.Equal(new[] { 8000, 16, 1 }, new[] { saved.SamplesPerSec, saved.BitsPerSample, saved.Channels });
                Assert.Equal(expected, Samples(saved));
                // One edit each for the insert and the two mixes.
                Assert.Equal(3, log.Count(e => e == "edit"));
            });
        }

        [Fact]
        public void W4_PositionsAsTime()
        {
            // 100 samples a second: 70 s.
            string file = Wave("w4.wav", 100, new short[7000]);
            With(editor =>
            {
                editor.WaveLoad(file, 1);
                var log = Log(editor);
                // Setting the maximum raises max; the minimum raises min and also moves the
                // position.
                editor.PositionMax = 6150;
                editor.PositionMin = 5;
                editor.Position = 1234;
                // Setting the same position twice raises only one position event.
                editor.Position = 1234;
                // The new minimum takes the position from 0 to 5.
                Assert.Equal(new[] { "max", "min", "position", "position" }, log);
                Assert.Equal(new[] { 5, 1234, 6150 }, new[] { editor.PositionMin, editor.Position, editor.PositionMax });
                Assert.Equal(0, editor.SetSelection(100, 250));

                Func<string> times = () => string.Join(" ", editor.PositionMinAsTime, editor.PositionAsTime, editor.PositionMaxAsTime, editor.SelStartAsTime, editor.SelEndAsTime);
                editor.TimeFormat = TxTimeFormat.MMSS;
                // Times truncate rather than round: 6150 samples are 61.5 s, shown as 01:01, and 5
                // samples are 0.05 s, shown as 00:00.
                Assert.Equal("00:00 00:12 01:01 00:01 00:02", times());
                editor.TimeFormat = TxTimeFormat.MMSST;
                // Tenths are truncated as well, so 12.34 s becomes 12.3.
                Assert.Equal("00:00.0 00:12.3 01:01.5 00:01.0 00:02.5", times());
                editor.TimeFormat = TxTimeFormat.MMSSUU;
                Assert.Equal("00:00.05 00:12.34 01:01.50 00:01.00 00:02.50", times());
            });
        }

        [Fact]
        public void PositionsStayInRangeAndMoveWithTheData()
        {
            string file = Wave("positions.wav", 8000, Range(0, 1000));
            string inserted = Wave("insert.wav", 8000, Range(0, 50));
            With(editor =>
            {
                editor.WaveLoad(file, 1);
                // These limits are set before Log, so their events are not checked.
                editor.PositionMax = 800;
                editor.PositionMin = 200;
                var log = Log(editor);
                Func<int[]> positions = () => new[] { editor.PositionMin, editor.Position, editor.PositionMax };
                // Position is clamped into 200..800: 900 becomes 800 and 100 becomes 200.
                editor.Position = 900;
                Assert.Equal(800, editor.Position);
                editor.Position = 100;
                Assert.Equal(200, editor.Position);
                editor.PositionMin = 300;
                // Raising the minimum to 300 drags the position up with it; a maximum past the
                // data is clamped to its length of 1000.
                editor.PositionMax = 2000;
                Assert.Equal(new[] { 300, 300, 1000 }, positions());
                Assert.Equal(new[] { "position", "position", "min", "position", "max" }, log);

                // A cut before the limits moves them back; one over the position takes it to the cut's start.
                editor.Position = 500;
                Assert.Equal(0, editor.SetSelection(100, 200));
                // Deleting 100 samples below every limit moves 300, 500 and 1000 down to 200, 400
                // and 900.
                Assert.Equal(0, editor.EditDelete());
                Assert.Equal(new[] { 200, 400, 900 }, positions());
                Assert.Equal(0, editor.SetSelection(350, 450));
                // This delete spans the position at 400 and the maximum lies past it: the position
                // goes to 350 and the maximum drops 100 to 800, while the minimum stays at 200.
                Assert.Equal(0, editor.EditDelete());
                Assert.Equal(new[] { 200, 350, 800 }, positions());
                // An insert at the end extends the limit there.
                Assert.Equal(0, editor.InsertFromFile(inserted, 800));
                Assert.Equal(850, editor.PositionMax);
            });
        }

        [Fact]
        public void AFileThatIsNotAWaveIsRefused()
        {
            string text = Path.Combine(folder, "text.wav");
            File.WriteAllText(text, "RIFF....WAVE but no chunks");
            string good = Wave("good.wav", 8000, Range(0, 10));
            With(editor =>
            {
                editor.WaveLoad(good, 1);
                var log = Log(editor);
                // The file starts like a RIFF header but holds no chunks; the same nonzero code
                // comes back from load, insert and mix.
                int code = editor.WaveLoad(text, 1);
                Assert.NotEqual(0, code);
                Assert.Equal(code, editor.InsertFromFile(text, 0));
                Assert.Equal(code, editor.MixWithFile(text, 100, false));
                Assert.Equal(good, editor.WaveFileName);
                Assert.Equal(Range(0, 10), Samples(Saved(editor)));
                // Failed calls leave the file name, data and events untouched.
                Assert.Empty(log);
            });
        }

        [Fact]
        public void EditsOutsideTheDataOrWithoutASelectionAreRefused()
        {
            string file = Wave("outside.wav", 8000, Range(0, 10));
            With(editor =>
            {
                editor.WaveLoad(file, 1);
                Assert.Equal(0, editor.SetSelection(2, 5));
                Assert.Equal(0, editor.EditCopy());
                var log = Log(editor);
                // 11 is past the 10 samples, so the call fails and the old 2..5 selection stays.
                Assert.NotEqual(0, editor.SetSelection(5, 11));
                Assert.Equal(new[] { 2, 5 }, new[] { editor.SelStart, editor.SelEnd });
                // The clipboard holds data here, so this paste fails only on its position past the
                // end.
                Assert.NotEqual(0, editor.EditPasteAt(11));

                // An empty selection is accepted and raises selection, the only event logged, but
                // copy and delete then fail.
                Assert.Equal(0, editor.SetSelection(4, 4));
                Assert.False(editor.CanCopy);
                Assert.NotEqual(0, editor.EditCopy());
                Assert.NotEqual(0, editor.EditDelete());
                Assert.Equal(Range(0, 10), Samples(Saved(editor)));
                Assert.Equal(new[] { "selection" }, log);
            });
        }

        [Fact]
        public void PasteNeedsAClipboardOfTheWavesFormat()
        {
            string file = Wave("paste.wav", 8000, Range(0, 10));
            string other = Wave("other.wav", 16000, Range(0, 10));
            With(editor =>
            {
                editor.WaveLoad(file, 1);
                Assert.False(editor.CanPaste);
                // A new editor starts with an empty clipboard.
                Assert.NotEqual(0, editor.EditPasteAt(0));

                Assert.Equal(0, editor.SetSelection(0, 3));
                Assert.Equal(0, editor.EditCopy());
                // The clipboard survives loading a wave at 16000 per second, but paste stays
                // refused while the rates differ, and the 20-byte data stays unchanged.
                editor.WaveLoad(other, 1);
                Assert.False(editor.CanPaste);
                Assert.NotEqual(0, editor.EditPasteAt(0));
                Assert.Equal(20, editor.WaveSize);

                // Into an empty editor the clipboard brings its own format.
                editor.Clear();
                Assert.True(editor.CanPaste);
                // After Clear the paste adopts the clipboard's rate and brings samples 0..2.
                Assert.Equal(0, editor.EditPasteAt(0));
                Assert.Equal(8000, editor.WaveSamplesPerSec);
                Assert.Equal(Range(0, 3), Samples(Saved(editor)));
            });
        }

        [Fact]
        public void CombiningAnotherFormatIsRefused()
        {
            string file = Wave("combine.wav", 8000, Range(0, 10));
            string other = Wave("rate.wav", 16000, Range(0, 10));
            With(editor =>
            {
                // Mixing into an editor with no wave loaded fails.
                Assert.NotEqual(0, editor.MixWithFile(file, 100, false));
                editor.WaveLoad(file, 1);
                var log = Log(editor);
                int code = editor.MixWithFile(other, 100, true);
                Assert.NotEqual(0, code);
                // A file at another rate is refused with the same code by both mix and insert.
                Assert.Equal(code, editor.InsertFromFile(other, 0));
                Assert.Equal(Range(0, 10), Samples(Saved(editor)));
                Assert.Empty(log);
            });
        }
    }
}
