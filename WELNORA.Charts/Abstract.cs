/*
 * Declares the six change handlers that chart parts override. Size, colour, font, scale,
 * cursor-coordinate and area changes each have one, with EventHandler signatures so they can
 * subscribe directly.
 */
using System;
using System.Drawing.Drawing2D;

namespace WELNORA.Charts
{
    public abstract class Abstract
    {
        public abstract void OnSizeChanged(object sender, EventArgs e);

        public abstract void OnColorChanged(object sender, EventArgs e);

        public abstract void OnFontChanged(object sender, EventArgs e);

        public abstract void OnScaleChanged(object sender, EventArgs e);

        public abstract void OnCoorChanged(object sender, EventArgs e);

        public abstract void OnAreaChanged(object sender, EventArgs e);
    }    
}
