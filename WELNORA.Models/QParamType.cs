/*
 * Parameter value kinds; NULL is 0, so a default QParamType is NULL.
 */
namespace WELNORA.Models
{
    public enum QParamType
    {
        NULL,
        INT,
        STRING,
        ENUM,
        DOUBLE,
        CHAR,
        FLOAT,
        BOOL,
        BYTE,
        BIT
    }
}
