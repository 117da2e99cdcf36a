/*
 * Checks a load-tips step for empty fields and builds a localized message for it. The culture name
 * is read once from the constructing thread. CheckProperty uses it to pick Chinese or English
 * resource strings, filling the tips text and the name of a missing field.
 */
using System.Threading;
using XCoreBLL.Resource;
using XImagingXhandler.XDAL;

namespace XCore
{
    public class LoadTipsBll
    {
        private string strCurrentCulture = "";
        public LoadTipsBll()
        {
            // The culture is fixed here, so a later change of the thread culture does not affect
            // an existing instance.
            strCurrentCulture = Thread.CurrentThread.CurrentCulture.Name;
        }
        public MethodPropertyInfo CheckProperty(MethodLoadTips methodLoadTips)
        {
            MethodPropertyInfo methodPropertyInfo = new MethodPropertyInfo();
            // Only the exact names zh-CN and en-US are handled, and any other culture returns an
            // object with neither field assigned here.
            if (strCurrentCulture == "zh-CN")
            {
                methodPropertyInfo.property_tips_info = AspirateResourceCHS.tipsInfo.ToString();
                // Each check overwrites the one before, so the last empty field wins. For example,
                // with labwareValue and armValue both empty the name is armText. Null and "" count
                // as empty but whitespace does not, and an empty wellarray also reports
                // labwareText.
                if (methodLoadTips.labwareValue == null || methodLoadTips.labwareValue == "")
                {
                    methodPropertyInfo.property_name_info = AspirateResourceCHS.labwareText.ToString();
                }
                if (methodLoadTips.positionValue == null || methodLoadTips.positionValue == "")
                {
                    methodPropertyInfo.property_name_info = AspirateResourceCHS.positionText.ToString();
                }
                if (methodLoadTips.armValue == null || methodLoadTips.armValue == "")
                {
                    methodPropertyInfo.property_name_info = AspirateResourceCHS.armText.ToString();
                }
                if (methodLoadTips.wellarray == null || methodLoadTips.wellarray == "")
                {
                    methodPropertyInfo.property_name_info = AspirateResourceCHS.labwareText.ToString();
                }
            }
            else if (strCurrentCulture == "en-US")
            {
                methodPropertyInfo.property_tips_info = AspirateResourceENU.tipsInfo.ToString();
                if (methodLoadTips.labwareValue == null || methodLoadTips.labwareValue == "")
                {
                    methodPropertyInfo.property_name_info = AspirateResourceENU.labwareText.ToString();
                }
                if (methodLoadTips.positionValue == null || methodLoadTips.positionValue == "")
                {
                    methodPropertyInfo.property_name_info = AspirateResourceENU.positionText.ToString();
                }
                if (methodLoadTips.armValue == null || methodLoadTips.armValue == "")
                {
                    methodPropertyInfo.property_name_info = AspirateResourceENU.armText.ToString();
                }
                if (methodLoadTips.wellarray == null || methodLoadTips.wellarray == "")
                {
                    methodPropertyInfo.property_name_info = AspirateResourceENU.labwareText.ToString();
                }
            }

            return methodPropertyInfo;
        }
    }
}
