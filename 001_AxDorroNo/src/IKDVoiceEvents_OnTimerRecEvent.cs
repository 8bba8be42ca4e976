namespace AxDorroNo
{
   /// <summary>
   ///    Interop event class for _IKDVoiceEvents.OnTimerRec event
   ///    from class KDVoiceClass.
   /// </summary>
   public class IKDVoiceEvents_OnTimerRecEvent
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
      public  IKDVoiceEvents_OnTimerRecEvent(int     bytePosition)
      {
         // Copied unchanged from the control; the byte position is not converted to a time or
         // validated here.
         this.bytePosition = bytePosition;
      }
      #endregion
   }

   public delegate void IKDVoiceEvents_OnTimerRecEventHandler(object sender, IKDVoiceEvents_OnTimerRecEvent e);
}
