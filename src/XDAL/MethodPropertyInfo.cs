/*
 * Result of a step check. Program.cs prints these two strings when property_name_info is not null.
 */
namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 步骤检查结果：提示信息和为空的参数名称
    /// </summary>
    public class MethodPropertyInfo
    {
        public string property_tips_info { get; set; }
        public string property_name_info { get; set; }
    }
}
