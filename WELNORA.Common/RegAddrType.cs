namespace WELNORA.Common
{
    /// <summary>
    /// 寄存器地址类型
    /// </summary>
    public enum RegAddrType
    {
        /// <summary>
        /// 驱动器ID号
        /// </summary>
        DRIVERID=0, 
        /// <summary>
        /// 驱动程序版本号
        /// </summary>
        VERSION,
        /// <summary>
        /// 当前母线电压
        /// </summary>
        BusVoltage1,
        /// <summary>
        /// 电机运行情况
        /// </summary>
        MotorStatus_1_All,
        /// <summary>
        /// 指令脉冲分辨率
        /// </summary>
        Resolution_Ref,
        /// <summary>
        /// 位置指令累积值低16位
        /// </summary>
        PulseCnt_EXTLow,
        /// <summary>
        /// 位置指令累积值高16位
        /// </summary>
        PulseCnt_EXTHig,
        /// <summary>
        /// 实反馈脉冲累积值，用itoa命令查询，单位编码器线数
        /// </summary>
        PluseFbd_SumEXTLow,
        /// <summary>
        /// 实反馈脉冲累积值，用itoa命令查询，单位编码器线数
        /// </summary>
        PluseFbd_SumEXTHig,
        /// <summary>
        /// 工控机控制周期计数器
        /// </summary>
        PE_MachineCNT,
        /// <summary>
        /// 电机参数和运行参数更改标志
        /// </summary>
        MotorCfg_1_All,
        /// <summary>
        /// 峰值电流设置
        /// </summary>
        IpeakMaxsetmA,
        /// <summary>
        /// 电流下降速率设置
        /// </summary>
        IHolerateDef,
        /// <summary>
        /// 电流衰减倍数设置
        /// </summary>
        Idlescale_Percent,
        /// <summary>
        /// 电流衰减时间设置
        /// </summary>
        IdleTime,
        /// <summary>
        /// 步距角细分数
        /// </summary>
        MSTEPDef,
        /// <summary>
        /// 编码器(线数)
        /// </summary>
        Resolution_Fbd, 
        /// <summary>
        /// 减速比，整数
        /// </summary>
        GrearDown, 
        /// <summary>
        /// 增速比，整数
        /// </summary>
        GrearUp,
        /// <summary>
        /// 位置误差报警阈值
        /// </summary>
        PEALM_Set,
        /// <summary>
        /// With the implicit numbering this is address 20, between PEALM_Set at 19 and INPOS_ERROR
        /// at 21.
        /// </summary>
        RampTimer_Set,
        /// <summary>
        /// 驱动器定位完成阈值设置
        /// </summary>
        INPOS_ERROR, 
        /// <summary>
        /// 驱动器定位延时时间
        /// </summary>
        INPOS_TIME,
        /// <summary>
        /// 驱动器实际定位阈值
        /// </summary>
        DPIndes_Def,
        /// <summary>
        /// CW/CCW方向的增减方向设置
        /// </summary>
        DirInverFlag,
        /// <summary>
        /// Vloop输出限制最大值（值100=100%）
        /// </summary>
        LVMaxRate,
        /// <summary>
        /// 微细分设置
        /// </summary>
        PulseQual,
        /// <summary>
        /// FilterTime is 27, and the four filter frequencies that follow take 28 to 31.
        /// </summary>
        FilterTime,
        Filter_V1_HZ,
        Filter_V2_HZ,
        Filter_ACC1_HZ,
        Filter_PloopOut_HZ,
        /// <summary>
        /// Values keep counting up from DRIVERID=0, so SpeedPoint2 lands on 33. Any entry inserted
        /// or removed above DriverModeSet shifts every address after it, as far as the pinned value
        /// 36. Addresses 34 and 35 have no name.
        /// </summary>
        SpeedPoint1, 
        SpeedPoint2, 
        /// <summary>
        /// 开环/闭环运行设置。0=闭环
        /// </summary>
        DriverModeSet=36,
        /// <summary>
        /// This is 37, and the motor-parameter names that follow take 38 to 42.
        /// </summary>
        Step_Autopi_Pi_Autoenable,
        /// <summary>
        /// 自动测定的电感
        /// (电机参数：电机绕组间电感/绕组电阻)
        /// </summary>
        MotorPara_Auto_Inductance,
        /// <summary>
        /// 自动测定的电阻
        /// </summary>
        MotorPara_Auto_Resistance,
        /// <summary>
        /// 手工设置的电感
        /// </summary>
        MotorPara_Set_Inductance,
        /// <summary>
        /// 手工设置的电阻
        /// </summary>
        MotorPara_Set_Resistance,
        MotorPara_Auto_Km,
        /// <summary>
        /// This is pinned at 45, which leaves 43 and 44 unnamed after MotorPara_Auto_Km at 42.
        /// Iloop_KpBase and the names after it count up from 45.
        /// </summary>
        Iloop_KpScale=45,
        /// <summary>
        /// 电流环基准Kp，数值越大，高速响应越好
        /// </summary>
        Iloop_KpBase,
        Iloop_KiBase,
        Iloop_KcBase,
        TestCurrentSetmA,
        IsteptestFlag,
        LA_KP,
        LA_KV,
        LA_KVFF,
        LA_Ki,
        OpenLMC_Percent,
        PVIA_PID_Kp,
        PVIA_PID_Ki,
        PVIA_PID_Kc,
        Ploop_Kvfbd1,
        Ploop_Kvfbd2,
        Ploop_Kvff,
        /// <summary>
        /// 位置环加速度前馈
        /// </summary>
        Ploop_Kaccff,
        IqbiasSet,
        Repeat,
        Pause_Time,
        /// <summary>
        /// Each Low/Hig pair holds the lower and upper 16 bits of one 32-bit value in adjacent
        /// registers, Low first. For example, Speed_PulseLow is 66 and Speed_PulseHig is 67. A
        /// reorder here would split the pairs.
        /// </summary>
        Speed_PulseLow,
        Speed_PulseHig,
        Accle_PulseLow,
        Accle_PulseHig,
        Distn_PulseLow,
        Distn_PulseHig,
        PulseSumLow,
        PulseSumHig,
        CircleRunEN,
        PositionMode,
        MoveFlag,
        Filter_Vref2_HZ,
        Demodelay,
        Vlooptest,
        /// <summary>
        /// This is pinned at 86, so Vlooptest at 79 is followed by six unnamed addresses, 80 to 85.
        /// </summary>
        Ipeak=86,
        InputSpeed2,
        V_Fbd2,
        /// <summary>
        /// This is pinned at 91, leaving 89 and 90 unnamed after V_Fbd2 at 88. The run then counts
        /// up to EaPIVA4 at 104.
        /// </summary>
        LA_SpeedPoint1=91,
        LA_KP1,
        LA_KV1,
        LA_SpeedPoint2,
        LA_KP2,
        LA_KV2,
        PVIA_SpeedPoint1,
        EaPIVA1,
        PVIA_SpeedPoint2,
        EaPIVA2,
        PVIA_SpeedPoint3,
        EaPIVA3,
        PVIA_SpeedPoint4,
        EaPIVA4,
        /// <summary>
        /// 读FLASH标志
        /// </summary>
        ReadEEPROMFlag=0x007c,
        /// <summary>
        /// 保存FLASH标志
        /// </summary>
        SaveFlashFlag=0x007d,
        /// <summary>
        /// 恢复默认参数并擦除FLASH参数
        /// </summary>
        ClearFlashParaFlag=0x007e,
        /// <summary>
        /// F2812 FLASH程序升级标志
        /// </summary>
        UpdateFlag=0x007f
    }
}
