/*
 * Limits a text box to digits, one comma and control keys by dropping other keystrokes in
 * KeyPress, and puts "0" back when the box loses focus while empty.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace KomplexesGleichungssystem
{
     class NumTxtBox : TextBox
    {
        public NumTxtBox(int x = 0, int y = 0)
        {
            this.Location = new Point(x, y);
            this.Text = "0";
            this.KeyPress += new KeyPressEventHandler(NumTxtBox_KeyPress);
            this.Leave += new EventHandler(NumTxtBox_Leave);
        }
        public NumTxtBox(int x = 0, int y = 0, int width = 0, int height = 0)
        {
            this.Location = new Point(x, y);
            this.Text = "0";
            this.Width = width;
            this.Height = height;
            this.KeyPress += new KeyPressEventHandler(NumTxtBox_KeyPress);
            this.Leave += new EventHandler(NumTxtBox_Leave);
        }
        void NumTxtBox_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass so editing still works; any other key that
            // is not a digit or comma is dropped by setting Handled.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != (','))
            {
                e.Handled = true;
            }
            if (e.KeyChar == (',') && ((TextBox)sender).Text.IndexOf(',') > -1)
            {
                e.Handled = true;
            }
        }
        void NumTxtBox_Leave(Object sender, EventArgs e)
        {
            // Without this an emptied box would stay blank, so it falls back to the "0" the
            // constructors set.
            if (this.Text.Length == 0)
            {
                this.Text = "0";
            }
        }
    }
}
