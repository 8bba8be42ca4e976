namespace AxDorroNo
{
   /// <summary>
   ///    Interop event class for _IKDFaxEvents.OnPageProgress event
   ///    from class KDFaxClass.
   /// </summary>
   public class IKDFaxEvents_OnPageProgressEvent
   {
      #region Fields
      /// <summary>
      ///    Storage for the argument specified by the event.
      /// </summary>
      public DorroNo.TxFaxOperation                   faxOperation;
      /// <summary>
      ///    Storage for the argument specified by the event.
      /// </summary>
      public int                                     pageNum;
      /// <summary>
      ///    Storage for the argument specified by the event.
      /// </summary>
      public int                                     numOfBytes;
      /// <summary>
      ///    Storage for the argument specified by the event.
      /// </summary>
      public int                                     sentPercent;
      #endregion

      #region Constructor
      /// <summary>
      ///    Stores the arguments specified by the event.
      /// </summary>
      public  IKDFaxEvents_OnPageProgressEvent(DorroNo.TxFaxOperation                   faxOperation,
                                               int                                     pageNum,
                                               int                                     numOfBytes,
                                               int                                     sentPercent)
      {
         // Arguments are stored unchanged in the order the control passed them; the percentage is
         // not clamped or recomputed from the byte count.
         this.faxOperation = faxOperation;
         this.pageNum = pageNum;
         this.numOfBytes = numOfBytes;
         this.sentPercent = sentPercent;
      }
      #endregion
   }

   public delegate void IKDFaxEvents_OnPageProgressEventHandler(object sender, IKDFaxEvents_OnPageProgressEvent e);
}
