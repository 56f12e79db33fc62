/*
 * A small transparent marker control that carries identification and measurement fields and keeps
 * a companion text control beside it. It implements ICustomTypeDescriptor so a property grid shows
 * only the "Identification" and "Object Data" properties. The companion, set through
 * LinkedControl, must be a BaseControlText. Measure and its text box stay in step both ways. The
 * companion is moved to this control's edge whenever the control moves, the mouse moves over it,
 * or a LinearLeak is resized. The context menu's Delete removes both controls from the parent and
 * disposes them.
 */
using SherlogLite.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SherlogLite.Controls
{
    /// <summary>
    /// Apart from the ICustomTypeDescriptor members, the type-description calls pass true so the
    /// default descriptors are read without recursing back into this implementation.
    /// </summary>
    public class BaseControl : UserControl, ICustomTypeDescriptor
    {

        private string _Comment = "";
        private string _Measure = "";
        private string _Amplification = "";
        private DateTime _Timestamp = DateTime.Now;
        /// <summary>
        /// FilterProperties keeps a property only when its Category exactly equals one of these
        /// names; every other inherited UserControl property is hidden.
        /// </summary>
        string[] CategoriesToShow = { "Identification", "Object Data" };

        private UserControl _linkedControl = null;
        private int _Id = 0;
        private MeasurementType.MeasurementTypes _Type = MeasurementType.MeasurementTypes.NULL;
        private int _SensorNr = 0;

        private System.ComponentModel.IContainer components = null;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem deleteToolStripMenuItem;

        public BaseControl()
        {
            InitializeComponent();
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }
       

        //events
        public event EventHandler IdChanged;
        public event EventHandler TypeChanged;

        public UserControl LinkedControl
        {
            get { return _linkedControl; }
            // The value is cast to BaseControlText to reach its TextBox, so it must be that type.
            // Subscribing lets edits typed into the companion flow back into _Measure. The
            // companion is then positioned at once.
            set
            {
                _linkedControl = value;
                ((BaseControlText)_linkedControl).TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
                setLocation();
            }
        }

        [Category("Identification")]
        [Description("Object id.")]
        public int Id
        {
            get { return _Id; }
            set 
            {
                // TabIndex mirrors Id, so tab order follows the ids. IdChanged fires only on a
                // real change.
                if (value != this._Id)
                {
                    this._Id = value;
                    this.TabIndex = value; // Make TabIndex also have the same value
                    this.OnIdChanged(this, EventArgs.Empty);
                }
            }
        }

        [Category("Identification")]
        [Description("Object type.")]
        public MeasurementType.MeasurementTypes Type
        {
            get { return _Type; }
            set
            {
                // Type assignments that don't change the value raise no TypeChanged; SetType sets
                // the field without raising it at all.
                if (this._Type != value)
                {
                    this._Type = value;
                    this.OnTypeChanged(this, EventArgs.Empty);
                }
            }
        }

        [Category("Object Data")]
        [Description("Additional comment.")]
        public string Comment
        {
            get { return _Comment; }
            set
            {
                if (this._Comment != value)
                {
                    this._Comment = value;
                }
            }
        }

        [Category("Object Data")]
        [Description("Measurered value (dbµV).")]
        public string Measure
        {
            get { return _Measure; }
            set
            {
                // A new value is pushed into the companion's text through SetText, but only when
                // it differs and a companion exists.
                if (value != this._Measure)
                {
                    this._Measure = value;
                    if (LinkedControl != null)
                    {
                        ((BaseControlText)LinkedControl).SetText(_Measure.ToString());
                    }
                }
            }
        }

        [Category("Object Data")]
        [Description("Record amplification value.")]
        public string Amplification
        {
            get { return _Amplification; }
            set
            {
                if (_Amplification != value)
                {
                    _Amplification = value;
                }
            }
        }

        [Category("Object Data")]
        [Description("Record date and time (Local time).")]
        public DateTime Timestamp
        {
            get { return _Timestamp; }
            set
            {
                if (_Timestamp != value)
                {
                    _Timestamp = value;
                }
            }
        }

        [Category("Object Data")]
        [Description("Serial number of the sensor.")]
        [DisplayName("Sensor #")]
        public int SensorNr
        {
            get { return _SensorNr; }
            set {
                if (_SensorNr != value)
                {
                    _SensorNr = value;
                }
            }
        }

        /// <summary>
        /// Unlike the Type setter, this writes the field directly and raises no TypeChanged.
        /// </summary>
        public void SetType(MeasurementType.MeasurementTypes mType)
        {
            this._Type = mType;
        }

        

        /// <summary>
        /// Builds a new collection holding only descriptors whose Category matches
        /// CategoriesToShow. For example, Id ("Identification") and SensorNr ("Object Data") are
        /// kept, while a property in "Appearance" is dropped. An empty input gives an empty result.
        /// </summary>
        private PropertyDescriptorCollection FilterProperties(PropertyDescriptorCollection pdc)
        {
            ArrayList props = new ArrayList();
            foreach (string s in CategoriesToShow)
                props.Add(s);

            PropertyDescriptorCollection newPDC = new PropertyDescriptorCollection(new PropertyDescriptor[] { });
            foreach (PropertyDescriptor pd in pdc)
            {
                if (props.Contains(pd.Category))
                {
                    newPDC.Add(pd);
                }
            }

            return newPDC;
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        /// <summary>
        /// Every descriptor here describes this instance, so the instance itself owns each
        /// property.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        /// <summary>
        /// Both GetProperties overloads filter the result, so the grid sees the same two categories
        /// whether or not it passes attributes.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, attributes, true);
            return FilterProperties(pdc);
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, true);
            return FilterProperties(pdc);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        /// <summary>
        /// The handler is copied to a local before the null test so a subscriber removed in between
        /// can't cause a null call. The sender argument is ignored and this control is passed
        /// instead.
        /// </summary>
        protected void OnIdChanged(object sender, EventArgs e)
        {
            EventHandler handler = IdChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected void OnTypeChanged(object sender, EventArgs e)
        {
            EventHandler handler = TypeChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            setLocation();
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // Writes the field, not the Measure property, so the typed text isn't sent back to the
            // companion through SetText.
            this._Measure = ((BaseControlText)_linkedControl).TextBox.Text;
        }

        /// <summary>
        /// The companion's position is recomputed on every mouse move over the control, not only
        /// when the location changes.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            setLocation();
        }

        /// <summary>
        /// A control at least as wide as it is tall puts the companion above its horizontal middle.
        /// For example, Location (100,50), size 40x4 and companion height 20 give (120,30). A
        /// taller control puts the companion past its right edge, raised by its height from the
        /// vertical middle. For example, size 4x40 at (100,50) gives (104,50).
        /// </summary>
        private void setLocation()
        {
            if (LinkedControl != null)
            {
                if (this.Width >= this.Height) // Text will be displayed above
                {                   
                    LinkedControl.Location = new Point(
                                                        this.Location.X + (this.Width / 2),
                                                        this.Location.Y - LinkedControl.Height
                                                       );
                }
                else // Text will be displayed at right side
                {
                    LinkedControl.Location = new Point(
                                                        this.Location.X + this.Width,
                                                        this.Location.Y + (this.Height / 2) - LinkedControl.Height
                                                       );
                }
                
            }
        }

        /// <summary>
        /// Removes and disposes the companion first, then this control. Both steps use Parent, so
        /// the control must still be on a parent.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LinkedControl != null)
            {
                this.Parent.Controls.Remove(LinkedControl);
                LinkedControl.Dispose();
            }
            this.Parent.Controls.Remove(this);
            this.Dispose();
        }

        /// <summary>
        /// After a mouse release on a LinearLeak, the thinner side is forced to 4 pixels and the
        /// longer side is kept. For example, 60x15 becomes 60x4 and 15x60 becomes 4x60. The
        /// companion is then moved to the new edge.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (this is LinearLeak)
            {
                if (this.Width >= this.Height)
                {
                    this.Height = 2 * 2;
                }
                else
                {
                    this.Width = 2 * 2;
                }
                
                setLocation();
            }
        }

        /// <summary>
        /// A double-click moves keyboard focus to the companion's text box so the value can be
        /// typed directly.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (_linkedControl != null && _linkedControl is BaseControlText)
            {
                TextBox t = ((BaseControlText)_linkedControl).TextBox;
                t.Focus();
                t.Select();
            }
        }

        /// <summary>
        /// The components container owns the context menu, so disposing it releases the menu as
        /// well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the one-item context menu wired to the delete handler and sets the 16x16
        /// transparent default size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(108, 26);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.deleteToolStripMenuItem.Text = "&Delete";
            this.deleteToolStripMenuItem.Click += new EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // BaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ContextMenuStrip = this.contextMenuStrip;
            this.Name = "BaseControl";
            this.Size = new System.Drawing.Size(16, 16);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
