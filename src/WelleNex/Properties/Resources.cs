/*
 * Loads the traffic-light images and one further picture from PNG files embedded in the assembly,
 * looked up by their manifest resource name.
 */
using System.Drawing;

namespace WelleNex.Properties
{
    /// <summary>
    ///     Die Bilder der Ampel-Converter; sie liegen als PNG im Ordner Resources und sind ins Programm eingebettet
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Each property name must match its PNG file name, because it is passed unchanged to Bild.
        /// </summary>
        internal static Bitmap bullet_ball_glass_green
        {
            get { return Bild("bullet_ball_glass_green"); }
        }

        internal static Bitmap bullet_ball_glass_grey
        {
            get { return Bild("bullet_ball_glass_grey"); }
        }

        internal static Bitmap bullet_ball_glass_red
        {
            get { return Bild("bullet_ball_glass_red"); }
        }

        internal static Bitmap bullet_ball_glass_yellow
        {
            get { return Bild("bullet_ball_glass_yellow"); }
        }

        internal static Bitmap ecp
        {
            get { return Bild("ecp"); }
        }

        /// <summary>
        /// Every access builds a new Bitmap from a fresh stream, so callers get separate copies.
        /// For example, Bild("ecp") reads the resource "WelleNex.Resources.ecp.png".
        /// </summary>
        private static Bitmap Bild(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("WelleNex.Resources." + name + ".png"));
        }
    }
}
