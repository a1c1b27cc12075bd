// Stand-ins for the host's shared utility controls (not here). MaskControl is the host's mask
// editor, a drawing control: this one keeps the mask and the background picture and paints them,
// but edits nothing.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PluginInterface;

namespace Core.Utilities
{
    /// <summary>Buttons added to one group act as one radio group.</summary>
    public class RadioButtonGroup
    {
        private readonly List<CheckEdit> buttons = new List<CheckEdit>();

        public void AddButton(CheckEdit button, int value)
        {
            buttons.Add(button);
            button.CheckedChanged += delegate
            {
                if (button.Checked)
                    foreach (CheckEdit other in buttons)
                        if (other != button)
                            other.Checked = false;
            };
        }
    }

    public class MaskControl : Control
    {
        public const int FENCES_AND_MASKS = 3;

        private MaskStruct mask;
        private Image background;

        public void Initialize(ref MaskStruct maskStruct, Image bgImage, object unused, int kind, int layers)
        {
            mask = maskStruct;
            background = bgImage;
        }

        public void FillMask()
        {
            BackgroundImage = background;
            Invalidate();
        }

        public MaskStruct GetMask()
        {
            return mask;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < mask.Cells.Length; i++)
                if (mask.Cells[i] != 0)
                    e.Graphics.FillRectangle(Brushes.Red, i % mask.Width * Width / mask.Width,
                        i / mask.Width * Height / mask.Height, Width / mask.Width, Height / mask.Height);
        }
    }
}
