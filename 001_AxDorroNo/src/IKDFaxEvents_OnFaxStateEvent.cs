namespace AxDorroNo
{
   /// <summary>
   ///    Interop event class for _IKDFaxEvents.OnFaxState event
   ///    from class KDFaxClass.
   /// </summary>
   public class IKDFaxEvents_OnFaxStateEvent
   {
      #region Fields
      /// <summary>
      ///    Storage for the argument specified by the event.
      /// </summary>
      public DorroNo.TxFaxState                       faxState;
      /// <summary>
      ///    Storage for the argument specified by the event.
      /// </summary>
      public int                                     param1;
      /// <summary>
      ///    Storage for the argument specified by the event.
      /// </summary>
      public string                                  strParam2;
      #endregion

      #region Constructor
      /// <summary>
      ///    Stores the arguments specified by the event.
      /// </summary>
      public  IKDFaxEvents_OnFaxStateEvent(DorroNo.TxFaxState                       faxState,
                                           int                                     param1,
                                           string                                  strParam2)
      {
         // The state, number and text are kept together so a handler reads them as one
         // notification.
         this.faxState = faxState;
         this.param1 = param1;
         // The string is stored as received and may be null; handlers should check before using
         // it.
         this.strParam2 = strParam2;
      }
      #endregion
   }

   public delegate void IKDFaxEvents_OnFaxStateEventHandler(object sender, IKDFaxEvents_OnFaxStateEvent e);
}
