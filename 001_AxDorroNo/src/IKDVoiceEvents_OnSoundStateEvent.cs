namespace AxDorroNo
{
   /// <summary>
   ///    Interop event class for _IKDVoiceEvents.OnSoundState event
   ///    from class KDVoiceClass.
   /// </summary>
   public class IKDVoiceEvents_OnSoundStateEvent
   {
      #region Fields
      /// <summary>
      ///    Storage for the argument specified by the event.
      /// </summary>
      public DorroNo.TxSoundState                     state;
      /// <summary>
      ///    Storage for the argument specified by the event.
      /// </summary>
      public int                                     bytePosition;
      /// <summary>
      ///    Storage for the argument specified by the event.
      /// </summary>
      public int                                     errorNumber;
      #endregion

      #region Constructor
      /// <summary>
      ///    Stores the arguments specified by the event.
      /// </summary>
      public  IKDVoiceEvents_OnSoundStateEvent(DorroNo.TxSoundState                     state,
                                               int                                     bytePosition,
                                               int                                     errorNumber)
      {
         // All three arguments are kept in the order the control passed them, so a handler sees
         // one consistent snapshot of the sound state.
         this.state = state;
         this.bytePosition = bytePosition;
         // The error number is stored as given; this class does not decide which values mean
         // failure.
         this.errorNumber = errorNumber;
      }
      #endregion
   }

   public delegate void IKDVoiceEvents_OnSoundStateEventHandler(object sender, IKDVoiceEvents_OnSoundStateEvent e);
}
