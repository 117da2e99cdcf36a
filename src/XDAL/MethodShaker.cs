/*
 * Settings of the step built by GenerateMethodShaker (number 15). Every value is a string,
 * including the speed, times, temperature and both on/off switches.
 */
namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// 振荡步骤
    /// </summary>
    public class MethodShaker : MethodBase
    {
        public string turnOnShaker { get; set; }
        public string shakerSpeed { get; set; }
        public string shakerDirectionText { get; set; }
        public string shakerDirectionValue { get; set; }
        public string shakerTime { get; set; }
        public string turnOnWarm { get; set; }
        public string warmTemperature { get; set; }
        public string warmTime { get; set; }
    }
}
