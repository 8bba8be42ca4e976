/*
 * Receives the COM fax control's IKDFaxEvents callbacks, copies each call's arguments into a new
 * event object and hands it to the owning AxKDFax. That control then invokes its subscribers with
 * itself as sender.
 */
namespace AxDorroNo
{
   /// <summary>
   ///    AxHost strip-down class for _IKDFaxEvents.
   /// </summary>
   public class AxKDFaxEventMulticaster : DorroNo.IKDFaxEvents
   {
      /// <summary>
      /// The owning control, set once by the constructor; both callbacks forward to it.
      /// </summary>
      private AxKDFax parent;
      public AxKDFaxEventMulticaster( AxKDFax parent )
      {
         this.parent = parent;
      }

      public virtual void  OnPageProgress(DorroNo.TxFaxOperation faxOperation, 
                                          int pageNum, 
                                          int numOfBytes, 
                                          int sentPercent)
      {
         // A new object is built for each call, so handlers receive plain fields instead of the
         // COM parameters.
         IKDFaxEvents_OnPageProgressEvent e = new IKDFaxEvents_OnPageProgressEvent(faxOperation, pageNum, numOfBytes, sentPercent);
         parent.RaiseOnOnPageProgress((object)parent, e);
      } //  void  OnPageProgress(DorroNo.TxFaxOperation faxOperation, 

      public virtual void  OnFaxState(DorroNo.TxFaxState faxState, 
                                      int param1, 
                                      string strParam2)
      {
         IKDFaxEvents_OnFaxStateEvent e = new IKDFaxEvents_OnFaxStateEvent(faxState, param1, strParam2);
         parent.RaiseOnOnFaxState((object)parent, e);
      } //  void  OnFaxState(DorroNo.TxFaxState faxState, 

   } //  class AxKDFaxEventMulticaster
}
