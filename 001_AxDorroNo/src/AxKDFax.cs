/*
 * Hosts an ActiveX fax control in a Windows Forms control and passes properties and method calls
 * straight through to the COM interface held in ocx. AxHost drives the lifecycle. AttachInterfaces
 * fetches and casts the hosted object. CreateSink connects an AxKDFaxEventMulticaster to the
 * control's IKDFaxEvents connection point, and DetachSink disconnects it. The multicaster calls
 * RaiseOnOnPageProgress and RaiseOnOnFaxState, which invoke the delegates that the OnPageProgress
 * and OnFaxState accessors store in u and v. Until ocx is set, every property and method wrapper
 * except Font throws InvalidActiveXStateException.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace AxDorroNo
{
   /// <summary>
   /// Wraps OCX KDFax exposing advanced event support.
   /// </summary>
   [DefaultEvent("OnFaxState")]
   [ClsidAttribute("{f950c164-d8a8-4855-a456-d9c432ed433d}")]
   [DesignTimeVisible(true)]
   public class AxKDFax : AxHost
   {
      /// <summary>
      /// Typed COM interface of the hosted control. It is null until AttachInterfaces casts
      /// GetOcx() successfully, and every wrapper except Font checks it before calling through.
      /// </summary>
      private DorroNo.IKDFax ocx = null;
      /// <summary>
      /// Sink object handed to the connection point in CreateSink; this field keeps the control
      /// holding a reference to it while the connection is open.
      /// </summary>
      private AxKDFaxEventMulticaster eventMulticaster;
      /// <summary>
      /// Connection handle created in CreateSink and used by DetachSink to disconnect; it is not
      /// assigned if the connection attempt throws.
      /// </summary>
      private ConnectionPointCookie cookie;
      /// <summary>
      /// Subscribers for OnPageProgress. The event accessors combine and remove them, and
      /// RaiseOnOnPageProgress invokes them; the field is null when nobody is subscribed.
      /// </summary>
      private IKDFaxEvents_OnPageProgressEventHandler u;
      /// <summary>
      /// Subscribers for OnFaxState, handled the same way as u but invoked by RaiseOnOnFaxState.
      /// </summary>
      private IKDFaxEvents_OnFaxStateEventHandler v;

      /// <summary>
      /// Creates a new instance of AxKDFax class.
      /// </summary>
      public AxKDFax():base("f950c164-d8a8-4855-a456-d9c432ed433d")
      {
      }


      #region Properties Exposed
      /// <summary>
      /// </summary>
      [DispId(5)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual string InitString
      {
         // Each read goes straight to the COM object and nothing is cached here, so the result is
         // whatever the control holds at that moment.
         get
         {
            // Throws instead of returning a default when the control does not exist or its
            // interface cast failed. Because designer serialization is hidden, the value has to be
            // set in code after the control is created.
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("InitString", AxHost.ActiveXInvokeKind.PropertyGet);
            return ocx.InitString;
         }
         set
         {  
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("InitString", AxHost.ActiveXInvokeKind.PropertySet);
            // No validation happens here; the value, null included, is forwarded exactly as given.
            ocx.InitString = value;
         }
      }

      /// <summary>
      /// </summary>
      [DispId(6)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual string FaxID
      {
         get
         {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("FaxID", AxHost.ActiveXInvokeKind.PropertyGet);
            return ocx.FaxID;
         }
         set
         {  
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("FaxID", AxHost.ActiveXInvokeKind.PropertySet);
            ocx.FaxID = value;
         }
      }

      /// <summary>
      /// </summary>
      [DispId(-512)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(true)]
      [ComAliasName("stdole.IFontDisp")]
      public override System.Drawing.Font Font
      {
         get
         {
            // DispId -512 is the stock font property. The control's font is read only when the
            // control exists and PropsValid() reports its properties usable; otherwise the font
            // stored in the AxHost base is returned, so this getter does not throw
            // InvalidActiveXStateException.
            if ((ocx != null) && PropsValid()) 
               return AxHost.GetFontFromIFont(ocx.Font);
              
            else
               return base.Font;
         }
         set
         {  
            // The font is converted to the OLE font interface before any state changes, so if
            // conversion throws, neither the base font nor the control has been touched.
            stdole.IFontDisp newFont = (stdole.IFontDisp)AxHost.GetIFontFromFont(value);
            // The base font is always updated, so a font set before the control exists is kept and
            // returned by the getter's fallback branch.
            base.Font = value;
            // The converted font is pushed only when the control exists. Without a control, this
            // setter succeeds instead of throwing like the other property setters.
            if (ocx != null) ocx.let_Font(newFont);
         }
      }
      /// <summary>
      /// </summary>
      [DispId(28)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual string LicenseKey
      {
         get
         {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("LicenseKey", AxHost.ActiveXInvokeKind.PropertyGet);
            return ocx.LicenseKey;
         }
         set
         {  
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("LicenseKey", AxHost.ActiveXInvokeKind.PropertySet);
            ocx.LicenseKey = value;
         }
      }

      /// <summary>
      /// </summary>
      [DispId(29)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual string LicenseName
      {
         get
         {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("LicenseName", AxHost.ActiveXInvokeKind.PropertyGet);
            return ocx.LicenseName;
         }
         set
         {  
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("LicenseName", AxHost.ActiveXInvokeKind.PropertySet);
            ocx.LicenseName = value;
         }
      }

      /// <summary>
      /// </summary>
      [DispId(7)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual string Version
      {
         get
         {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertyGet);
            return ocx.Version;
         }
         set
         {  
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertySet);
            ocx.Version = value;
         }
      }

      /// <summary>
      /// </summary>
      [DispId(9)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual DorroNo.TxMaxSpeedLimit MaxSpeedLimit
      {
         get
         {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("MaxSpeedLimit", AxHost.ActiveXInvokeKind.PropertyGet);
            return ocx.MaxSpeedLimit;
         }
         set
         {  
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("MaxSpeedLimit", AxHost.ActiveXInvokeKind.PropertySet);
            // Any integer cast to TxMaxSpeedLimit is passed through; this wrapper does not check
            // it against the enum's defined members.
            ocx.MaxSpeedLimit = value;
         }
      }

      /// <summary>
      /// </summary>
      [DispId(13)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual DorroNo.TxFaxTIFFCompression TIFFCompression
      {
         get
         {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TIFFCompression", AxHost.ActiveXInvokeKind.PropertyGet);
            return ocx.TIFFCompression;
         }
         set
         {  
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TIFFCompression", AxHost.ActiveXInvokeKind.PropertySet);
            // As with MaxSpeedLimit, the enum value is forwarded without a range check.
            ocx.TIFFCompression = value;
         }
      }

      /// <summary>
      /// </summary>
      [DispId(14)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual string TIFFTagDocName
      {
         get
         {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TIFFTagDocName", AxHost.ActiveXInvokeKind.PropertyGet);
            return ocx.TIFFTagDocName;
         }
         set
         {  
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TIFFTagDocName", AxHost.ActiveXInvokeKind.PropertySet);
            ocx.TIFFTagDocName = value;
         }
      }

      /// <summary>
      /// </summary>
      [DispId(15)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual string TIFFTagPageName
      {
         get
         {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TIFFTagPageName", AxHost.ActiveXInvokeKind.PropertyGet);
            return ocx.TIFFTagPageName;
         }
         set
         {  
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TIFFTagPageName", AxHost.ActiveXInvokeKind.PropertySet);
            ocx.TIFFTagPageName = value;
         }
      }

      /// <summary>
      /// </summary>
      [DispId(16)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual string TIFFTagSoftware
      {
         get
         {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TIFFTagSoftware", AxHost.ActiveXInvokeKind.PropertyGet);
            return ocx.TIFFTagSoftware;
         }
         set
         {  
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TIFFTagSoftware", AxHost.ActiveXInvokeKind.PropertySet);
            ocx.TIFFTagSoftware = value;
         }
      }

      /// <summary>
      /// </summary>
      [DispId(17)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual string TIFFTagArtist
      {
         get
         {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TIFFTagArtist", AxHost.ActiveXInvokeKind.PropertyGet);
            return ocx.TIFFTagArtist;
         }
         set
         {  
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TIFFTagArtist", AxHost.ActiveXInvokeKind.PropertySet);
            ocx.TIFFTagArtist = value;
         }
      }

      /// <summary>
      /// </summary>
      [DispId(18)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual string TIFFTagImageDesc
      {
         get
         {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TIFFTagImageDesc", AxHost.ActiveXInvokeKind.PropertyGet);
            return ocx.TIFFTagImageDesc;
         }
         set
         {  
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TIFFTagImageDesc", AxHost.ActiveXInvokeKind.PropertySet);
            ocx.TIFFTagImageDesc = value;
         }
      }

      /// <summary>
      /// </summary>
      [DispId(20)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual string CoverPageFile
      {
         get
         {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("CoverPageFile", AxHost.ActiveXInvokeKind.PropertyGet);
            return ocx.CoverPageFile;
         }
         set
         {  
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("CoverPageFile", AxHost.ActiveXInvokeKind.PropertySet);
            ocx.CoverPageFile = value;
         }
      }

      /// <summary>
      /// </summary>
      [DispId(21)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual bool CoverPageEnabled
      {
         get
         {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("CoverPageEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
            return ocx.CoverPageEnabled;
         }
         set
         {  
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("CoverPageEnabled", AxHost.ActiveXInvokeKind.PropertySet);
            ocx.CoverPageEnabled = value;
         }
      }
      #endregion

      #region Events
      /// <summary>
      /// Exposed event from interface '_IKDFaxEvents'(KDFaxEvents)
      /// </summary>
      public event IKDFaxEvents_OnPageProgressEventHandler OnPageProgress
      {
         // Synchronized locks this instance, so concurrent add and remove calls cannot lose a
         // subscriber while delegates are combined into u.
         [MethodImpl(MethodImplOptions.Synchronized)]
         add { u += value; }
         [MethodImpl(MethodImplOptions.Synchronized)]
         remove { u -= value; }
      }

      /// <summary>
      /// Exposed event from interface '_IKDFaxEvents'(KDFaxEvents)
      /// </summary>
      public event IKDFaxEvents_OnFaxStateEventHandler OnFaxState
      {
         // The same instance lock guards combining and removing handlers in v.
         [MethodImpl(MethodImplOptions.Synchronized)]
         add {  v += value;  }
         [MethodImpl(MethodImplOptions.Synchronized)]
         remove {  v -= value; }
      }

      #endregion

      #region method call wrappers
      /// <summary>
      /// </summary>
      public virtual int  FaxSendFromMemory(int kDPhoneControl, int memoryPointer, int memorySize, int pageBegin, int pageEnd)
      {
         // Pointer and size are passed as 32-bit ints and forwarded as they are; the control's int
         // return value comes back uninterpreted.
         if (ocx == null) throw new AxHost.InvalidActiveXStateException("FaxSendFromMemory", AxHost.ActiveXInvokeKind.MethodInvoke);
         return ocx.FaxSendFromMemory(kDPhoneControl, memoryPointer, memorySize, pageBegin, pageEnd);
      }

      /// <summary>
      /// </summary>
      public virtual int  TIFFValidateFile(string fileName, int pageBegin, int pageEnd)
      {
         if (ocx == null) throw new AxHost.InvalidActiveXStateException("TIFFValidateFile", AxHost.ActiveXInvokeKind.MethodInvoke);
         return ocx.TIFFValidateFile(fileName, pageBegin, pageEnd);
      }

      /// <summary>
      /// </summary>
      public virtual int  TIFFCountFromFile(string fileName, ref int total)
      {
         if (ocx == null) throw new AxHost.InvalidActiveXStateException("TIFFCountFromFile", AxHost.ActiveXInvokeKind.MethodInvoke);
         // total is passed by reference, so the control can write a value into the caller's
         // variable alongside the returned int.
         return ocx.TIFFCountFromFile(fileName, ref total);
      }

      /// <summary>
      /// </summary>
      public virtual int  TIFFReadTag(string fileName, int pageNumber, int tagID, ref string tagValue)
      {
         if (ocx == null) throw new AxHost.InvalidActiveXStateException("TIFFReadTag", AxHost.ActiveXInvokeKind.MethodInvoke);
         // tagValue is passed by reference; any string the control writes back replaces the
         // caller's variable.
         return ocx.TIFFReadTag(fileName, pageNumber, tagID, ref tagValue);
      }

      /// <summary>
      /// </summary>
      public virtual string  GetErrorMsg(int msgID)
      {
         if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetErrorMsg", AxHost.ActiveXInvokeKind.MethodInvoke);
         // The control resolves msgID to text; this wrapper does no lookup or caching.
         return ocx.GetErrorMsg(msgID);
      }

      /// <summary>
      /// </summary>
      public virtual int  FaxSendWriteText(int x, int y, string text)
      {
         if (ocx == null) throw new AxHost.InvalidActiveXStateException("FaxSendWriteText", AxHost.ActiveXInvokeKind.MethodInvoke);
         // Coordinates and text are forwarded unchanged, with no bounds or null checks here.
         return ocx.FaxSendWriteText(x, y, text);
      }

      /// <summary>
      /// </summary>
      public virtual int  FaxSend(int kDPhoneControl, string faxFileName, int pageBegin, int pageEnd)
      {
         if (ocx == null) throw new AxHost.InvalidActiveXStateException("FaxSend", AxHost.ActiveXInvokeKind.MethodInvoke);
         // Unlike FaxSendFromMemory, the source here is a file name. pageBegin and pageEnd are
         // forwarded without checking their order.
         return ocx.FaxSend(kDPhoneControl, faxFileName, pageBegin, pageEnd);
      }

      /// <summary>
      /// </summary>
      public virtual int  FaxReceive(int kDPhoneControl, string faxFileName)
      {
         if (ocx == null) throw new AxHost.InvalidActiveXStateException("FaxReceive", AxHost.ActiveXInvokeKind.MethodInvoke);
         // The target file name and kDPhoneControl are forwarded, and the int result comes
         // straight from the control.
         return ocx.FaxReceive(kDPhoneControl, faxFileName);
      }

      /// <summary>
      /// </summary>
      public virtual void  FaxStop()
      {
         if (ocx == null) throw new AxHost.InvalidActiveXStateException("FaxStop", AxHost.ActiveXInvokeKind.MethodInvoke);
         // Forwards the stop request; this wrapper returns no result to the caller.
         ocx.FaxStop();
      }

      #endregion

      /// <summary>
      /// Creates the event sinks for this ocx.
      /// </summary>
      protected override void CreateSink() 
      {
         try 
         {
            // The sink is created first because the connection needs an object implementing
            // IKDFaxEvents to register with the control.
            eventMulticaster = new AxKDFaxEventMulticaster(this);
            // Connects the sink to the control's IKDFaxEvents connection point through ocx, after
            // which the control's event calls arrive on the multicaster. Any exception is
            // swallowed, which leaves the wrapper callable but OnPageProgress and OnFaxState
            // silent.
            cookie = new ConnectionPointCookie(ocx, eventMulticaster, typeof(DorroNo.IKDFaxEvents));
         }
         catch (Exception) 
         {
         }
      }

      /// <summary>
      /// Detaches the event sinks for this ocx.
      /// </summary>
      protected override void DetachSink() 
      {
         try 
         {
            // Disconnecting stops calls into the multicaster. Exceptions are swallowed, including
            // the one raised when cookie is null after a failed CreateSink, so teardown continues.
            cookie.Disconnect();
         }
         catch (Exception) 
         {
         }
      }

      /// <summary>
      /// Attach interfaces for this ocx.
      /// </summary>
      protected override void AttachInterfaces() 
      {
         try 
         {
            // The cast to IKDFax is what enables every wrapper. If GetOcx or the cast throws, the
            // exception is swallowed and ocx keeps its previous value, so calls throw
            // InvalidActiveXStateException while it remains null.
            ocx = (DorroNo.IKDFax) this.GetOcx();
         }
         catch (Exception) 
         {
         }
      }

      /// <summary>
      /// Called by AxKDFaxEventMulticaster with this control as sender. It invokes the handlers in
      /// u synchronously, on the thread that delivered the COM callback.
      /// </summary>
      internal void RaiseOnOnPageProgress(object sender, IKDFaxEvents_OnPageProgressEvent e) 
      {
         // With no subscribers u is null, so the event is dropped instead of raising
         // NullReferenceException.
         if (u != null) 
            u(sender, e);
      }

      /// <summary>
      /// Follows the same pattern as RaiseOnOnPageProgress, but for fax state callbacks and using
      /// v.
      /// </summary>
      internal void RaiseOnOnFaxState(object sender, IKDFaxEvents_OnFaxStateEvent e) 
      {
         if (v != null) 
            v(sender, e);
      }
   }
}
