/*
 * Validates a set-channel step and returns a localized tips message plus the label of a required
 * field that is empty. The thread culture is read once in the constructor, so an instance keeps
 * the language it was created under. Only "zh-CN" and "en-US" are recognized; for any other
 * culture both fields of the result stay unset.
 */
using XCoreBLL.Resource;
using XImagingXhandler.XDAL;

namespace XCore
{
    public class SetChannelBll
    {
        string strCurrentCulture = "";
        public SetChannelBll()
        {
            strCurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
        }
        public MethodPropertyInfo CheckProperty(MethodSetChannel methodSetChannel)
        {
            MethodPropertyInfo methodPropertyInfo = new MethodPropertyInfo();
            // The checks run in a fixed order and each one overwrites property_name_info, so when
            // several fields are empty only the last one is reported. ChannelText takes precedence
            // over armValue, which takes precedence over labwaretipValue. If property_name_info is
            // unset, all three fields were filled.
            if (strCurrentCulture == "zh-CN")
            {
                methodPropertyInfo.property_tips_info = SetChannelResourceCHS.tipsInfo.ToString();
                if (methodSetChannel.labwaretipValue == null || methodSetChannel.labwaretipValue == "")
                {
                    methodPropertyInfo.property_name_info = SetChannelResourceCHS.labwaretipText.ToString();
                }
                if (methodSetChannel.armValue == null || methodSetChannel.armValue == "")
                {
                    methodPropertyInfo.property_name_info = SetChannelResourceCHS.armText.ToString();
                }
                if (methodSetChannel.ChannelText == null || methodSetChannel.ChannelText == "")
                {
                    methodPropertyInfo.property_name_info = SetChannelResourceCHS.ChannelText.ToString();
                }
            }
            else if (strCurrentCulture == "en-US")
            {
                methodPropertyInfo.property_tips_info = SetChannelResourceENU.tipsInfo.ToString();
                if (methodSetChannel.labwaretipValue == null || methodSetChannel.labwaretipValue == "")
                {
                    methodPropertyInfo.property_name_info = SetChannelResourceENU.labwaretipText.ToString();
                }
                if (methodSetChannel.armValue == null || methodSetChannel.armValue == "")
                {
                    methodPropertyInfo.property_name_info = SetChannelResourceENU.armText.ToString();
                }
                if (methodSetChannel.ChannelText == null || methodSetChannel.ChannelText == "")
                {
                    methodPropertyInfo.property_name_info = SetChannelResourceENU.ChannelText.ToString();
                }
            }
            return methodPropertyInfo;
        }
    }
}
