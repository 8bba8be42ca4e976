// Example: one short pass through the five controls, each activated on its stand-in from stubs/
// (Mono has no COM to create the vendor's control). It prints each event and each result.
using System;
using System.IO;
using System.Threading;
using AxDorroNo;
using DorroNo;
using DorroNo.Stubs;

namespace DorroNoExample
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // Exactly three arguments are required; otherwise the usage line goes to standard
            // error and the exit code is 2.
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: DorroNoExample <number to dial> <TIFF file to fax> <output folder>");
                return 2;
            }
            string number = args[0], faxFile = args[1], folder = args[2];
            // Creates the folder if it is missing, so that recorded.wav and edited.wav can be
            // written.
            Directory.CreateDirectory(folder);
            string recorded = Path.Combine(folder, "recorded.wav"), edited = Path.Combine(folder, "edited.wav");

            var phone = new AxKDPhone();
            var voice = new AxKDVoice();
            var port = new AxKDSerialPort();
            var fax = new AxKDFax();
            var editor = new AxKDWaveEditor();
            StandInHost.Attach(phone, new KDPhoneStandIn());
            StandInHost.Attach(voice, new KDVoiceStandIn());
            StandInHost.Attach(port, new KDSerialPortStandIn());
            StandInHost.Attach(fax, new KDFaxStandIn());
            StandInHost.Attach(editor, new KDWaveEditorStandIn());
            try
            {
                phone.OnCallState += (s, e) => Print("phone.OnCallState", e.callState + " call " + e.callHandle);
                phone.OnBeforeDisconnect += (s, e) => Print("phone.OnBeforeDisconnect", "call " + e.callHandle);
                // An AutoResetEvent resets after releasing one wait, so the same event serves both
                // the recording wait and the playback wait.
                var soundDone = new AutoResetEvent(false);
                voice.OnSoundState += (s, e) =>
                {
                    Print("voice.OnSoundState", e.state + " at byte " + e.bytePosition);
                    if (e.state == TxSoundState.ssRecDone || e.state == TxSoundState.ssPlayDone || e.state == TxSoundState.ssError) soundDone.Set();
                };
                port.OnPortState += (s, e) => Print("port.OnPortState", e.portState.ToString());
                fax.OnFaxState += (s, e) => Print("fax.OnFaxState", e.faxState + " " + e.param1 + " " + e.strParam2);
                fax.OnPageProgress += (s, e) => Print("fax.OnPageProgress", "page " + e.pageNum + ", " + e.numOfBytes + " bytes");
                editor.OnEditChange += (s, e) => Print("editor.OnEditChange", "size " + editor.WaveSize);
                editor.OnSelectionChange += (s, e) => Print("editor.OnSelectionChange", editor.SelStart + " to " + editor.SelEnd);

                Print("phone.LineActive", phone.LineActive(0, true));
                Print("phone.DialNumber", phone.DialNumber(number, 1));
                Print("phone.Hangup", phone.Hangup());

                Print("voice.Rec", voice.Rec(-1, recorded));
                // Records for about half a second before stopping. A WaitOne that times out after
                // 5000 ms only returns false, and the run goes on.
                Thread.Sleep(500);
                voice.RecStop();
                soundDone.WaitOne(5000);
                Print("voice.Play", voice.Play(-1, recorded, 0, -1));
                soundDone.WaitOne(5000);

                Print("port.Open", port.Open(phone.ControlLink, 1));
                Print("port.AddResponse", port.AddResponse(1, 64, "OK", false));
                Print("port.SendString", port.SendString("AT\r"));
                string response = "";
                int responseID = 0;
                // Starts as wrTimeOut, so it still reads as a timeout unless WaitResponse writes
                // it.
                TxWaitResult waitResult = TxWaitResult.wrTimeOut;
                Print("port.WaitResponse", port.WaitResponse(ref response, ref responseID, 2000, ref waitResult));
                // CR and LF are escaped so the response prints on one line.
                Print("port response", waitResult + " id " + responseID + " " + response.Replace("\r", "\\r").Replace("\n", "\\n"));
                port.Close();

                // Dials again because the fax is sent over the phone's control link, which needs a
                // connected call. The page range 1 to 1 sends only the first page.
                Print("phone.DialNumber", phone.DialNumber(number, 2));
                Print("fax.FaxSend", fax.FaxSend(phone.ControlLink, faxFile, 1, 1));
                Print("phone.Hangup", phone.Hangup());

                Print("editor.WaveLoad", editor.WaveLoad(recorded, 1));
                // Selects from 0 to half of PositionMax, so a PositionMax of 8000 gives 0 to 4000,
                // and EditCut removes that part.
                Print("editor.SetSelection", editor.SetSelection(0, editor.PositionMax / 2));
                Print("editor.EditCut", editor.EditCut());
                Print("editor.CopyToFile", editor.CopyToFile(edited));
                return 0;
            }
            finally
            {
                // Detach comes before Dispose for each control.
                foreach (System.Windows.Forms.AxHost control in new System.Windows.Forms.AxHost[] { phone, voice, port, fax, editor })
                {
                    StandInHost.Detach(control);
                    control.Dispose();
                }
            }
        }

        private static void Print(string what, object value)
        {
            Console.WriteLine("{0}: {1}", what, value);
        }
    }
}
