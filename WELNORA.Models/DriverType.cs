/*
 * Form kinds numbered implicitly, SSD1Form as 0 through MSL3Form as 9.
 */
namespace WELNORA.Models
{
    public enum DriverType
    {
        SSD1Form, 
        MSS3Form,
        BUS1Form,
        QProgForm,
        SQLiteForm, 
        TESTForm,
        MSM3Form,
        YKDForm,
        ESS42Form,
        MSL3Form,
    }
}
