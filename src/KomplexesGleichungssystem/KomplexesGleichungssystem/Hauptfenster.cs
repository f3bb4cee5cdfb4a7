using System;
using System.Drawing;
using System.Windows.Forms;

namespace KomplexesGleichungssystem
{
    class Hauptfenster : Form
    {
        internal NumTxtBox anzahl = new NumTxtBox(160, 10, 40, 20);
        internal Button anlegen = new Button { Text = "Anlegen", Bounds = new Rectangle(210, 8, 80, 24) };
        internal NumTextBox[,,] felder = new NumTextBox[0, 1, 2];
        Panel gitter = new Panel();

        public Hauptfenster()
        {
            this.Text = "Komplexes Gleichungssystem";
            this.AutoScroll = true;
            this.ClientSize = new Size(560, 70);
            this.anlegen.Click += new EventHandler(Anlegen_Click);
            this.Controls.AddRange(new Control[] { this.anzahl, this.anlegen,
                new Label { Text = "Anzahl der Gleichungen n:", Bounds = new Rectangle(10, 13, 150, 20) },
                new Label { Text = "Je Wert: Real- und Imaginärteil", Bounds = new Rectangle(10, 40, 540, 20) } });
        }

        void Anlegen_Click(Object sender, EventArgs e)
        {
            int n;
            if (!int.TryParse(this.anzahl.Text, out n) || n < 1)
            {
                MessageBox.Show("n muss eine ganze Zahl ab 1 sein.");
                return;
            }
            this.gitter.Dispose();
            this.gitter = new Panel { Bounds = new Rectangle(0, 65, Math.Max(560, 130 * n + 140), 25 * n + 25) };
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
            this.Controls.Add(this.gitter);
            this.ClientSize = new Size(Math.Min(this.gitter.Width, 1000), Math.Min(this.gitter.Bottom, 700));
        }
    }
}
