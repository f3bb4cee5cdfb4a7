/*
 * Runs the main window. Anlegen reads n and replaces the input grid with n rows of n+1 value
 * pairs, the coefficients plus the right side. Lösen parses every pair, in Cartesian or polar form
 * depending on the checkbox, solves the system and lists each unknown in rectangular and polar
 * form. felder, gitter and ergebnis are replaced by each Anlegen and read by Lösen, so Lösen only
 * sees the latest grid. Before the first Anlegen, felder has zero rows and Lösen shows nothing.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace KomplexesGleichungssystem
{
    class Hauptfenster : Form
    {
        // Dezimalkomma auf jedem Rechner
        static readonly CultureInfo deutsch = new CultureInfo("de-DE");

        internal NumTxtBox anzahl = new NumTxtBox(160, 10, 40, 20);
        internal Button anlegen = new Button { Text = "Anlegen", Bounds = new Rectangle(210, 8, 80, 24) };
        internal CheckBox polar = new CheckBox { Text = "Polarform", Bounds = new Rectangle(300, 10, 90, 20) };
        internal Button loesen = new Button { Text = "Lösen", Bounds = new Rectangle(400, 8, 80, 24) };
        /// <summary>
        /// Indexed as [equation, column, part]; part 0 is the real part or magnitude, part 1 the
        /// imaginary part or angle.
        /// </summary>
        internal NumTextBox[,,] felder = new NumTextBox[0, 1, 2];
        internal TextBox ergebnis = new TextBox();
        Panel gitter = new Panel();

        public Hauptfenster()
        {
            this.Text = "Komplexes Gleichungssystem";
            this.AutoScroll = true;
            this.ClientSize = new Size(560, 70);
            this.anlegen.Click += new EventHandler(Anlegen_Click);
            this.loesen.Click += new EventHandler(Loesen_Click);
            this.Controls.AddRange(new Control[] { this.anzahl, this.anlegen, this.polar, this.loesen,
                new Label { Text = "Anzahl der Gleichungen n:", Bounds = new Rectangle(10, 13, 150, 20) },
                new Label { Text = "Je Wert: Real- und Imaginärteil, in Polarform Betrag und Winkel in Grad", Bounds = new Rectangle(10, 40, 540, 20) } });
        }

        void Anlegen_Click(Object sender, EventArgs e)
        {
            int n;
            if (!int.TryParse(this.anzahl.Text, out n) || n < 1)
            {
                MessageBox.Show("n muss eine ganze Zahl ab 1 sein.");
                return;
            }
            // Disposing the old panel removes it, with all its fields, from the form.
            this.gitter.Dispose();
            // Each of the n+1 columns takes 130 px; for n = 2 this gives 400, which is widened to
            // 560.
            this.gitter = new Panel { Bounds = new Rectangle(0, 65, Math.Max(560, 130 * n + 140), 45 * n + 40) };
            this.felder = new NumTextBox[n, n + 1, 2];
            for (int j = 0; j <= n; j++)
            {
                this.gitter.Controls.Add(new Label { Text = j < n ? "x" + (j + 1) : "rechte Seite", Bounds = new Rectangle(10 + 130 * j, 0, 120, 20) });
                for (int i = 0; i < n; i++)
                {
                    for (int t = 0; t < 2; t++)
                    {
                        this.felder[i, j, t] = new NumTextBox(10 + 130 * j + 60 * t, 20 + 25 * i, 55, 20);
                        this.gitter.Controls.Add(this.felder[i, j, t]);
                    }
                }
            }
            // Placed below the last field row, with 20 px per unknown.
            this.ergebnis = new TextBox { Multiline = true, ReadOnly = true, Bounds = new Rectangle(10, 30 + 25 * n, this.gitter.Width - 20, 20 * n + 5) };
            this.gitter.Controls.Add(this.ergebnis);
            this.Controls.Add(this.gitter);
            // Capped at 1000 × 700; AutoScroll lets larger grids scroll.
            this.ClientSize = new Size(Math.Min(this.gitter.Width, 1000), Math.Min(this.gitter.Bottom, 700));
        }

        void Loesen_Click(Object sender, EventArgs e)
        {
            this.ergebnis.Text = "";
            int n = this.felder.GetLength(0);
            CKomplex[,] m = new CKomplex[n, n + 1];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j <= n; j++)
                {
                    double a, b;
                    // An empty or unparsable field in any row stops the whole solve.
                    if (!double.TryParse(this.felder[i, j, 0].Text, NumberStyles.Float, deutsch, out a)
                        || !double.TryParse(this.felder[i, j, 1].Text, NumberStyles.Float, deutsch, out b))
                    {
                        MessageBox.Show("Gleichung " + (i + 1) + ": jedes Feld braucht eine Zahl.");
                        return;
                    }
                    m[i, j] = new CKomplex(a, b);
                    if (this.polar.Checked)
                    {
                        // In polar mode the two entries are magnitude and angle in degrees, so 1
                        // and 90 give j.
                        m[i, j].setpolar(a, b);
                    }
                }
            }
            CKomplex[] x;
            try
            {
                x = Gleichungssystem.Loesen(m);
            }
            catch (InvalidOperationException fehler)
            {
                MessageBox.Show(fehler.Message);
                return;
            }
            for (int i = 0; i < n; i++)
            {
                // The sign is written separately and the imaginary part as its absolute value,
                // giving "2 - j1" rather than "2 + j-1".
                this.ergebnis.AppendText("x" + (i + 1) + " = " + Zahl(x[i].Real) + (x[i].Imaginaer < 0 ? " - j" : " + j") + Zahl(Math.Abs(x[i].Imaginaer))
                    + "   Betrag " + Zahl(x[i].Betrag) + ", Winkel " + Zahl(x[i].Winkel) + "°\r\n");
            }
        }

        static string Zahl(double wert)
        {
            // Rounding to ten places first turns residues such as 1e-17 into 0; G4 then keeps four
            // significant digits, so 2.2360679 becomes "2,236".
            return Math.Round(wert, 10).ToString("G4", deutsch);
        }
    }
}
