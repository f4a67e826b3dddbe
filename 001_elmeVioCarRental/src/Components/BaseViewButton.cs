/*
 * Designer-configurable button description carrying a caption, glyphs, an access right and one
 * behaviour per form mode. It is a plain IDisposable rather than a component, so
 * BaseViewButtonTypeConverter tells the Windows Forms designer to recreate it through its
 * parameterless constructor and then write its properties one by one. Calling Clicked and setting
 * Visible raise the Click and isVisible events for whoever displays the button; the mode
 * behaviours are only stored, and nothing in this class reads them.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using elmeVio.BriraTro.Shared.Enums;

namespace elmeVio.CarRental.Components
{
    public class BaseViewButtonTypeConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context,
            CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
            {
                System.Reflection.ConstructorInfo ci
                    = typeof(BaseViewButton).GetConstructor(Type.EmptyTypes);
                if (ci != null)
                {
                    // isComplete false tells the serializer the constructor call alone does not
                    // capture the object's state, so it also emits assignments for the
                    // serializable properties after the new BaseViewButton().
                    return new InstanceDescriptor(ci, null, false);
                }
            }
            return base.ConvertTo(context, culture, value,
                destinationType);
        }
    }

    [TypeConverter(typeof(BaseViewButtonTypeConverter))]
    public class BaseViewButton : IDisposable
    {
        [Category("elmeVio")]
        public String Caption { get { return caption; } set { caption = value; } }
        private String caption;
        private AccessRight accessRightName;

        private string name = string.Empty;
        private bool visible = true;
        private BaseViewModeComponentBehaviour newModeBehaviour;
        private BaseViewModeComponentBehaviour editModeBehaviour;
        /// <summary>
        /// Only the detail behaviour is initialised, to ReadOnly, matching its DefaultValue,
        /// because the designer writes no value equal to the default.
        /// </summary>
        private BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        private BaseViewModeComponentBehaviour customModeBehaviour;

        [DefaultValue(AccessRight.Default)]
        [Category("elmeVio")]
        public AccessRight AccessRightName
        {
            get
            {
                return accessRightName;
            }
            set
            {
                accessRightName = value;
            }
        }


        /// <summary>
        /// Hidden from the property grid but still written by the designer serializer, so a name
        /// assigned outside the grid survives a save.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }


        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v15.1", typeof(UITypeEditor))]
        [Category("elmeVio")]
        public Image Glyph { get; set; }

        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v15.1", typeof(UITypeEditor))]
        [Category("elmeVio")]
        public Image GlyphLarge { get; set; }

        /// <summary>
        /// Copying Click to a local first means a handler removed on another thread between the
        /// null check and the call cannot cause a NullReferenceException.
        /// </summary>
        public void Clicked()
        {
            var eventHandler = Click;
            if (eventHandler != null)
            {
                eventHandler(this, new EventArgs());
            }
        }


        [Category("elmeVio")]
        public event EventHandler Click;


        [DefaultValue(true)]
        [Category("elmeVio")]
        public bool Visible
        {
            get { return visible; }
            // Raises isVisible on every assignment, even when the value does not change.
            set
            {
                visible = value;
                Visible_Changed();
            }
        }

        public event EventHandler isVisible;

        public void Visible_Changed()
        {
            var eventHandler = isVisible;
            if (eventHandler != null)
            {
                eventHandler(this, new EventArgs());
            }
        }
        /// <summary>
        /// StringConverter lets the property grid edit this object-typed Tag as text; an empty
        /// string counts as the default and is not serialized.
        /// </summary>
        [Bindable(true)]
        [DefaultValue("")]
        [Localizable(false)]
        [TypeConverter(typeof(StringConverter))]
        public object Tag { get; set; }


        [DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        [Category("elmeVio")]
        public BaseViewModeComponentBehaviour NewModeBehaviour
        {
            get { return newModeBehaviour; }
            set { newModeBehaviour = value; }
        }

        [DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        [Category("elmeVio")]
        public BaseViewModeComponentBehaviour EditModeBehaviour
        {
            get { return editModeBehaviour; }
            set { editModeBehaviour = value; }
        }

        [DefaultValue(BaseViewModeComponentBehaviour.ReadOnly)]
        [Category("elmeVio")]
        public BaseViewModeComponentBehaviour DetailModeBehaviour
        {
            get { return detailModeBehaviour; }
            set { detailModeBehaviour = value; }
        }

        [DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        [Category("elmeVio")]
        public BaseViewModeComponentBehaviour CustomModeBehaviour
        {
            get { return customModeBehaviour; }
            set { customModeBehaviour = value; }
        }


        /// <summary>
        /// Drops all Click and isVisible subscribers and the Glyph reference, so the button no
        /// longer keeps those handlers alive.
        /// </summary>
        public void Dispose()
        {
            Click = null;
            isVisible = null;
            Glyph = null;
        }
    }
}
