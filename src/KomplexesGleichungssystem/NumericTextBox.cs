/*
 * Limits a text box to a signed decimal with a comma separator: KeyPress accepts digits, control
 * keys, comma and minus, then drops a second comma or a minus typed away from the start.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace KomplexesGleichungssystem
{
    class NumTextBox : TextBox
    {
        public NumTextBox(int x = 0, int y = 0)
        {
            this.Location = new Point(x, y);
            this.Text = "0";
            this.KeyPress += new KeyPressEventHandler(NumTextBox_KeyPress);
        }
        public NumTextBox(int x = 0, int y = 0, int width = 0, int height = 0)
        {
            this.Location = new Point(x, y);
            this.Text = "0";
            this.Width = width;
            this.Height = height;
            this.KeyPress += new KeyPressEventHandler(NumTextBox_KeyPress);
        }
        void NumTextBox_KeyPress(Object sender, KeyPressEventArgs e) {
            TextBox tb = sender as TextBox;

            if (!Char.IsControl(e.KeyChar)
                && !Char.IsDigit(e.KeyChar)
                && e.KeyChar != (',')
                && e.KeyChar != ('-'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == (',') && tb.Text.IndexOf(',') > -1)
            {
                // For text "3,5", IndexOf finds the comma at 1, so another comma keystroke is
                // dropped.
                e.Handled = true;
            }

            // allow only one minus at start of text
            if (e.KeyChar == ('-') && tb.SelectionStart != 0) {
                // This uses the caret position, not the text: with the caret at 0 in "5" a minus
                // gives "-5", while at 1 it is dropped.
                e.Handled = true;               
            }
        }
    }
}
