namespace AxDorroNo
{
   /// <summary>
   ///    Interop event class for _IKDVoiceEvents.OnVUMeter event
   ///    from class KDVoiceClass.
   /// </summary>
   public class IKDVoiceEvents_OnVUMeterEvent
   {
      #region Fields
      /// <summary>
      ///    Storage for the argument specified by the event.
      /// </summary>
      public int level;
      #endregion

      #region Constructor
      /// <summary>
      ///    Stores the arguments specified by the event.
      /// </summary>
      public  IKDVoiceEvents_OnVUMeterEvent(int     level)
      {
         // The value is stored exactly as the control reported it; this class applies no scaling
         // or range check.
         this.level = level;
      }
      #endregion
   }

   public delegate void IKDVoiceEvents_OnVUMeterEventHandler(object sender, IKDVoiceEvents_OnVUMeterEvent e);
}
