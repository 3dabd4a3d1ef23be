/*
 * Holds a bit field of Length bits at offset Start within an integer: Show is the field value,
 * Real the packed word, and setting Real keeps only the field's bits.
 */
namespace WELNORA.Controls
{
    public class Bit
    {
        private int myValue;
        public int Show
        {
            get
            {
                return this.myValue >> this.Start;
            }
            set
            {
                this.myValue = value << this.Start;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public int Real
        {
            get
            {
                return this.myValue;
            }
            set
            {
                // Shift binds tighter than &, so Start 4, Length 3 and value 0xF5 give 0xF & 7 =
                // 7, stored as 0x70.
                this.Show = value >> this.Start & this.Mask;
            }
        }
        private int Mask
        {
            get
            {
                // Builds Length low one-bits, such as 7 for Length 3.
                int r = 0;
                for (int i = 0; i < this.length; i++)
                {
                    r += (1 << i);
                }
                return r;
            }
        }
        private int start;
        public int Start { get { return this.start; } set { this.start = value; } }
        public int Length
        {
            get
            {
                return this.length;
            }
            set
            {
                // Values outside 1 to 16 are ignored, leaving the previous width.
                if (value < 1 || value > 16) return;
                this.length = value;
            }
        }

        private int length = 16;
    }
}
