/*
 * A test view with two buttons, both going through ControllerUtils.Default: one opens another
 * instance of this same view as a dialog, the other opens the password-change dialog. The
 * constructor builds the designer controls and then calls FillComponents. getString renders nested
 * lists and tuples as text by recursion.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using elmeVio.CarRental.Components;

namespace elmeVio.CarRental.Views
{
    public partial class VelviroTestView : BaseView
    {
        public VelviroTestView()
        {
            InitializeComponent();
            
            this.FillComponents();
        }

        private void FillComponents()
        {
        }

        public override void RefreshView()
        {
           
            base.RefreshView();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Each click opens a new instance, so dialogs can be stacked one inside another.
            ControllerUtils.Default.OpenViewAsDialog<VelviroTestView>();
        }

        /// <summary>
        /// Example: a list holding 1 and Tuple&lt;object,object&gt;("x", a list of 2 and 3) gives
        /// "{1,[x,{2,3}]}".
        /// </summary>
        private string getString(object o)
        {
            string ret = "";
            if (o is IList)
            {
                ret += "{";
                for (int i = 0; i<((IList)o).Count; i++)
                {
                    ret += getString(((IList)o)[i]);
                    // The comma is skipped after the last item, so an empty list yields "{}".
                    if (i < ((IList)o).Count - 1)
                        ret += ",";
                }
                ret += "}";
            }
            else if (o is Tuple<object, object>)
            {
                ret += "[";
                ret += getString(((Tuple<object, object>)o).Item1);
                ret += ",";
                ret += getString(((Tuple<object, object>)o).Item2);
                ret += "]";
            }
            else if (o is Tuple<object, object, object>)
            {
                ret += "[";
                ret += getString(((Tuple<object, object, object>)o).Item1);
                ret += ",";
                ret += getString(((Tuple<object, object, object>)o).Item2);
                ret += ",";
                ret += getString(((Tuple<object, object, object>)o).Item3);
                ret += "]";
            }
            else if (o is Tuple<object, object, object, object>)
            {
                ret += "[";
                ret += getString(((Tuple<object, object, object, object>)o).Item1);
                ret += ",";
                ret += getString(((Tuple<object, object, object, object>)o).Item2);
                ret += ",";
                ret += getString(((Tuple<object, object, object, object>)o).Item3);
                ret += ",";
                ret += getString(((Tuple<object, object, object, object>)o).Item4);
                ret += "]";
            }
            else
            {
                // Any other value, a string included, is written as its own ToString result.
                ret += o.ToString();
            }
            return ret;
        }

        private void otvorDalsieButton_Click(object sender, EventArgs e)
        {
            ControllerUtils.Default.OpenViewAsDialog<ChangePassword>();
        }
        
    }
}
