/*
 * Solves n complex linear equations given as an n × (n+1) matrix whose last column is the right
 * side. It uses forward elimination, swapping in the row with the largest-magnitude pivot,
 * followed by back substitution. The matrix passed in is overwritten. A pivot no larger than 1e-12
 * times the largest coefficient magnitude throws InvalidOperationException, so an all-zero matrix
 * always throws; n = 0 returns an empty array.
 */
using System;

namespace KomplexesGleichungssystem
{
    public static class Gleichungssystem
    {
        // Gauss-Elimination mit Pivotsuche; m: n Zeilen aus Koeffizienten und rechter Seite, wird umgeformt
        public static CKomplex[] Loesen(CKomplex[,] m)
        {
            int n = m.GetLength(0);
            double groesste = 0;
            // Scans only the n × n coefficients (row i/n, column i%n), so the right side never
            // raises the threshold.
            for (int i = 0; i < n * n; i++)
            {
                groesste = Math.Max(groesste, Math.Abs(m[i / n, i % n].Betrag));
            }
            for (int k = 0; k < n; k++)
            {
                int p = k;
                for (int i = k + 1; i < n; i++)
                {
                    if (Math.Abs(m[i, k].Betrag) > Math.Abs(m[p, k].Betrag)) p = i;
                }
                // bis auf Rundungsfehler null
                if (Math.Abs(m[p, k].Betrag) <= groesste * 1e-12)
                {
                    throw new InvalidOperationException("Das Gleichungssystem hat keine eindeutige Lösung.");
                }
                // Columns before k are never read again, so the swap can start at k.
                for (int j = k; j <= n; j++)
                {
                    CKomplex t = m[k, j];
                    m[k, j] = m[p, j];
                    m[p, j] = t;
                }
                CKomplex kehrwert = 1 / m[k, k];
                for (int i = k + 1; i < n; i++)
                {
                    CKomplex faktor = m[i, k] * kehrwert;
                    for (int j = k; j <= n; j++)
                    {
                        m[i, j] = m[i, j] - faktor * m[k, j];
                    }
                }
            }
            CKomplex[] x = new CKomplex[n];
            for (int i = n - 1; i >= 0; i--)
            {
                CKomplex summe = m[i, n];
                for (int j = i + 1; j < n; j++)
                {
                    summe = summe - m[i, j] * x[j];
                }
                CKomplex q = summe / m[i, i];
                // neu angelegt, damit der Winkel in (-180°, 180°] liegt
                x[i] = new CKomplex(q.Real, q.Imaginaer);
            }
            return x;
        }
    }
}
