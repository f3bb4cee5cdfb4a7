/*
 * Holds a complex number in both rectangular form (real, imaginary) and polar form (magnitude,
 * angle in degrees), and keeps the two in step by converting after each setter method or operator.
 * Addition and subtraction work on the rectangular parts and then derive the polar form.
 * Multiplication and division work on magnitude and angle and then derive the rectangular parts.
 */
using System;

namespace KomplexesGleichungssystem
{
    public class CKomplex
    {
        private double real, imaginaer, betrag, winkel;

        /// <summary>
        /// Derives magnitude and angle in degrees. Atan only returns angles between -90° and 90°,
        /// so for a negative real part it shifts by ±180°. For example, (-1, 1) gives Atan(-1) =
        /// -45°, and adding 180 gives 135°.
        /// </summary>
        private void r_p()
        {
            betrag = Math.Sqrt(real * real + imaginaer * imaginaer);
             
            if (real > 0) { winkel = (Math.Atan(imaginaer / real)) * 180 / Math.PI; }
            if (real < 0)
            {
                if (imaginaer > 0) { winkel = 180 + (Math.Atan(imaginaer / real)) * 180 / Math.PI; }
                if (imaginaer < 0) { winkel = (Math.Atan(imaginaer / real)) * 180 / Math.PI - 180; }
            }
            if (real == 0)
            {
                if (imaginaer > 0) winkel = 90;
                if (imaginaer < 0) winkel = -90;
                if (imaginaer == 0) winkel = 0;
            }
            // For a negative real part with a zero imaginary part, the block above sets nothing,
            // so this sets the angle to 180°.
            if (imaginaer == 0)
            {
                if (real > 0) winkel = 0;
                if (real < 0) winkel = 180;             
            }  
        }

        /// <summary>
        /// Converts degrees to radians for Cos and Sin. For example, magnitude 2 at 90° gives a
        /// real part near 0 and an imaginary part of 2.
        /// </summary>
        private void p_r()   // Der Winkel muß in Gradmaß eingegeben werden!
        {
            real = betrag * Math.Cos(winkel * Math.PI / 180);
            imaginaer = betrag * Math.Sin(winkel * Math.PI / 180);
            
        }

//------Konstruktor mit arguementen--------------------------


        public CKomplex(double r, double i)
        {
            real = r;
            imaginaer = i;
            r_p();
           
        }

        public void setrecht(double r, double i)
        {
            real = r;
            imaginaer = i;
            r_p();
        }

        public void setpolar(double b, double w)
        {
            betrag = b;
            winkel = w;

            p_r();
            
        }

//---- Felder-------------------------------------------- 


        public double Real                         
        {
            get { return real; }
            // These setters change only their own field and do not recompute the other form, so
            // the operators call r_p or p_r afterwards.
            set { real = value; }
        }


        public double Imaginaer
        {
            get { return imaginaer; }
            set { imaginaer = value; }
        }

        public double Betrag
        {
            get { return betrag; }
            set { betrag = value; }
        }

        public double Winkel
        {
            get { return winkel; }
            set { winkel = value; }
        }


        public static CKomplex operator +(CKomplex z1, CKomplex z2)
        {
            CKomplex a = new CKomplex(0, 0);
            a.Real = z1.Real + z2.Real;
            a.Imaginaer = z1.Imaginaer + z2.Imaginaer;
            a.r_p();
            return a;
        }

        public static CKomplex operator -(CKomplex z1, CKomplex z2)
        {
            CKomplex a = new CKomplex(0, 0);
            a.Real = z1.Real - z2.Real;
            a.Imaginaer = z1.Imaginaer - z2.Imaginaer;
            a.r_p();
            return a;
        }


        public static CKomplex operator *(CKomplex z1, CKomplex z2)
        {
            CKomplex a = new CKomplex(0, 0);
            a.Betrag=z1.Betrag*z2.Betrag;
            // Angles add without being reduced, so 170° times 170° keeps a Winkel of 340°, while
            // p_r still yields the correct rectangular parts.
            a.Winkel = z1.Winkel + z2.Winkel;
            a.p_r();                             
            return a;   
        }
        
        public static CKomplex operator /(CKomplex z1, CKomplex z2)
        {
            CKomplex a = new CKomplex(0, 0);
            a.Betrag = z1.Betrag / z2.Betrag;
            a.Winkel = z1.Winkel - z2.Winkel;
            a.p_r();   
            return a;  
        }

        public static CKomplex operator /(double z1, CKomplex z2)
        {
            CKomplex a = new CKomplex(0, 0);
            // The real number is treated as a magnitude at angle 0, so the result's angle is just
            // the negated angle of z2.
            a.Betrag = z1 / z2.Betrag;
            a.Winkel = -z2.Winkel;
            a.p_r();   
            return a;  
        }
    }
}
