/*
 * Tests the complex number type, the elimination solver and the main window. The window is driven
 * through its fields and buttons, and the result text is read back. Key presses and focus loss are
 * fed to the text boxes by calling their protected handlers through reflection.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace KomplexesGleichungssystem.Tests
{
    public class Tests
    {
        /// <summary>
        /// Compares the real and imaginary parts separately, each to nine decimal places.
        /// </summary>
        static void Gleich(double r, double i, CKomplex z)
        {
            Assert.Equal(r, z.Real, 9);
            Assert.Equal(i, z.Imaginaer, 9);
        }

        static CKomplex Z(double r, double i)
        {
            return new CKomplex(r, i);
        }

        [Fact]
        public void CKomplexWinkelPolarformUndRechenarten()
        {
            // One point per quadrant and one on three of the half axes, with the angle expected in
            // degrees; (-2, 0) must give 180, not -180.
            double[] r = { 1, -1, -1, 1, -2, 0, 0 }, i = { 1, 1, -1, -1, 0, 2, -2 }, w = { 45, 135, -135, -45, 180, 90, -90 };
            for (int k = 0; k < 7; k++)
            {
                Assert.Equal(w[k], Z(r[k], i[k]).Winkel, 9);
            }
            CKomplex a = Z(3, 4), b = Z(1, -2);
            Gleich(4, 2, a + b);
            Gleich(2, 6, a - b);
            Gleich(11, -2, a * b);
            Gleich(-1, 2, a / b);
            Gleich(0.12, -0.16, 1 / a);
            a.setpolar(2, 150);
            Gleich(-Math.Sqrt(3), 1, a);
        }

        [Fact]
        public void LoesenTauschtZeilenUndErkenntSingulaereSysteme()
        {
            // Column 0 of the first row is zero, so the pivot search must pick the second row: -x1
            // = -3j gives x1 = 3j, and then x2 = 2e15.
            CKomplex[] x = Gleichungssystem.Loesen(new CKomplex[,] { { Z(0, 0), Z(1, 0), Z(2e15, 0) }, { Z(-1, 0), Z(0, 0), Z(0, -3) } });
            Gleich(0, 3, x[0]);
            Assert.Equal(90, x[0].Winkel, 9);
            Gleich(2e15, 0, x[1]);
            CKomplex minus = Z(0, 0);
            minus.setpolar(-2, 0);
            // Magnitude -2 at angle 0 must act as -2, so -2·x = 1 gives -0.5.
            Gleich(-0.5, 0, Gleichungssystem.Loesen(new CKomplex[,] { { minus, Z(1, 0) } })[0]);
            // zweite Zeile = (2 + j) * erste Zeile
            Assert.Throws<InvalidOperationException>(() => Gleichungssystem.Loesen(new CKomplex[,] { { Z(1, 1), Z(2, -1), Z(1, 0) }, { Z(1, 3), Z(5, 0), Z(0, 0) } }));
        }

        /// <summary>
        /// True means the box marked the key as handled, that is, rejected it.
        /// </summary>
        static bool Abgewiesen(TextBox box, char zeichen)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(zeichen);
            Ausloesen(box, "OnKeyPress", e);
            return e.Handled;
        }

        static void Ausloesen(Control c, string methode, EventArgs e)
        {
            // The handler is looked up on Control, but the call still runs the box's own override.
            typeof(Control).GetMethod(methode, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
        }

        [Fact]
        public void TextboxenNehmenNurZahlen()
        {
            NumTextBox box = new NumTextBox(0, 0, 50, 20);
            // With "1,5" present, a letter and a second comma are refused and a digit is accepted;
            // a minus sign is accepted only at caret position 0.
            box.Text = "1,5";
            Assert.True(Abgewiesen(box, 'a') && Abgewiesen(box, ','));
            Assert.False(Abgewiesen(box, '7'));
            box.SelectionStart = 1;
            Assert.True(Abgewiesen(box, '-'));
            box.SelectionStart = 0;
            Assert.False(Abgewiesen(box, '-'));
            NumTxtBox n = new NumTxtBox(0, 0, 50, 20);
            Assert.True(Abgewiesen(n, '-'));
            n.Text = "";
            Ausloesen(n, "OnLeave", EventArgs.Empty);
            Assert.Equal("0", n.Text);
        }

        [Theory]
        [InlineData(false, "1 0 -1 0 -1 2 0 0,5 0,5 0,5 1 1")]
        [InlineData(true, "1 0 1 0 3 0 1 90 1,4142136 45 2,8284271 45")]
        public void NeuesGitterLoesenZeigtDieUnbekannten(bool polar, string eintraege)
        {
            using (Hauptfenster f = new Hauptfenster())
            {
                f.Show();
                // Building a grid for 3 equations and then one for 2 checks that the old fields
                // leave the form.
                f.anzahl.Text = "3";
                f.anlegen.PerformClick();
                NumTextBox alt = f.felder[2, 3, 1];
                f.anzahl.Text = "2";
                f.anlegen.PerformClick();
                Assert.Null(alt.FindForm());
                f.polar.Checked = polar;
                string[] e = eintraege.Split(' ');
                for (int k = 0; k < 12; k++)
                {
                    // k = 7 sets row 7/6 = 1, column 7/2%3 = 0, part 7%2 = 1.
                    f.felder[k / 6, k / 2 % 3, k % 2].Text = e[k];
                }
                f.loesen.PerformClick();
                // Both data sets solve to x1 = 1 + j and x2 = 2 - j; in polar form the rows read
                // x1 + x2 = 3 and j·x1 + (1 + j)·x2 = 2 + 2j.
                Assert.Equal("x1 = 1 + j1   Betrag 1,414, Winkel 45°\r\nx2 = 2 - j1   Betrag 2,236, Winkel -26,57°\r\n", f.ergebnis.Text);
            }
        }
    }
}
