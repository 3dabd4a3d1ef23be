/*
 * Single Execute contract that acts on a QContext passed by the caller.
 */
using WELNORA.Common;

namespace WELNORA.Models
{
    public interface IExpression
    {
        /// <summary>
        /// 执行。
        /// </summary>
        void Execute(QContext context);
    }
}
