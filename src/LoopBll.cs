/*
 * Checks a loop step for empty settings and returns localized tips text plus the name of a missing
 * setting. The thread culture is captured in the constructor, and CheckProperty uses it to choose
 * the Chinese or English loop resources.
 */
using System.Threading;
using XCoreBLL.Resource;
using XImagingXhandler.XDAL;

namespace XCore
{
    public class LoopBll
    {
        private string strCurrentCulture = "";
        public LoopBll()
        {
            // Read once, so later culture changes on the thread do not affect this instance.
            strCurrentCulture = Thread.CurrentThread.CurrentCulture.Name;
        }

        public MethodPropertyInfo CheckProperty(MethodLoop methodLoop)
        {
            MethodPropertyInfo methodPropertyInfo = new MethodPropertyInfo();

            // Cultures other than exactly zh-CN and en-US leave both fields unassigned.
            if (strCurrentCulture == "zh-CN")
            {
                methodPropertyInfo.property_tips_info = LoopResourceCHS.tipsInfo.ToString();

                // The checks run in the order variableName, variablesValue, variableeValue,
                // incrementValue, and each overwrites the last, so only the last empty one is
                // reported. For example, with variableName and incrementValue both empty the
                // result names incrementValue. If all four are set, only the tips text is filled.
                if (methodLoop.variableName == null || methodLoop.variableName == "")
                {
                    methodPropertyInfo.property_name_info = LoopResourceCHS.variableName.ToString();
                }
                if (methodLoop.variablesValue == null || methodLoop.variablesValue == "")
                {
                    methodPropertyInfo.property_name_info = LoopResourceCHS.variablesValue.ToString();
                }
                if (methodLoop.variableeValue == null || methodLoop.variableeValue == "")
                {
                    methodPropertyInfo.property_name_info = LoopResourceCHS.variableeValue.ToString();
                }
                if (methodLoop.incrementValue == null || methodLoop.incrementValue == "")
                {
                    methodPropertyInfo.property_name_info = LoopResourceCHS.incrementValue.ToString();
                }
            }
            else if (strCurrentCulture == "en-US")
            {
                methodPropertyInfo.property_tips_info = LoopResourceENU.tipsInfo.ToString();

                if (methodLoop.variableName == null || methodLoop.variableName == "")
                {
                    methodPropertyInfo.property_name_info = LoopResourceENU.variableName.ToString();
                }
                if (methodLoop.variablesValue == null || methodLoop.variablesValue == "")
                {
                    methodPropertyInfo.property_name_info = LoopResourceENU.variablesValue.ToString();
                }
                if (methodLoop.variableeValue == null || methodLoop.variableeValue == "")
                {
                    methodPropertyInfo.property_name_info = LoopResourceENU.variableeValue.ToString();
                }
                if (methodLoop.incrementValue == null || methodLoop.incrementValue == "")
                {
                    methodPropertyInfo.property_name_info = LoopResourceENU.incrementValue.ToString();
                }

            }
            return methodPropertyInfo;
        }
    }
}
