/*
 * Groups drawable items and draws each one in Items, in enumeration order, onto a Graphics; a null
 * Graphics throws ArgumentNullException.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WELNORA.Charts
{
    public class Image : Base, IDraw
    {
        public Image(Chart chart) : base(chart) { }

        public override void Draw(Graphics g)
        {
            if (g == null) throw new ArgumentNullException();
            foreach (IDraw idraw in Items.Values)
            {
                idraw.Draw(g);
            }
        }
    }
}
