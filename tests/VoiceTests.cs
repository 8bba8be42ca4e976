/*
 * xUnit tests for the AxKDVoice wrapper, with a KDVoiceStandIn attached; its Microphone,
 * PlayDevices and RecDevices are set by the tests. Wave writes temporary WAV files through
 * WaveFile, Tone fills them with 16-bit samples that alternate in sign, and Heard records every
 * wrapper event as a text line that the tests wait on and parse. Run builds the wrapper and Heard
 * before each test body and detaches and disposes it afterwards, while the class's Dispose deletes
 * every temporary file named during the test. The tests cover playing files, file lists, memory
 * blocks and memory lists; pausing, timers, VU levels and auto repeat; recording with silence
 * detection; reading the wave format; devices and listening; and the distinct codes of refused
 * calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using AxDorroNo;
using DorroNo.Stubs;
using Xunit;

namespace DorroNo.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test and disposes it afterwards, so files holds only the
    /// names from one test.
    /// </summary>
    public class VoiceTests : IDisposable
    {
        private readonly List<string> files = new List<string>();

        public void Dispose()
        {
            // File.Delete does not throw for a missing file, which matters because some names (the
            // missing file, an unwritten recording) are never created.
            foreach (string file in files) File.Delete(file);
        }

        /// <summary>The events received through the wrapper, as lines like "ssPlayBegin 1600 0" or "vu 50".</summary>
        private sealed class Heard
        {
            /// <summary>
            /// Every access takes the lock, because tests read the lines while events may still be
            /// arriving.
            /// </summary>
            private readonly List<string> lines = new List<string>();

            public Heard(AxKDVoice voice)
            {
                // Sound states are recorded as "state bytePosition errorNumber", for example
                // "ssPlayDone 8000 0".
                voice.OnSoundState += (s, e) => Add(e.state + " " + e.bytePosition + " " + e.errorNumber);
                voice.OnTimerPlay += (s, e) => Add("play " + e.bytePosition);
                voice.OnTimerRec += (s, e) => Add("rec " + e.bytePosition);
                voice.OnVUMeter += (s, e) => Add("vu " + e.level);
                voice.OnSilenceDetected += (s, e) => Add("silence");
            }

            private void Add(string line) { lock (lines) lines.Add(line); }

            /// <summary>
            /// An empty prefix returns every line; filtering is by StartsWith, so "ss" selects all
            /// sound states.
            /// </summary>
            public string[] Lines(string prefix = "") { lock (lines) return lines.Where(l => l.StartsWith(prefix)).ToArray(); }

            /// <summary>
            /// The space added to the prefix keeps "play" from matching other words; the second
            /// field is parsed, so "ssPlayDone 13600 0" with prefix "ssPlayDone" gives 13600.
            /// </summary>
            public int[] Values(string prefix) { return Lines(prefix + " ").Select(l => int.Parse(l.Split(' ')[1])).ToArray(); }

            /// <summary>Waits up to 5 s for <paramref name="count"/> lines of <paramref name="prefix"/>.</summary>
            public bool Wait(string prefix, int count = 1)
            {
                // 50 tries of 100 ms give the 5 s limit; the result is checked again after the
                // loop because the last try may have just filled it.
                for (int i = 0; i < 50 && Lines(prefix).Length < count; i++) Thread.Sleep(100);
                return Lines(prefix).Length >= count;
            }

            public void Clear() { lock (lines) lines.Clear(); }

            /// <summary>While paused, no sound goes by: no VU level comes in 100 ms.</summary>
            public void AssertPaused()
            {
                // This check only works with EnableVUMeter on, as both callers set it: while sound
                // runs, VU lines come every 10 ms.
                int levels = Lines("vu").Length;
                Thread.Sleep(100);
                Assert.Equal(levels, Lines("vu").Length);
            }
        }

        private static void Run(Action<AxKDVoice, KDVoiceStandIn, Heard> body)
        {
            var voice = new AxKDVoice();
            var control = new KDVoiceStandIn();
            StandInHost.Attach(voice, control);
            try
            {
                // Heard subscribes before body runs, so every event the body causes is recorded.
                body(voice, control, new Heard(voice));
            }
            finally
            {
                StandInHost.Detach(voice);
                voice.Dispose();
            }
        }

        private string TempName()
        {
            // The name goes into files before it is returned, so Dispose removes it even if the
            // test fails before writing it.
            files.Add(Path.Combine(Path.GetTempPath(), "voice-" + Guid.NewGuid().ToString("N") + ".wav"));
            return files[files.Count - 1];
        }

        private string Wave(int rate, int bits, int channels, byte[] data)
        {
            string file = TempName();
            new WaveFile(rate, bits, channels, data).Save(file);
            return file;
        }

        /// <summary>16-bit samples of +amplitude and -amplitude in turn.</summary>
        private static byte[] Tone(int bytes, short amplitude)
        {
            var data = new byte[bytes];
            // Even samples get +amplitude and odd ones -amplitude (i % 4 == 0 at every other
            // 2-byte sample); for example, Tone(8, 100) gives +100, -100, +100, -100. An odd last
            // byte stays 0.
            for (int i = 0; i + 1 < bytes; i += 2) BitConverter.GetBytes((short)(i % 4 == 0 ? amplitude : -amplitude)).CopyTo(data, i);
            return data;
        }

        [Fact]
        public void V1PlaysAWaveFileBetweenItsBytePositionsWithTimerPauseAndMultipleFiles()
        {
            // At 8000 Hz, 16 bits and mono the rate is 16000 bytes a second, so loud lasts 600 ms
            // and soft 250 ms.
            string loud = Wave(8000, 16, 1, Tone(9600, 16384));
            string soft = Wave(8000, 16, 1, Tone(4000, 8192));
            Run((voice, control, heard) =>
            {
                voice.TimerPlayEnabled = true;
                voice.TimerPlayMilliseconds = 100;
                voice.EnableVUMeter = true;
                // Byte 1601 is inside the sample at 1600.
                Assert.Equal(0, voice.Play(0, loud, 1601, 8000));
                Assert.Equal(TxPlayingState.psPlaying, voice.PlayingState);
                Assert.Equal(new[] { 8000, 16, 1 }, new[] { voice.FmtPlaySamplesPerSec, voice.FmtPlayBitsPerSample, voice.FmtPlayChannels });
                Assert.Equal(0, voice.PlayPause());
                Assert.Equal(TxPlayingState.psPaused, voice.PlayingState);
                heard.AssertPaused();
                Assert.Equal(0, voice.PlayContinue());
                Assert.True(heard.Wait("ssPlayDone"));
                Assert.Equal(TxPlayingState.psIdle, voice.PlayingState);
                // The positions of the pause and resume depend on timing, so only the state names
                // of those two lines are compared.
                Assert.Equal(new[] { "ssPlayBegin 1600 0", "ssPlayPaused", "ssPlayResumed", "ssPlayDone 8000 0" }, heard.Lines("ss").Select(l => l.Contains("Pa") || l.Contains("Re") ? l.Split(' ')[0] : l));
                // 16000 bytes a second: a timer every 1600 bytes played, a VU level every 10 ms.
                Assert.Equal(new[] { 3200, 4800, 6400, 8000 }, heard.Values("play"));
                // 6400 bytes played at 160 bytes per 10 ms gives 40 levels; amplitude 16384 reads
                // as 50.
                Assert.Equal(Enumerable.Repeat(50, 40), heard.Values("vu"));

                heard.Clear();
                voice.TimerPlayEnabled = false;
                int total = 0;
                Assert.Equal(0, voice.PlayMultipleFiles(0, loud + "|" + soft, ref total));
                // The total is in bytes: 9600 + 4000 = 13600.
                Assert.Equal(13600, total);
                Assert.True(heard.Wait("ssPlayDone"));
                // Both files play as one run, with a single begin and a single done.
                Assert.Equal(new[] { "ssPlayBegin 0 0", "ssPlayDone 13600 0" }, heard.Lines("ss"));
                // loud gives 9600 / 160 = 60 levels of 50 and soft gives 4000 / 160 = 25 levels of
                // 25, in file order.
                Assert.Equal(Enumerable.Repeat(50, 60).Concat(Enumerable.Repeat(25, 25)), heard.Values("vu"));
            });
        }

        [Fact]
        public void V2RecordsTheMicrophoneIntoAWaveOfTheRecFormatAndDetectsSilence()
        {
            string file = TempName();
            byte[] speech = Tone(320, 8192);
            Run((voice, control, heard) =>
            {
                // 16000 Hz, 16 bits and stereo make 64000 bytes a second, so a 100 ms record timer
                // fires every 6400 bytes.
                voice.FmtRecSamplesPerSec = 16000;
                voice.FmtRecBitsPerSample = 16;
                voice.FmtRecChannels = 2;
                voice.TimerRecEnabled = true;
                voice.TimerRecMilliseconds = 100;
                voice.EnableVUMeter = true;
                voice.SilenceDetectionEnabled = true;
                // The level 20 lies between the 25 that the 8192-amplitude speech reads and the 0
                // of silence.
                voice.SilenceDetectionLevel = 20;
                voice.SilenceDetectionSeconds = 1;
                control.Microphone = speech;
                Assert.Equal(0, voice.Rec(0, file));
                Assert.Equal(TxRecordingState.rsRecording, voice.RecordingState);
                Assert.Equal(0, voice.RecPause());
                Assert.Equal(TxRecordingState.rsPaused, voice.RecordingState);
                heard.AssertPaused();
                Assert.Equal(0, voice.RecContinue());
                // Three timers mean at least 3 * 6400 bytes were recorded before the microphone
                // goes quiet below.
                Assert.True(heard.Wait("rec", 3));
                control.Microphone = null;
                Assert.True(heard.Wait("silence"));
                voice.RecStop();
                Assert.Equal(TxRecordingState.rsIdle, voice.RecordingState);

                Assert.Equal(new[] { "ssRecBegin", "ssRecPaused", "ssRecResumed", "ssRecDone" }, heard.Lines("ss").Select(l => l.Split(' ')[0]));
                // The byte position of ssRecDone is the number of data bytes written to the file.
                int recorded = heard.Values("ssRecDone")[0];
                WaveFile wave = WaveFile.Load(file);
                Assert.Equal(new[] { 16000, 16, 2, recorded }, new[] { wave.SamplesPerSec, wave.BitsPerSample, wave.Channels, wave.Data.Length });
                // The recording starts with the microphone's 320 bytes exactly as given.
                Assert.Equal(speech, wave.Data.Take(speech.Length));
                int[] timers = heard.Values("rec");
                Assert.Equal(Enumerable.Range(1, timers.Length).Select(n => n * 6400), timers);
                Assert.Equal(new[] { 25, 0 }, new[] { heard.Values("vu").First(), heard.Values("vu").Last() });
                // Silence is reported after a whole second (64000 bytes) under the level, not counting the speech before it.
                int silent = Enumerable.Range(0, recorded / 2).Reverse().TakeWhile(i => BitConverter.ToInt16(wave.Data, i * 2) == 0).Count() * 2;
                // The silence must span at least one second (64000 bytes) and cannot include the
                // 19200 bytes recorded before the three timers were seen.
                Assert.InRange(silent, 64000, recorded - 3 * 6400);
            });
        }

        [Fact]
        public void V3ValidateFileAndFmtByteToTimeReadTheWaveFormat()
        {
            // 11025 bytes at 11025 Hz, 8 bits and stereo (22050 bytes a second) last 500 ms.
            string file = Wave(11025, 8, 2, new byte[11025]);
            Run((voice, control, heard) =>
            {
                int ms = 0, rate = 0, bits = 0, channels = 0;
                Assert.Equal(0, voice.ValidateFile(file, ref ms, ref rate, ref bits, ref channels));
                Assert.Equal(new[] { 500, 11025, 8, 2 }, new[] { ms, rate, bits, channels });
                // 32000 bytes at 16000 bytes a second is 2 s; the last argument, 0, leaves out
                // milliseconds.
                Assert.Equal("00:00:02", voice.FmtByteToTime(8000, 16, 1, 32000, 0));
                // 22050 * 90 + 11025 bytes is 90.5 s; with 1 the milliseconds are shown as ".500".
                Assert.Equal("00:01:30.500", voice.FmtByteToTime(11025, 8, 2, 22050 * 90 + 11025, 1));
            });
        }

        [Fact]
        public void V4PlaysMemoryBlocksAndTheMemoryPlayList()
        {
            string loud = Wave(8000, 16, 1, Tone(3200, 16384));
            string soft = Wave(8000, 16, 1, Tone(1600, 8192));
            Run((voice, control, heard) =>
            {
                int loudPointer = 0, loudSize = 0, softPointer = 0, softSize = 0;
                Assert.Equal(0, voice.MemoryLoadFile(loud, ref loudPointer, ref loudSize));
                Assert.Equal(0, voice.MemoryLoadFile(soft, ref softPointer, ref softSize));
                int ms = 0, rate = 0, bits = 0, channels = 0;
                Assert.Equal(0, voice.MemoryGetInfo(loudPointer, loudSize, ref ms, ref rate, ref bits, ref channels));
                // 3200 bytes at 16000 bytes a second is 200 ms.
                Assert.Equal(new[] { 200, 8000, 16, 1 }, new[] { ms, rate, bits, channels });

                voice.EnableVUMeter = true;
                // Play starts at byte 1600, and an end of -1 plays to the end of the block, as the
                // done position of 3200 shows.
                Assert.Equal(0, voice.MemoryPlay(loudPointer, loudSize, 0, 1600, -1));
                Assert.True(heard.Wait("ssPlayDone"));
                Assert.Equal(new[] { "ssPlayBegin 1600 0", "ssPlayDone 3200 0" }, heard.Lines("ss"));
                // 1600 bytes played give 1600 / 160 = 10 levels of 50.
                Assert.Equal(Enumerable.Repeat(50, 10), heard.Values("vu"));

                heard.Clear();
                voice.MemoryListClear();
                voice.MemoryListAdd(softPointer, softSize);
                voice.MemoryListAdd(loudPointer, loudSize);
                int total = 0;
                Assert.Equal(0, voice.MemoryListPlay(0, ref total));
                // The total is the sum of the block sizes in bytes: 1600 + 3200.
                Assert.Equal(4800, total);
                Assert.True(heard.Wait("ssPlayDone"));
                Assert.Equal(new[] { "ssPlayBegin 0 0", "ssPlayDone 4800 0" }, heard.Lines("ss"));
                // The blocks play in the order they were added: soft's 10 levels of 25, then
                // loud's 20 levels of 50.
                Assert.Equal(Enumerable.Repeat(25, 10).Concat(Enumerable.Repeat(50, 20)), heard.Values("vu"));

                // A released block is gone from the list too; a cleared list is empty.
                voice.MemoryRelease(loudPointer);
                int gone = voice.MemoryPlay(loudPointer, loudSize, 0, 0, -1);
                Assert.NotEqual(0, gone);
                // The list still holds the released block, and playing it fails with the same code
                // that MemoryPlay gave.
                Assert.Equal(gone, voice.MemoryListPlay(0, ref total));
                voice.MemoryListClear();
                // An empty list is refused too.
                Assert.NotEqual(0, voice.MemoryListPlay(0, ref total));
                voice.MemoryRelease(softPointer);
            });
        }

        [Fact]
        public void V5DevicesListeningAndAutoRepeat()
        {
            string file = Wave(8000, 16, 1, Tone(1600, 16384));
            Run((voice, control, heard) =>
            {
                control.PlayDevices = new[] { "Line out", "Handset" };
                control.RecDevices = new[] { "Line in" };
                string play = null, rec = null;
                // Each name lookup returns 0 and fills its ref string; the counts follow the
                // arrays set on control.
                Assert.Equal(new[] { 2, 0, 1, 0 }, new[] { voice.PlayNumberOfDevs, voice.PlayGetDevName(1, ref play), voice.RecNumberOfDevs, voice.RecGetDevName(0, ref rec) });
                Assert.Equal("Handset|Line in", play + "|" + rec);

                Assert.Equal(0, voice.ListenStart(1));
                Assert.Equal(TxListeningAudioState.lasListening, voice.ListeningState);
                voice.ListenStop();
                Assert.Equal(TxListeningAudioState.lasIdle, voice.ListeningState);

                // With AutoRepeat the wave plays again from its start until stopped.
                voice.AutoRepeat = true;
                voice.TimerPlayEnabled = true;
                voice.TimerPlayMilliseconds = 50;
                Assert.Equal(0, voice.Play(1, file, 0, -1));
                // A 50 ms timer is 800 bytes at 16000 bytes a second, so the 1600-byte file gives
                // two timers per pass, and four timers prove that it started again.
                Assert.True(heard.Wait("play", 4));
                // Repeating starts no new play: there is still a single ssPlayBegin.
                Assert.Equal(new[] { "ssPlayBegin 0 0" }, heard.Lines("ss"));
                voice.PlayStop();
                Assert.Equal(TxPlayingState.psIdle, voice.PlayingState);
                // The positions start again from 0 on each pass: 800, 1600, then 800, 1600.
                Assert.Equal(new[] { 800, 1600, 800, 1600 }, heard.Values("play").Take(4));
                Assert.StartsWith("ssPlayDone", heard.Lines("ss").Last());
            });
        }

        [Fact]
        public void RefusedCallsReturnTheirOwnCodeAndRaiseNothing()
        {
            string missing = TempName(), text = TempName(), recFile = TempName();
            // The text starts with "RIFF" but holds no wave header.
            File.WriteAllText(text, "RIFF, but not a wave at all");
            string good = Wave(8000, 16, 1, Tone(1600, 100));
            // other differs from good only in its 11025 Hz rate.
            string other = Wave(11025, 16, 1, Tone(1600, 100));
            Run((voice, control, heard) =>
            {
                int ms = 0, rate = 0, bits = 0, channels = 0, pointer = 0, size = 0, total = 0;
                int noFile = voice.Play(0, missing, 0, -1);
                int notWave = voice.Play(0, text, 0, -1);
                // A memory size that cuts the header off leaves no wave.
                Assert.Equal(0, voice.MemoryLoadFile(good, ref pointer, ref size));
                // A size of 20 bytes cuts the header off, and the call gives the same code as the
                // text file.
                Assert.Equal(notWave, voice.MemoryGetInfo(pointer, 20, ref ms, ref rate, ref bits, ref channels));
                voice.MemoryRelease(pointer);
                // Files of different formats are refused as a list, and total stays 0.
                int mixed = voice.PlayMultipleFiles(0, good + "|" + other, ref total);
                Assert.Equal(0, total);

                string name = "unchanged";
                // No play devices are set on control in this test, so device 2 is refused; Rec,
                // RecGetDevName with -1 and ListenStart give the same code.
                int badDevice = voice.Play(2, good, 0, -1);
                Assert.Equal(badDevice, voice.Rec(2, recFile));
                Assert.Equal(badDevice, voice.RecGetDevName(-1, ref name));
                Assert.Equal(badDevice, voice.ListenStart(2));
                Assert.Equal("unchanged", name);
                // The refused Rec never created the file.
                Assert.False(File.Exists(recFile));

                // A start of 1000 past the end of 800 is refused.
                int badPosition = voice.Play(0, good, 1000, 800);
                // Pausing with nothing playing or recording is refused, each with its own code.
                int notPlaying = voice.PlayPause();
                int notRecording = voice.RecPause();

                // Each refusal has its own code.
                var codes = new[] { noFile, notWave, mixed, badDevice, badPosition, notPlaying, notRecording };
                Assert.DoesNotContain(0, codes);
                // All seven codes are distinct.
                Assert.Equal(codes.Length, codes.Distinct().Count());
                Assert.Equal("psIdle rsIdle lasIdle", voice.PlayingState + " " + voice.RecordingState + " " + voice.ListeningState);
                // No refused call raised any event or left any state other than idle.
                Assert.Empty(heard.Lines());
            });
        }
    }
}
