/*
 * Fits the caption and subcaption labels of FormScale to their widths by choosing a font from
 * Program.drawFont_Reg, and paints the fixed separator lines. Both parts depend on FormVersion. In
 * the ActiveEquiGas and EquiGasListConfig versions, the third subcaption is not resized and the
 * middle separator is drawn shorter and lower.
 */
using System.Drawing;
using System.Windows.Forms;


namespace LDS3000RC
{
    /// <summary>
    /// This function provide a common structure for modal wizards. In scale the caption and the two top
    /// lines are fixed.
    /// </summary>
	public partial class FormScale : Form
	{
        /// <summary>
        /// Check the length of labels
        /// </summary>
        private void CheckCaptionLength()
        {
            Graphics g = this.CreateGraphics();
            // The caption starts from pt16 and the subcaptions from pt14. The returned fsize is
            // cast to int and used as an index into drawFont_Reg, so the enum order has to match
            // that array.
            Program.fsize fsize = Program.CalculateFontSize(g, Program.drawFont_Reg,
                Program.fsize.pt16, labelCaption.Text, labelCaption.Width);
            labelCaption.Font = Program.drawFont_Reg[(int)fsize];

            fsize = Program.CalculateFontSize(g, Program.drawFont_Reg, 
                Program.fsize.pt14, labelSubCaption1.Text, labelSubCaption1.Width);
            labelSubCaption1.Font = Program.drawFont_Reg[(int)fsize];

            fsize = Program.CalculateFontSize(g, Program.drawFont_Reg,
                Program.fsize.pt14, labelSubCaption2.Text, labelSubCaption2.Width);
            labelSubCaption2.Font = Program.drawFont_Reg[(int)fsize];

            // In these two versions labelSubCaption3 keeps whatever font it already has.
            if (FormVersion != FormScaleSetting.ActiveEquiGas &&       
                FormVersion != FormScaleSetting.EquiGasListConfig)
            {
                fsize = Program.CalculateFontSize(g, Program.drawFont_Reg,
                    Program.fsize.pt14, labelSubCaption3.Text, labelSubCaption3.Width);
                labelSubCaption3.Font = Program.drawFont_Reg[(int)fsize];
            }
        }

        /// <summary>
        /// Check the length of labels
        /// </summary>
        private void CheckLableLength(Label lbLabel, Program.fsize fsizeStart)
        {
            Program.fsize fsizeLabel;
            Graphics g = this.CreateGraphics();
            // Unlike the caption sizing, this call passes an extra argument of 2 to
            // CalculateFontSize.
            fsizeLabel = Program.CalculateFontSize(g, Program.drawFont_Reg,
                fsizeStart, lbLabel.Text, lbLabel.Width, 2);
            lbLabel.Font = Program.drawFont_Reg[(int)fsizeLabel];
        }

        /// <summary>
        /// Draws lines
        /// </summary>
        private void FormScale_Paint(object sender, PaintEventArgs e)
        {
            // Each separator is a caption-colour line with a black line one pixel below it,
            // spanning x 0 to 239.
            e.Graphics.DrawLine(Program.Pen_CaptionColor, 0, 27, 239, 27);
            e.Graphics.DrawLine(Program.Pen_Black, 0, 28, 239, 28);

            e.Graphics.DrawLine(Program.Pen_CaptionColor, 0, 104, 239, 104);
            e.Graphics.DrawLine(Program.Pen_Black, 0, 105, 239, 105);

            if (FormVersion == FormScaleSetting.ActiveEquiGas || 
                FormVersion == FormScaleSetting.EquiGasListConfig )
            {
                // In the two EquiGas versions this pair sits at y 214 and 215 and spans only x 7
                // to 232.
                e.Graphics.DrawLine(Program.Pen_CaptionColor, 7, (209 + 5), 232, (209 + 5));
                e.Graphics.DrawLine(Program.Pen_Black, 7, (210 + 5), 232, ( 210 + 5));
            }
            else
            {
                // In every other version the pair sits at y 181 and 182 across the full width.
                e.Graphics.DrawLine(Program.Pen_CaptionColor, 0, 181, 239, 181);
                e.Graphics.DrawLine(Program.Pen_Black, 0, 182, 239, 182);
            }

            // The bottom pair at y 258 and 259 is drawn in every version.
            e.Graphics.DrawLine(Program.Pen_CaptionColor, 0, (245 + 13), 239, (245 + 13));
            e.Graphics.DrawLine(Program.Pen_Black, 0, (246 + 13), 239, (246 + 13));
        }
	}
}
