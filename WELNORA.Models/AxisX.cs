/*
 * Two-value axis choice where Primary is 0 and Secondary is 1.
 */
namespace WELNORA.Models
{
    public enum AxisX
    {
        Primary,
        Secondary
    }
}
