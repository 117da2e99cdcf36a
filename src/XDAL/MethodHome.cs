namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 复位步骤
    /// </summary>
    public class MethodHome : MethodBase
    {
    }
}
