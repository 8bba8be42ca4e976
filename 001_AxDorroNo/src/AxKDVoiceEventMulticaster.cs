/*
 * Receives the COM voice control's IKDVoiceEvents callbacks and forwards each one to the matching
 * Raise method on the owning AxKDVoice. The arguments are wrapped in a new event object for each
 * call, and the control itself is passed as sender.
 */
using System;

namespace AxDorroNo
{
   /// <summary>
   ///    AxHost strip-down class for _IKDVoiceEvents.
   /// </summary>
   public class AxKDVoiceEventMulticaster : DorroNo.IKDVoiceEvents
   {
      /// <summary>
      /// The owning control, set once by the constructor; all five callbacks forward to it.
      /// </summary>
      private AxKDVoice parent;
      public AxKDVoiceEventMulticaster( AxKDVoice parent )
      {
         this.parent = parent;
      }

      public virtual void  OnVUMeter(int level)
      {
         IKDVoiceEvents_OnVUMeterEvent e = new IKDVoiceEvents_OnVUMeterEvent(level);
         parent.RaiseOnOnVUMeter((object)parent, e);
      } //  void  OnVUMeter(int level)

      public virtual void  OnSilenceDetected()
      {
         // OnSilenceDetected carries no data, so a plain EventArgs is created instead of a
         // dedicated event class.
         EventArgs e = new EventArgs();
         parent.RaiseOnOnSilenceDetected((object)parent, e);
      } //  void  OnSilenceDetected()

      public virtual void  OnTimerRec(int bytePosition)
      {
         IKDVoiceEvents_OnTimerRecEvent e = new IKDVoiceEvents_OnTimerRecEvent(bytePosition);
         parent.RaiseOnOnTimerRec((object)parent, e);
      } //  void  OnTimerRec(int bytePosition)

      public virtual void  OnTimerPlay(int bytePosition)
      {
         IKDVoiceEvents_OnTimerPlayEvent e = new IKDVoiceEvents_OnTimerPlayEvent(bytePosition);
         parent.RaiseOnOnTimerPlay((object)parent, e);
      } //  void  OnTimerPlay(int bytePosition)

      public virtual void  OnSoundState(DorroNo.TxSoundState state, 
                                        int bytePosition, 
                                        int errorNumber)
      {
         // All three arguments are stored together, so a handler sees the state, position and
         // error number from a single callback.
         IKDVoiceEvents_OnSoundStateEvent e = new IKDVoiceEvents_OnSoundStateEvent(state, bytePosition, errorNumber);
         parent.RaiseOnOnSoundState((object)parent, e);
      } //  void  OnSoundState(DorroNo.TxSoundState state, 

   } //  class AxKDVoiceEventMulticaster
}
