// Stand-ins for the DevExpress editors (commercial, not here): thin classes on the Windows Forms
// controls. Each keeps its Properties settings on the control itself.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum CheckStyles
    {
        Standard,
        Radio
    }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.XtraEditors.Controls;

    public class GroupControl : GroupBox
    {
    }

    public class TextEdit : TextBox
    {
        public TextEdit Properties
        {
            get { return this; }
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            AutoCheck = false;
        }

        public CheckStyles CheckStyle { get; set; }

        public CheckEdit Properties
        {
            get { return this; }
        }

        protected override void OnClick(EventArgs e)
        {
            // A radio-style box is checked by a click, never unchecked: its RadioButtonGroup
            // unchecks the others.
            Checked = (CheckStyle == CheckStyles.Radio) || !Checked;
            base.OnClick(e);
        }
    }
}
