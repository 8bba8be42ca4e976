/*
 * Wraps a COM ActiveX wave editor, identified by its CLSID, as a Windows Forms control by deriving
 * from AxHost. AxHost creates the COM object and then calls AttachInterfaces, which casts it to
 * IKDWaveEditor and stores it in ocx. CreateSink then connects an event multicaster to the
 * object's IKDWaveEditorEvents connection point, and DetachSink disconnects it. Each public
 * property accessor and public method checks ocx first and throws InvalidActiveXStateException
 * while it is null; otherwise it forwards the call, converting colors between Color and OLE color
 * values. The five events keep their own handler delegates, which the internal RaiseOn methods
 * invoke.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Security.Permissions;
using System.ComponentModel;


#pragma warning disable 1591

namespace AxDorroNo
{
    /// <summary>
    /// DefaultEventAttribute makes a designer double-click generate a handler for OnPositionChange.
    /// ClsidAttribute names the COM class that is hosted, and it must match the CLSID string passed
    /// to the base constructor, since AxHost creates the object from that string. The class holds
    /// no wave data of its own: all state lives in the COM object reached through ocx.
    /// </summary>
    [DefaultEventAttribute("OnPositionChange")]
    [AxHost.ClsidAttribute("{726becab-18cc-4401-9ed6-a7361637e5d7}")]
    [DesignTimeVisible(true)]
    public class AxKDWaveEditor : AxHost
    {
        /// <summary>
        /// Typed view of the hosted COM object, assigned only in AttachInterfaces. It stays null
        /// before the object exists, and also if the cast there fails, so every forwarding member
        /// checks it before use.
        /// </summary>
        private DorroNo.IKDWaveEditor ocx = null;
        /// <summary>
        /// Sink object handed to the connection point in CreateSink. It is built with a reference
        /// to this control so that incoming COM events have a way back to it.
        /// </summary>
        private AxKDWaveEditorEventMulticaster eventMulticaster = null;
        /// <summary>
        /// Handle of the event connection made in CreateSink, kept so that DetachSink can
        /// disconnect the same connection. It is null until CreateSink succeeds.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie = null;

        /// <summary>
        /// The CLSID string is all AxHost needs to create the underlying object. No member is
        /// usable until AxHost has created it and AttachInterfaces has run, which normally happens
        /// once the control's handle exists.
        /// </summary>
        public AxKDWaveEditor()
            : base("726becab-18cc-4401-9ed6-a7361637e5d7")
        {
        }

        /// <summary>
        /// ComAliasName marks the COM-side type as a 32-bit unsigned OLE color, while .NET callers
        /// see a Color. DesignerSerializationVisibility.Hidden stops the designer from writing this
        /// value into generated initialization code. That code could run before ocx is set, when a
        /// setter would throw, so values like this one are assigned at runtime instead.
        /// </summary>
        [ComAliasName("System.UInt32")]
        [DispId(13)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color OutOfRangeWaveColor
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("OutOfRangeWaveColor", AxHost.ActiveXInvokeKind.PropertyGet); }
                // GetColorFromOleColor turns the uint into a Color. For example, the OLE value
                // 0x000000FF holds red in its low byte and comes back as pure red.
                return AxHost.GetColorFromOleColor(this.ocx.OutOfRangeWaveColor);
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("OutOfRangeWaveColor", AxHost.ActiveXInvokeKind.PropertySet); }
                // GetOleColorFromColor packs the color in blue-green-red byte order and drops the
                // alpha channel. Color.FromArgb(128, 255, 0, 0) and Color.Red therefore both
                // become 0x000000FF.
                this.ocx.OutOfRangeWaveColor = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Same get/set pattern and color conversion as OutOfRangeWaveColor, applied to the
        /// object's out-of-range background color.
        /// </summary>
        [ComAliasName("System.UInt32")]
        [DispId(14)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color OutOfRangeBackColor
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("OutOfRangeBackColor", AxHost.ActiveXInvokeKind.PropertyGet); }
                return AxHost.GetColorFromOleColor(this.ocx.OutOfRangeBackColor);
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("OutOfRangeBackColor", AxHost.ActiveXInvokeKind.PropertySet); }
                this.ocx.OutOfRangeBackColor = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Color pair for the in-range region, converted the same way as the out-of-range pair
        /// above.
        /// </summary>
        [ComAliasName("System.UInt32")]
        [DispId(15)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color InRangeWaveColor
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("InRangeWaveColor", AxHost.ActiveXInvokeKind.PropertyGet); }
                return AxHost.GetColorFromOleColor(this.ocx.InRangeWaveColor);
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("InRangeWaveColor", AxHost.ActiveXInvokeKind.PropertySet); }
                this.ocx.InRangeWaveColor = AxHost.GetOleColorFromColor(value);
            }
        }

        [ComAliasName("System.UInt32")]
        [DispId(16)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color InRangeBackColor
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("InRangeBackColor", AxHost.ActiveXInvokeKind.PropertyGet); }
                return AxHost.GetColorFromOleColor(this.ocx.InRangeBackColor);
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("InRangeBackColor", AxHost.ActiveXInvokeKind.PropertySet); }
                this.ocx.InRangeBackColor = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Color pair for the selected region; both accessors throw while ocx is null, just like
        /// the other colors.
        /// </summary>
        [ComAliasName("System.UInt32")]
        [DispId(17)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color SelectionWaveColor
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SelectionWaveColor", AxHost.ActiveXInvokeKind.PropertyGet); }
                return AxHost.GetColorFromOleColor(this.ocx.SelectionWaveColor);
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SelectionWaveColor", AxHost.ActiveXInvokeKind.PropertySet); }
                this.ocx.SelectionWaveColor = AxHost.GetOleColorFromColor(value);
            }
        }

        [ComAliasName("System.UInt32")]
        [DispId(18)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color SelectionBackColor
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SelectionBackColor", AxHost.ActiveXInvokeKind.PropertyGet); }
                return AxHost.GetColorFromOleColor(this.ocx.SelectionBackColor);
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SelectionBackColor", AxHost.ActiveXInvokeKind.PropertySet); }
                this.ocx.SelectionBackColor = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Color of the position line, converted through the OLE color helpers like the other color
        /// properties.
        /// </summary>
        [ComAliasName("System.UInt32")]
        [DispId(19)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color PositionLineColor
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("PositionLineColor", AxHost.ActiveXInvokeKind.PropertyGet); }
                return AxHost.GetColorFromOleColor(this.ocx.PositionLineColor);
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("PositionLineColor", AxHost.ActiveXInvokeKind.PropertySet); }
                this.ocx.PositionLineColor = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Passes the int straight to the object with no range check here. Any clamping against
        /// PositionMin and PositionMax, and any OnPositionChange notification, depends on the COM
        /// object.
        /// </summary>
        [DispId(20)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Position
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("Position", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.Position;
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("Position", AxHost.ActiveXInvokeKind.PropertySet); }
                this.ocx.Position = value;
            }
        }

        /// <summary>
        /// Lower and upper position limits are separate writable properties, each forwarded
        /// independently. This wrapper does not check that PositionMin stays at or below
        /// PositionMax.
        /// </summary>
        [DispId(21)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int PositionMin
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("PositionMin", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.PositionMin;
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("PositionMin", AxHost.ActiveXInvokeKind.PropertySet); }
                this.ocx.PositionMin = value;
            }
        }

        [DispId(22)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int PositionMax
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("PositionMax", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.PositionMax;
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("PositionMax", AxHost.ActiveXInvokeKind.PropertySet); }
                this.ocx.PositionMax = value;
            }
        }

        /// <summary>
        /// Read-only here. The selection is changed through SetSelection, which takes both ends in
        /// one call.
        /// </summary>
        [DispId(23)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int SelStart
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SelStart", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.SelStart;
            }
        }

        /// <summary>
        /// Read-only end of the selection, in the same int units as SelStart.
        /// </summary>
        [DispId(24)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int SelEnd
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SelEnd", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.SelEnd;
            }
        }

        /// <summary>
        /// The *AsTime properties return strings produced by the object, alongside the int
        /// properties of the same names. They are read-only, so positions are set through the int
        /// members.
        /// </summary>
        [DispId(25)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string PositionAsTime
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("PositionAsTime", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.PositionAsTime;
            }
        }

        [DispId(26)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string PositionMinAsTime
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("PositionMinAsTime", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.PositionMinAsTime;
            }
        }

        [DispId(27)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string PositionMaxAsTime
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("PositionMaxAsTime", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.PositionMaxAsTime;
            }
        }

        [DispId(28)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string SelStartAsTime
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SelStartAsTime", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.SelStartAsTime;
            }
        }

        [DispId(29)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string SelEndAsTime
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SelEndAsTime", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.SelEndAsTime;
            }
        }

        /// <summary>
        /// Read-only flag taken from the object. Since the getter throws while ocx is null, it
        /// cannot be used to test whether the control itself has been created.
        /// </summary>
        [DispId(30)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsEmpty
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("IsEmpty", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.IsEmpty;
            }
        }

        /// <summary>
        /// Read-only size value reported by the object. Its unit is whatever the object uses and is
        /// not converted here.
        /// </summary>
        [DispId(31)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int WaveSize
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("WaveSize", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.WaveSize;
            }
        }

        /// <summary>
        /// Read-only. The file name comes from the object, and files are opened through WaveLoad
        /// rather than by assigning a name.
        /// </summary>
        [DispId(32)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string WaveFileName
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("WaveFileName", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.WaveFileName;
            }
        }

        /// <summary>
        /// Read-only here. The zoom is supplied as the second argument of WaveLoad.
        /// </summary>
        [DispId(33)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float WaveZoom
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("WaveZoom", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.WaveZoom;
            }
        }

        /// <summary>
        /// Enumeration value passed through unchanged in both directions. Its type comes from the
        /// imported COM type library rather than from .NET.
        /// </summary>
        [DispId(34)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DorroNo.TxTimeFormat TimeFormat
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("TimeFormat", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.TimeFormat;
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("TimeFormat", AxHost.ActiveXInvokeKind.PropertySet); }
                this.ocx.TimeFormat = value;
            }
        }

        /// <summary>
        /// Margin color, converted like the other colors. The size of the margin is the separate
        /// int MarginSize below.
        /// </summary>
        [ComAliasName("System.UInt32")]
        [DispId(35)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color MarginColor
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("MarginColor", AxHost.ActiveXInvokeKind.PropertyGet); }
                return AxHost.GetColorFromOleColor(this.ocx.MarginColor);
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("MarginColor", AxHost.ActiveXInvokeKind.PropertySet); }
                this.ocx.MarginColor = AxHost.GetOleColorFromColor(value);
            }
        }

        [DispId(36)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int MarginSize
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("MarginSize", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.MarginSize;
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("MarginSize", AxHost.ActiveXInvokeKind.PropertySet); }
                this.ocx.MarginSize = value;
            }
        }

        /// <summary>
        /// Three independent bool switches forwarded to the object. The wrapper itself handles no
        /// mouse input, so their effect is entirely inside the COM object.
        /// </summary>
        [DispId(37)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool MouseCanSetPosition
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("MouseCanSetPosition", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.MouseCanSetPosition;
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("MouseCanSetPosition", AxHost.ActiveXInvokeKind.PropertySet); }
                this.ocx.MouseCanSetPosition = value;
            }
        }

        [DispId(38)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool MouseCanSetPositionLimits
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("MouseCanSetPositionLimits", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.MouseCanSetPositionLimits;
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("MouseCanSetPositionLimits", AxHost.ActiveXInvokeKind.PropertySet); }
                this.ocx.MouseCanSetPositionLimits = value;
            }
        }

        [DispId(39)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool MouseCanSetSelection
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("MouseCanSetSelection", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.MouseCanSetSelection;
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("MouseCanSetSelection", AxHost.ActiveXInvokeKind.PropertySet); }
                this.ocx.MouseCanSetSelection = value;
            }
        }

        /// <summary>
        /// The sample rate, channel count and bit depth are read-only values the object reports for
        /// the loaded wave. This wrapper does not derive or cache them.
        /// </summary>
        [DispId(40)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int WaveSamplesPerSec
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("WaveSamplesPerSec", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.WaveSamplesPerSec;
            }
        }

        [DispId(41)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int WaveChannels
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("WaveChannels", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.WaveChannels;
            }
        }

        [DispId(42)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int WaveBitsPerSample
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("WaveBitsPerSample", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.WaveBitsPerSample;
            }
        }

        /// <summary>
        /// Reads and writes the COM object's own Visible property. The name Visible already belongs
        /// to Control, so this flag is exposed as CtlVisible and is separate from the Windows Forms
        /// Visible.
        /// </summary>
        [DispId(44)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CtlVisible
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CtlVisible", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.Visible;
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CtlVisible", AxHost.ActiveXInvokeKind.PropertySet); }
                this.ocx.Visible = value;
            }
        }

        /// <summary>
        /// String passed to and from the object unchanged. Because it is hidden from designer
        /// serialization, it has to be assigned in code after the control exists.
        /// </summary>
        [DispId(68)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LicenseKey
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("LicenseKey", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.LicenseKey;
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("LicenseKey", AxHost.ActiveXInvokeKind.PropertySet); }
                this.ocx.LicenseKey = value;
            }
        }

        /// <summary>
        /// Companion string to LicenseKey, forwarded unchanged and likewise only settable once ocx
        /// is available.
        /// </summary>
        [DispId(69)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LicenseName
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("LicenseName", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.LicenseName;
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("LicenseName", AxHost.ActiveXInvokeKind.PropertySet); }
                this.ocx.LicenseName = value;
            }
        }

        /// <summary>
        /// Scroll bar position and size are plain ints forwarded in both directions. No relation
        /// between them is checked here.
        /// </summary>
        [DispId(70)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int HorzScrollBarPos
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("HorzScrollBarPos", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.HorzScrollBarPos;
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("HorzScrollBarPos", AxHost.ActiveXInvokeKind.PropertySet); }
                this.ocx.HorzScrollBarPos = value;
            }
        }

        [DispId(71)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int HorzScrollBarSize
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("HorzScrollBarSize", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.HorzScrollBarSize;
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("HorzScrollBarSize", AxHost.ActiveXInvokeKind.PropertySet); }
                this.ocx.HorzScrollBarSize = value;
            }
        }

        /// <summary>
        /// Read-only flags from the object for paste and copy. DispId values are the object's
        /// dispatch ids and are not in declaration order; CanPaste uses 45 and Version uses 1.
        /// </summary>
        [DispId(45)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CanPaste
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CanPaste", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.CanPaste;
            }
        }

        [DispId(48)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CanCopy
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CanCopy", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.CanCopy;
            }
        }

        /// <summary>
        /// Writable string forwarded to the object like the other properties. Its setter throws
        /// while ocx is null, just as the getters do.
        /// </summary>
        [DispId(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Version
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertyGet); }
                return this.ocx.Version;
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertySet); }
                this.ocx.Version = value;
            }
        }

        /// <summary>
        /// Backing delegate for OnEditChange. It is null while no handler is subscribed, which the
        /// matching RaiseOn method checks before invoking.
        /// </summary>
        private EventHandler editChangeHandler;

        public event EventHandler OnEditChange
        {
            // Synchronized makes each add or remove lock this control instance. Subscriptions from
            // several threads therefore do not lose handlers when the delegate is combined or
            // removed.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.editChangeHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.editChangeHandler -= value;
            }
        }

        /// <summary>
        /// Backing delegate for OnSelectionChange, guarded and raised the same way as
        /// editChangeHandler.
        /// </summary>
        private EventHandler selectionChangeHandler;

        public event EventHandler OnSelectionChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.selectionChangeHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.selectionChangeHandler -= value;
            }
        }

        /// <summary>
        /// Backing delegates for the position-limit events. Each has its own field, so subscribing
        /// to one limit event never fires handlers of another.
        /// </summary>
        private EventHandler positionMaxChangeHandler;

        public event EventHandler OnPositionMaxChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.positionMaxChangeHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.positionMaxChangeHandler -= value;
            }
        }

        private EventHandler positionMinChangeHandler;

        public event EventHandler OnPositionMinChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.positionMinChangeHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.positionMinChangeHandler -= value;
            }
        }

        /// <summary>
        /// Backing delegate for OnPositionChange, the event named in DefaultEventAttribute.
        /// </summary>
        private EventHandler positionChangeHandler;

        public event EventHandler OnPositionChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.positionChangeHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.positionChangeHandler -= value;
            }
        }

        /// <summary>
        /// The int result comes from the object unchanged. The wrapper does not read it, check it,
        /// or throw on any value of it.
        /// </summary>
        public virtual int MixWithFile(string fileName, int insertedFileVol, bool repeatedly)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("MixWithFile", AxHost.ActiveXInvokeKind.MethodInvoke); }
            return this.ocx.MixWithFile(fileName, insertedFileVol, repeatedly);
        }

        /// <summary>
        /// Forwards an int id and returns the object's string. The wrapper itself never calls this.
        /// </summary>
        public virtual string GetErrorMsg(int msgID)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("GetErrorMsg", AxHost.ActiveXInvokeKind.MethodInvoke); }
            return this.ocx.GetErrorMsg(msgID);
        }

        /// <summary>
        /// Forwards with no arguments and has no result to check. Like every method here, it throws
        /// InvalidActiveXStateException before ocx is set.
        /// </summary>
        public virtual void Clear()
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("Clear", AxHost.ActiveXInvokeKind.MethodInvoke); }
            this.ocx.Clear();
        }

        /// <summary>
        /// Sets both selection ends in one call, because SelStart and SelEnd have no setters. The
        /// order and range of the two ints are left to the object to handle.
        /// </summary>
        public virtual int SetSelection(int selStart, int selEnd)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SetSelection", AxHost.ActiveXInvokeKind.MethodInvoke); }
            return this.ocx.SetSelection(selStart, selEnd);
        }

        /// <summary>
        /// A method rather than a property on the COM side, so it is forwarded as a call. It is not
        /// computed from SelStart and SelEnd here.
        /// </summary>
        public virtual bool SelectionIsActive()
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SelectionIsActive", AxHost.ActiveXInvokeKind.MethodInvoke); }
            return this.ocx.SelectionIsActive();
        }

        /// <summary>
        /// The Edit* methods take no selection arguments. They act on whatever the object currently
        /// treats as the selection, and their int results pass through unchanged.
        /// </summary>
        public virtual int EditDelete()
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("EditDelete", AxHost.ActiveXInvokeKind.MethodInvoke); }
            return this.ocx.EditDelete();
        }

        public virtual int EditCut()
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("EditCut", AxHost.ActiveXInvokeKind.MethodInvoke); }
            return this.ocx.EditCut();
        }

        public virtual int EditCopy()
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("EditCopy", AxHost.ActiveXInvokeKind.MethodInvoke); }
            return this.ocx.EditCopy();
        }

        /// <summary>
        /// Paste target is an explicit int position rather than the current Position. CanPaste can
        /// be read beforehand, though nothing here requires it.
        /// </summary>
        public virtual int EditPasteAt(int pastePos)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("EditPasteAt", AxHost.ActiveXInvokeKind.MethodInvoke); }
            return this.ocx.EditPasteAt(pastePos);
        }

        /// <summary>
        /// Passes the file name through unchanged. No path checks are made in this wrapper.
        /// </summary>
        public virtual int CopyToFile(string fileName)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CopyToFile", AxHost.ActiveXInvokeKind.MethodInvoke); }
            return this.ocx.CopyToFile(fileName);
        }

        /// <summary>
        /// Takes a file name and an int insert position and returns the object's result unchanged.
        /// </summary>
        public virtual int InsertFromFile(string fileName, int insertPos)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("InsertFromFile", AxHost.ActiveXInvokeKind.MethodInvoke); }
            return this.ocx.InsertFromFile(fileName, insertPos);
        }

        /// <summary>
        /// The zoom given here is the only way this wrapper sets the value that WaveZoom later
        /// reports.
        /// </summary>
        public virtual int WaveLoad(string fileName, float zoom)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("WaveLoad", AxHost.ActiveXInvokeKind.MethodInvoke); }
            return this.ocx.WaveLoad(fileName, zoom);
        }

        /// <summary>
        /// AxHost calls this after AttachInterfaces, and it relies on that order because the
        /// connection point is looked up on ocx. Any exception is swallowed. In that case cookie
        /// stays null and none of the five events is ever raised.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxDorroNo.AxKDWaveEditorEventMulticaster(this);
                // ConnectionPointCookie finds the object's connection point for
                // IKDWaveEditorEvents and advises the multicaster on it. The cookie is kept so the
                // same advise can be undone later.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(DorroNo.IKDWaveEditorEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this when the control releases the ActiveX object. Exceptions are
        /// swallowed, including the one that comes from calling Disconnect when CreateSink never
        /// set cookie.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // Ends the advise made in CreateSink, so the object no longer calls into the
                // multicaster.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the ActiveX object exists. It is the only place ocx is assigned.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // The cast fails with an exception if the object does not implement IKDWaveEditor.
                // That exception is swallowed, so ocx stays null and every property and method
                // then throws InvalidActiveXStateException.
                this.ocx = (DorroNo.IKDWaveEditor)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The internal RaiseOn methods are the only code that invokes the event delegates, and
        /// they pass sender and e through unchanged. Being internal, they can be called from this
        /// assembly, for example by the multicaster, which holds a reference to this control.
        /// </summary>
        internal void RaiseOnOnEditChange(object sender, EventArgs e)
        {
            // The null check makes raising with no subscribers a no-op instead of a
            // NullReferenceException.
            if (editChangeHandler != null) { editChangeHandler(sender, e); }
        }

        /// <summary>
        /// Raises OnSelectionChange with the given sender and arguments. Nothing happens when there
        /// are no subscribers.
        /// </summary>
        internal void RaiseOnOnSelectionChange(object sender, EventArgs e)
        {
            if (selectionChangeHandler != null) { selectionChangeHandler(sender, e); }
        }

        /// <summary>
        /// Raises OnPositionMaxChange. It is independent of the PositionMax setter here, which does
        /// not call it.
        /// </summary>
        internal void RaiseOnOnPositionMaxChange(object sender, EventArgs e)
        {
            if (positionMaxChangeHandler != null) { positionMaxChangeHandler(sender, e); }
        }

        /// <summary>
        /// Raises OnPositionMinChange. It is likewise not called from the PositionMin setter in
        /// this class.
        /// </summary>
        internal void RaiseOnOnPositionMinChange(object sender, EventArgs e)
        {
            if (positionMinChangeHandler != null) { positionMinChangeHandler(sender, e); }
        }

        /// <summary>
        /// Raises OnPositionChange, the default event. Setting Position in this class does not call
        /// it directly.
        /// </summary>
        internal void RaiseOnOnPositionChange(object sender, EventArgs e)
        {
            if (positionChangeHandler != null) { positionChangeHandler(sender, e); }
        }
    }
}
