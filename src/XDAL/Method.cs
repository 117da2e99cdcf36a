/*
 * Row shape of the method table, giving each step kind its number.
 */
namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 方法库中的步骤种类
    /// </summary>
    public class Method
    {
        public int method_id { get; set; }
        public string method_name { get; set; }
    }
}
