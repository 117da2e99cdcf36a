/*
 * Validates a take-photo step, returning a localized tips message and, when manual configuration
 * is on, the label of an empty required field. The thread culture is captured once at
 * construction. Only "zh-CN" and "en-US" produce output; for any other culture the result is left
 * empty.
 */
using XCoreBLL.Resource;
using XImagingXhandler.XDAL;

namespace XCore
{
    public class TakePhotoBll
    {
        string strCurrentCulture = "";
        public TakePhotoBll()
        {
            strCurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
        }
        public MethodPropertyInfo CheckProperty(MethodTakePhoto methodTakePhoto)
        {
            MethodPropertyInfo methodPropertyInfo = new MethodPropertyInfo();
            if (strCurrentCulture == "zh-CN")
            {
                methodPropertyInfo.property_tips_info = TakePhotoResourceCHS.tipsInfo.ToString();

                // The two fields are checked only when ismanualconfig is exactly 1; any other
                // value leaves property_name_info unset even if both fields are blank. If both are
                // empty, gapvalue is reported because it is checked last.
                if (methodTakePhoto.ismanualconfig==1)
                {
                    if (methodTakePhoto.bacteriaids == null || methodTakePhoto.bacteriaids == "")
                    {
                        methodPropertyInfo.property_name_info = TakePhotoResourceCHS.bacteriaids.ToString();
                    }
                    if (methodTakePhoto.gapvalue == null || methodTakePhoto.gapvalue == "")
                    {
                        methodPropertyInfo.property_name_info = TakePhotoResourceCHS.gapvalue.ToString();
                    }
                }
            }
            else if (strCurrentCulture == "en-US")
            {
                methodPropertyInfo.property_tips_info = TakePhotoResourceENU.tipsInfo.ToString();

                if (methodTakePhoto.ismanualconfig == 1)
                {
                    if (methodTakePhoto.bacteriaids == null || methodTakePhoto.bacteriaids == "")
                    {
                        methodPropertyInfo.property_name_info = TakePhotoResourceENU.bacteriaids.ToString();
                    }
                    if (methodTakePhoto.gapvalue == null || methodTakePhoto.gapvalue == "")
                    {
                        methodPropertyInfo.property_name_info = TakePhotoResourceENU.gapvalue.ToString();
                    }
                }
            }
            return methodPropertyInfo;
        }
    }
}
