/*
 * Describes a toolbar button as a plain object that the designer can edit, not as a control:
 * caption, images, access right, visibility and a behaviour for each screen mode, plus Click and
 * visibility-change events. The type converter lets the Windows Forms designer write each instance
 * into generated code as a call to the parameterless constructor followed by property assignments.
 * Clicked and Visible_Changed only raise Click and isVisible, so something else must call Clicked
 * for the Click handlers to run.
 */
using DevExpress.XtraBars;
using elmeVio.BriraTro.Models;
using elmeVio.BriraTro.Shared.Enums;
using Microsoft.Practices.Unity;
using System;
using System.ComponentModel;
using System.Reflection;

namespace elmeVio.BriraTro.Components
{
    public class BaseViewButtonTypeConverter : TypeConverter
    {
        /// <summary>
        /// Declaring InstanceDescriptor support is what makes the designer's code serializer ask
        /// ConvertTo how to create an instance.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
                return true;
            return base.CanConvertTo(context, destinationType);
        }
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                // EmptyTypes selects the public parameterless constructor. That constructor is
                // implicit here, so adding a constructor that takes parameters, with no
                // parameterless one beside it, makes this null and falls back to the base
                // conversion.
                ConstructorInfo ci = typeof(BaseViewButton).GetConstructor(System.Type.EmptyTypes);
                if (ci != null)
                {
                    // It takes no arguments and isComplete is false, so the serializer still emits
                    // assignments for the remaining properties after the constructor call.
                    return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, null, false);
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    [TypeConverter(typeof(BaseViewButtonTypeConverter))]
    public class BaseViewButton : IDisposable
    {
        #region Properties                

        [Category("elmeVio")]
        public String Caption
        {
            get
            {
                return this.caption;
            }
            set
            {
                this.caption = value;                
            }
        }

        String caption;

        #endregion

        #region Variables

        AccessRight accessRightName = AccessRight.None;
        String name = String.Empty;
        Boolean visible = true;
        BaseViewModeComponentBehaviour newModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        BaseViewModeComponentBehaviour editModeBehaviour = BaseViewModeComponentBehaviour.Visible;
        BaseViewModeComponentBehaviour detailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
        BaseViewModeComponentBehaviour customModeBehaviour = BaseViewModeComponentBehaviour.Visible;

        #endregion        
        
        #region Methods        
        
        [DefaultValue(AccessRight.None)]
        [Category("elmeVio")]
        public AccessRight AccessRightName
        {
            get
            {
                return this.accessRightName;
            }
            set
            {
                this.accessRightName = value;
            }
        }

        /// <summary>
        /// Hidden from the property grid but still serialized, so a name set by the designer
        /// survives in generated code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public String Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v15.1", typeof(System.Drawing.Design.UITypeEditor)), Category("elmeVio")]
        public System.Drawing.Image Glyph { get; set; }

        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v15.1", typeof(System.Drawing.Design.UITypeEditor)), Category("elmeVio")]
        public System.Drawing.Image GlyphLarge { get; set; }

        
        /// <summary>
        /// Raises Click synchronously on the calling thread; with no subscribers nothing happens.
        /// </summary>
        public void Clicked()
        {
            Click?.Invoke(this, new EventArgs());
        }

        [Category("elmeVio")]
        public event EventHandler Click;


        [DefaultValue(true)]
        [Category("elmeVio")]
        public Boolean Visible
        {
            get
            {
                return this.visible;
            }
            set
            {
                this.visible = value;
                // Runs on every assignment, even when the value is unchanged, so handlers can see
                // repeated notifications.
                Visible_Changed();
            }
        }

        public event EventHandler isVisible;

        public void Visible_Changed()
        {
            isVisible?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Typed as Object but edited through StringConverter, so the property grid treats it as
        /// text and a tag entered in the designer is a string.
        /// </summary>
        [DefaultValue("")]
        [Bindable(true)]
        [Localizable(false)]
        [TypeConverter(typeof(StringConverter))]
        public Object Tag { get; set; }

        [DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        [Category("elmeVio")]
        public BaseViewModeComponentBehaviour NewModeBehaviour
        {
            get
            {
                return this.newModeBehaviour;
            }
            set
            {
                this.newModeBehaviour = value;
            }
        }

        [DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        [Category("elmeVio")]
        public BaseViewModeComponentBehaviour EditModeBehaviour
        {
            get
            {
                return this.editModeBehaviour;
            }
            set
            {
                this.editModeBehaviour = value;
            }
        }

        /// <summary>
        /// Detail mode defaults to ReadOnly, unlike the other three modes, which matches the field
        /// initializer above and the same defaults in BarLargeButtonItem.
        /// </summary>
        [DefaultValue(BaseViewModeComponentBehaviour.ReadOnly)]
        [Category("elmeVio")]
        public BaseViewModeComponentBehaviour DetailModeBehaviour
        {
            get
            {
                return this.detailModeBehaviour;
            }
            set
            {
                this.detailModeBehaviour = value;
            }
        }

        [DefaultValue(BaseViewModeComponentBehaviour.Visible)]
        [Category("elmeVio")]
        public BaseViewModeComponentBehaviour CustomModeBehaviour
        {
            get
            {
                return this.customModeBehaviour;
            }
            set
            {
                this.customModeBehaviour = value;
            }
        }

        /// <summary>
        /// Drops the event subscribers so this object no longer keeps them reachable. It also
        /// clears the Glyph reference without disposing the image itself.
        /// </summary>
        public void Dispose()
        {
            Click = null;
            isVisible = null;            
            Glyph = null;
        }

        #endregion        

    }
}
