/*
 * Four enumerations whose members have no explicit values, so each member's number is its position
 * counted from zero: Closed_Loop is 2 and Vector is 3. Inserting or reordering a member changes
 * the number of every member after it.
 */
namespace WELNORA.Common
{
    #region 电机相关

    public enum DriverModeType
    {
        Beta_Test,
        Open_Loop,
        Closed_Loop,
        Vector,
        Reserve_1,
        Reserve_2,

    }

    public enum MotorCfgType
    {
        ELEGEAR,
        PUL_Polarity,
        ALM_Polarity,
        MF_Polarity,
        MF_ACTION,
        PEND_Polarity,
        PEND_ACTION,
        PULCMD,
        PUL_QEPXCR,
        INPOSMODE,
        CLRALM_Pol,
        CLRALM_ACTION,
        /// <summary>
        /// Null is the last member and takes value 12, after twelve other members.
        /// </summary>
        Null
    }

    public enum MotorLogType
    {
        Position_Error,
        Velocity_Given,
        Velocity_Feedback,
        Current_A_Given,
        Current_A_Feedback,
        Current_B_Given,
        Current_B_Feedback,
        Id_Given,
        Id_Feedback,
        Iq_Given,
        Iq_Feedback
    }

    public enum MotorStatusType
    {
        MotorPhase_Err,
        Pos_Err,
        Unvol_Err,
        Ovol_Err,
        Brake,
        Ocur_Err,
        Memory_Err,
        Encoder_Err,
        Enstatus,
        ALMoutStatus,
        PENDStatus,
        DIRStatus,
        INNERMOVEStatus,
        Timeout_Err
    }

    

    #endregion

}
