/*
 * Validates an unload-tips step, returning a localized tips message and the label of an empty
 * required field. It takes its messages and field labels from the aspirate resource classes, not
 * from an unload-specific set. The thread culture is captured once at construction, and only
 * "zh-CN" and "en-US" produce output; any other culture returns an empty result.
 */
using XCoreBLL.Resource;
using XImagingXhandler.XDAL;

namespace XCore
{
    public class UnloadTipsBll
    {
        string strCurrentCulture = "";
        public UnloadTipsBll()
        {
            strCurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
        }
        public MethodPropertyInfo CheckProperty(MethodUnloadTips methodUnloadTips)
        {
            MethodPropertyInfo methodPropertyInfo = new MethodPropertyInfo();
            // The checks overwrite property_name_info in order, so the last empty field wins.
            // Precedence runs wellarray first, then armValue, then positionValue, then
            // labwareValue.
            if (strCurrentCulture == "zh-CN")
            {
                methodPropertyInfo.property_tips_info = AspirateResourceCHS.tipsInfo.ToString();
                if (methodUnloadTips.labwareValue == null || methodUnloadTips.labwareValue == "")
                {
                    methodPropertyInfo.property_name_info = AspirateResourceCHS.labwareText.ToString();
                }
                if (methodUnloadTips.positionValue == null || methodUnloadTips.positionValue == "")
                {
                    methodPropertyInfo.property_name_info = AspirateResourceCHS.positionText.ToString();
                }
                if (methodUnloadTips.armValue == null || methodUnloadTips.armValue == "")
                {
                    methodPropertyInfo.property_name_info = AspirateResourceCHS.armText.ToString();
                }
                // An empty wellarray reports the same labware label as an empty labwareValue, so
                // the returned label alone does not show which of the two was missing.
                if (methodUnloadTips.wellarray == null || methodUnloadTips.wellarray == "")
                {
                    methodPropertyInfo.property_name_info = AspirateResourceCHS.labwareText.ToString();
                }
            }
            else if (strCurrentCulture == "en-US")
            {
                methodPropertyInfo.property_tips_info = AspirateResourceENU.tipsInfo.ToString();
                if (methodUnloadTips.labwareValue == null || methodUnloadTips.labwareValue == "")
                {
                    methodPropertyInfo.property_name_info = AspirateResourceENU.labwareText.ToString();
                }
                if (methodUnloadTips.positionValue == null || methodUnloadTips.positionValue == "")
                {
                    methodPropertyInfo.property_name_info = AspirateResourceENU.positionText.ToString();
                }
                if (methodUnloadTips.armValue == null || methodUnloadTips.armValue == "")
                {
                    methodPropertyInfo.property_name_info = AspirateResourceENU.armText.ToString();
                }
                if (methodUnloadTips.wellarray == null || methodUnloadTips.wellarray == "")
                {
                    methodPropertyInfo.property_name_info = AspirateResourceENU.labwareText.ToString();
                }
            }
            return methodPropertyInfo;
        }

    }
}
