/*
 * Driver categories, plus bus model codes whose explicit values have gaps.
 */
namespace WELNORA.Models
{
    public enum DRIVERTYPE
    {
        MSS,
        SSD,
        BUS,
        YKD
    }

    public enum DRIVERMODE_BUS
    { 
        /// <summary>
        /// No member has 0 or 3, so those casts give unnamed values.
        /// </summary>
        YKD2405PR = 1,
        YKD2608PR = 2,
        SSD2505PR = 4,
        SSD2608PR = 5,
        YKD2204PR = 6,

        YSS57_R = 7,
        ESS28_R = 8,
        ESS42_R = 9,
        ESS57_R = 10,
        ESS60_R = 11,
        ESS86_R = 12,
    }
}
