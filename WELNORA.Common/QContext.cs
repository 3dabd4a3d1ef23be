namespace WELNORA.Common
{
    /// <summary>
    /// 指令执行上下文，作为 IExpression.Execute 的参数传入。
    /// </summary>
    public class QContext
    {
    }
}
