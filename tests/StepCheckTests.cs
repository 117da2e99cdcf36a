/*
 * Checks the CheckProperty method of each step's Bll, which reports one empty required field as a
 * caption, plus a prefix message, both in the language of the culture the Bll was created under.
 * Each test builds the Bll under a culture through In, fills a step so the check returns no
 * caption, then clears one field and expects that field's caption. Only zh-CN and en-US give text
 * in these tests; fr-FR gives none.
 */
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using XCore;
using XImagingXhandler.XDAL;
using Xunit;

namespace XCoreBLL.Tests
{
    public class StepCheckTests
    {
        /// <summary>
        /// Creates a check class under the given culture, which it reads once when created.
        /// </summary>
        private static T In<T>(string culture) where T : new()
        {
            // The culture is swapped only for the constructor and restored in finally, so a
            // throwing constructor still leaves the thread's culture as it was for later tests.
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            try
            {
                return new T();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = before;
            }
        }

        [Theory]
        [InlineData("zh-CN", "参数不能为空：", "臂")]
        [InlineData("en-US", "Parameter must not be empty: ", "Arm")]
        public void LoadTipsNamesItsEmptyField(string culture, string tips, string caption)
        {
            LoadTipsBll bll = In<LoadTipsBll>(culture);
            MethodLoadTips step = new MethodLoadTips { labwareValue = "L1", positionValue = "1", armValue = "1", wellarray = "A1" };
            // With every field filled the check names nothing.
            Assert.Null(bll.CheckProperty(step).property_name_info);
            step.armValue = "";
            MethodPropertyInfo info = bll.CheckProperty(step);
            Assert.Equal(tips, info.property_tips_info);
            Assert.Equal(caption, info.property_name_info);
        }

        [Theory]
        [InlineData("zh-CN", "标签", "台面位置")]
        [InlineData("en-US", "Labware", "Deck position")]
        public void UnloadTipsNamesTheLastEmptyFieldAndAnEmptyWellArrayAsLabware(string culture, string labware, string position)
        {
            UnloadTipsBll bll = In<UnloadTipsBll>(culture);
            // Position is empty while the rest are filled; once wellarray is null as well, the
            // labware caption is returned instead, so a later-checked empty field overrides an
            // earlier one.
            MethodUnloadTips step = new MethodUnloadTips { labwareValue = "L1", positionValue = "", armValue = "1", wellarray = "A1" };
            Assert.Equal(position, bll.CheckProperty(step).property_name_info);
            step.wellarray = null;
            Assert.Equal(labware, bll.CheckProperty(step).property_name_info);
        }

        [Theory]
        [InlineData("zh-CN", "增值")]
        [InlineData("en-US", "Increment")]
        public void LoopNamesItsEmptyField(string culture, string caption)
        {
            LoopBll bll = In<LoopBll>(culture);
            MethodLoop step = new MethodLoop { variableName = "i", variablesValue = "1", variableeValue = "8", incrementValue = "1" };
            Assert.Null(bll.CheckProperty(step).property_name_info);
            step.incrementValue = "";
            Assert.Equal(caption, bll.CheckProperty(step).property_name_info);
        }

        [Theory]
        [InlineData("zh-CN", "通道")]
        [InlineData("en-US", "Channel")]
        public void SetChannelNamesItsEmptyField(string culture, string caption)
        {
            SetChannelBll bll = In<SetChannelBll>(culture);
            // A channel list of 1,2 passes; clearing it names the channel field.
            MethodSetChannel step = new MethodSetChannel { labwaretipValue = "T1", armValue = "1", ChannelText = "1,2" };
            Assert.Null(bll.CheckProperty(step).property_name_info);
            step.ChannelText = "";
            Assert.Equal(caption, bll.CheckProperty(step).property_name_info);
        }

        [Theory]
        [InlineData("zh-CN", "菌间隙")]
        [InlineData("en-US", "Colony gap")]
        public void TakePhotoChecksItsManualFieldsOnlyWhenManual(string culture, string caption)
        {
            TakePhotoBll bll = In<TakePhotoBll>(culture);
            // With ismanualconfig 0 the empty gap is not checked; setting it to 1 makes the gap
            // required.
            MethodTakePhoto step = new MethodTakePhoto { ismanualconfig = 0, bacteriaids = "E1", gapvalue = "" };
            Assert.Null(bll.CheckProperty(step).property_name_info);
            step.ismanualconfig = 1;
            Assert.Equal(caption, bll.CheckProperty(step).property_name_info);
        }

        [Theory]
        [InlineData("zh-CN", "吸液混合体积", "转移数据")]
        [InlineData("en-US", "Aspirate mix volume", "Transfer data")]
        public void TransferFileAsksForAMixVolumeOnlyWithAMixCount(string culture, string mixVolume, string table)
        {
            TransferFileBll bll = In<TransferFileBll>(culture);
            // One column and one row count as transfer data; the empty DataTable set later has no
            // rows and is reported.
            DataTable rows = new DataTable();
            rows.Columns.Add("源板");
            rows.Rows.Add("P1");
            MethodTransferFile step = new MethodTransferFile
            {
                armText = "左臂", ChannelText = "1", destinationLabware = "目标板", destinationWell = "目标孔", destVolume = "体积",
                filePath = "t.csv", labwaretipText = "200uL", liquididText = "水", sourceLabware = "源板", sourceWell = "源孔",
                aspirateMixCount = "", aspirateMixVolume = "", transferDataTable = rows,
            };
            // Both mix fields empty passes; a mix count of 2 without a volume names the aspirate
            // mix volume.
            Assert.Null(bll.CheckProperty(step).property_name_info);
            step.aspirateMixCount = "2";
            Assert.Equal(mixVolume, bll.CheckProperty(step).property_name_info);
            step.aspirateMixVolume = "20";
            step.transferDataTable = new DataTable();
            Assert.Equal(table, bll.CheckProperty(step).property_name_info);
        }

        [Fact]
        public void AnotherCultureGivesNoMessage()
        {
            // A new MethodLoop has every field unset, yet under fr-FR neither the message nor the
            // caption is filled.
            MethodPropertyInfo info = In<LoopBll>("fr-FR").CheckProperty(new MethodLoop());
            Assert.Null(info.property_tips_info);
            Assert.Null(info.property_name_info);
        }
    }
}
