namespace AxDorroNo
{
   /// <summary>
   ///    Interop event class for _IKDVoiceEvents.OnTimerPlay event
   ///    from class KDVoiceClass.
   /// </summary>
   public class IKDVoiceEvents_OnTimerPlayEvent
   {
      #region Fields
      /// <summary>
      ///    Storage for the argument specified by the event.
      /// </summary>
      public int bytePosition;
      #endregion

      #region Constructor
      /// <summary>
      ///    Stores the arguments specified by the event.
      /// </summary>
      public  IKDVoiceEvents_OnTimerPlayEvent(int     bytePosition)
      {
         // Copied unchanged from the control, matching the recording event so handlers can share
         // position logic.
         this.bytePosition = bytePosition;
      }
      #endregion
   }

   public delegate void IKDVoiceEvents_OnTimerPlayEventHandler(object sender, IKDVoiceEvents_OnTimerPlayEvent e);
}
