using System.Drawing;

namespace dalmetia
{
    public static class FillColorExtensions
    {
        /// <summary>
        /// true == light
        /// false == dark
        /// </summary>
        /// <param name="value"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        public static bool IsTrue(this Color value,Color col)
        {
            // Color equality also compares name and known-colour state, so Color.Red does not
            // equal Color.FromArgb(255, 0, 0).
            return value == col;
        }
    }
}
