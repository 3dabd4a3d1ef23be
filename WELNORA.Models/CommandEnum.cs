namespace WELNORA.Models
{
    /// <summary>
    /// 请勿修改次序及键名！
    /// </summary>
    public enum QCmdType
    {
        /// <summary>
        /// 无语句。
        /// </summary>
        /// CMD
        COMMANDNULL,
        /// <summary>
        /// 电机使能、清零、停止。
        /// </summary>
        /// MOTOR
        MOTORCONTROL,
        /// <summary>
        /// 设置加速度、速度等电机参数。
        /// </summary>
        /// CONFIG
        SYSTEMCONFIG,
        /// <summary>
        /// 限位开关状态、零位开关状态查询。
        /// </summary>
        /// IO
        INPUTOUTPUT,
        /// <summary>
        /// 端口的开与关。
        /// </summary>
        /// COMM
        COMMUNICATION,
        /// <summary>
        /// 快速单轴点位、单轴、3轴等一系列运动代码。
        /// </summary>
        /// SIMPLEMOVE
        POINTMOVEMENT,
        /// <summary>
        /// 单轴回零。
        /// </summary>
        /// ORIGIN
        BACKTOORIGINAL,
        /// <summary>
        /// 单轴电流默认系数。
        /// </summary>
        /// COEFF
        COEFFICIENT,
        /// <summary>
        /// 报警信号、状态复位。
        /// </summary>
        /// ALM
        MALFUNCTION,
        /// <summary>
        /// 4个寄存器。
        /// </summary>
        REGISTER,
        /// <summary>
        /// 队列清空等指令。
        /// </summary>
        /// QUEUE
        QUEUECONTROL,
        /// <summary>
        /// 延时、等待上一个指令运动完成及运动中再发指令等指令。
        /// </summary>
        /// WAIT & DELAY
        WAITORDELAY,
        /// QPROG
        QPROGRAM,
        /// <summary>
        /// 立即执行某条指令，与ACK有关。
        /// </summary>
        /// IMMEDIATE
        IMMEDIATE
    }

    /// <summary>
    /// 请勿修改次序！
    /// </summary>
    public enum QOperType
    {
        /// <summary>
        /// Operand kinds; values follow this order, so keep it as the header says.
        /// </summary>
        NULL_OPER,
        ONE_PARAM,
        TWO_PARAM,
        /// <summary>
        /// REGISTER here is an operand kind, separate from QCmdType.REGISTER.
        /// </summary>
        REGISTER,
        JMP_CALL,
        JMP_GOTO
    }
}
