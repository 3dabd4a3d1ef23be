namespace WELNORA.Controls
{
    /// <summary>
    /// IOConfig 的 I/O 端子行，同 InputControl2
    /// </summary>
    public class InputControl_Split : InputControl2
    {
    }
}
