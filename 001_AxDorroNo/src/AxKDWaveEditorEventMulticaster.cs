/*
 * Receives the five IKDWaveEditorEvents callbacks and turns each one into an event on the
 * AxKDWaveEditor given to the constructor. It does this by calling that control's matching RaiseOn
 * method, with the control as sender and a new, empty EventArgs.
 */
using System;

namespace AxDorroNo
{
   /// <summary>
   ///    AxHost strip-down class for _IKDWaveEditorEvents.
   /// </summary>
   public class AxKDWaveEditorEventMulticaster : DorroNo.IKDWaveEditorEvents
   {
      /// <summary>
      /// Set once by the constructor and never checked, so a null parent makes every callback throw
      /// NullReferenceException.
      /// </summary>
      private AxKDWaveEditor parent;
      public AxKDWaveEditorEventMulticaster( AxKDWaveEditor parent )
      {
         this.parent = parent;
      }

      /// <summary>
      /// Virtual, so a subclass can change how a callback is forwarded; each call allocates its own
      /// EventArgs.
      /// </summary>
      public virtual void  OnEditChange()
      {
         EventArgs e = new EventArgs();
         parent.RaiseOnOnEditChange((object)parent, e);
      } //  void  OnEditChange()

      public virtual void  OnSelectionChange()
      {
         EventArgs e = new EventArgs();
         parent.RaiseOnOnSelectionChange((object)parent, e);
      } //  void  OnSelectionChange()

      public virtual void  OnPositionMaxChange()
      {
         EventArgs e = new EventArgs();
         parent.RaiseOnOnPositionMaxChange((object)parent, e);
      } //  void  OnPositionMaxChange()

      public virtual void  OnPositionMinChange()
      {
         EventArgs e = new EventArgs();
         parent.RaiseOnOnPositionMinChange((object)parent, e);
      } //  void  OnPositionMinChange()

      public virtual void  OnPositionChange()
      {
         EventArgs e = new EventArgs();
         parent.RaiseOnOnPositionChange((object)parent, e);
      } //  void  OnPositionChange()

   } //  class AxKDWaveEditorEventMulticaster
}
