/*
 * Builds and shows a modal help dialog in code, with no designer. The three public overloads all
 * funnel into the private show, which picks an optional resource picture, stacks it above a
 * wrapping text label, puts a right-aligned OK button underneath and sizes the window to fit. The
 * call blocks until the dialog closes, then disposes the form and returns its result. The only
 * result it can produce is OK, from the button or Enter, unless the window is closed some other
 * way.
 */
namespace Melravel
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public enum AdvanceMsgBoxButtons
    {
        OK
    }

    /// <summary>
    /// Every value except none selects a fixed bitmap from the program's resources in show; none
    /// adds no picture and leaves the text at the top.
    /// </summary>
    public enum AdvanceMsgBoxImage
    {
        none,
        PDMS_IgnitionOn,
        IsatDOCK_TrackButton,
        OC800_TrackButton
    }

    public enum AdvanceMsgBoxFontSize
    {
        small
    }

    /// <summary>
    /// A modal help box: the text under an optional picture from the program's resources, and
    /// an OK button that closes it.
    /// </summary>
    public static class AdvanceMsgBox
    {
        /// <summary>
        /// Passing null as the font size keeps the form's own font, because a null size never
        /// equals small in show.
        /// </summary>
        public static DialogResult show(string text, string caption, AdvanceMsgBoxButtons buttons, AdvanceMsgBoxImage image)
        {
            return show(text, caption, buttons, image, null);
        }

        public static DialogResult show(string text, string caption, AdvanceMsgBoxButtons buttons, AdvanceMsgBoxImage image, AdvanceMsgBoxFontSize fontSize)
        {
            return show(text, caption, buttons, image, (AdvanceMsgBoxFontSize?) fontSize);
        }

        public static DialogResult show(string text, string caption, AdvanceMsgBoxButtons buttons, AdvanceMsgBoxFontSize fontSize)
        {
            // Text-only variant, with a chosen font size and no picture.
            return show(text, caption, buttons, AdvanceMsgBoxImage.none, fontSize);
        }

        private static DialogResult show(string text, string caption, AdvanceMsgBoxButtons buttons, AdvanceMsgBoxImage image, AdvanceMsgBoxFontSize? fontSize)
        {
            Form box = new Form();
            box.Text = caption;
            box.FormBorderStyle = FormBorderStyle.FixedDialog;
            box.MaximizeBox = false;
            box.MinimizeBox = false;
            box.ShowInTaskbar = false;
            box.StartPosition = FormStartPosition.CenterParent;
            // top is the y position for the next control, moving down as each control is added;
            // width is the content width, at least 400 pixels.
            int top = 10;
            int width = 400;
            Bitmap picture = null;
            if (image == AdvanceMsgBoxImage.PDMS_IgnitionOn)
            {
                picture = Falcon_Profiler.Properties.Resources.PDMS_IgnitionOn;
            }
            else if (image == AdvanceMsgBoxImage.IsatDOCK_TrackButton)
            {
                picture = Falcon_Profiler.Properties.Resources.ISatDock_DRIVE_MARINE_TrackButton;
            }
            else if (image == AdvanceMsgBoxImage.OC800_TrackButton)
            {
                picture = Falcon_Profiler.Properties.Resources.Oceana800_TrackButton;
            }
            // Any value other than the three known images leaves picture null, so the dialog gets
            // no picture box and the text starts at y 10.
            if (picture != null)
            {
                PictureBox pictureBox = new PictureBox();
                pictureBox.Image = picture;
                pictureBox.Size = picture.Size;
                pictureBox.Left = 10;
                pictureBox.Top = top;
                box.Controls.Add(pictureBox);
                top = pictureBox.Bottom + 10;
                // A picture wider than 400 widens the whole dialog. For example, a 520-pixel
                // bitmap gives a 520-pixel text column and a client width of 540.
                width = Math.Max(width, picture.Width);
            }
            Label label = new Label();
            label.Text = text;
            // A null fontSize compares false here, so only an explicit small gives the smaller
            // font.
            if (fontSize == AdvanceMsgBoxFontSize.small)
            {
                // small means one point below the dialog's default font size, in the same family.
                label.Font = new Font(box.Font.FontFamily, box.Font.Size - 1f);
            }
            label.Left = 10;
            label.Top = top;
            // Asking for the preferred size with the width fixed and no height limit gives the
            // height the text needs once wrapped; the next line then forces the exact width, so
            // long text grows downward, not sideways.
            label.Size = label.GetPreferredSize(new Size(width, 0));
            label.Width = width;
            box.Controls.Add(label);
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            // Right-aligns OK with the content column: its right edge lands at width + 10, which
            // leaves the same 10-pixel margin as on the left inside a client width of width + 20.
            ok.Left = width + 10 - ok.Width;
            ok.Top = label.Bottom + 10;
            box.Controls.Add(ok);
            // With OK as the AcceptButton, Enter closes the box with DialogResult.OK.
            box.AcceptButton = ok;
            box.ClientSize = new Size(width + 20, ok.Bottom + 10);
            DialogResult result = box.ShowDialog();
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // released here after its result has been read.
            box.Dispose();
            return result;
        }
    }
}
