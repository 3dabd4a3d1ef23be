/*
 * Result kinds; STATE is set to 0, making it the default.
 */
namespace WELNORA.Models
{
    public enum ResultType
    {
        STATE = 0,
        READ,
        WRITE
    }
}
