/*
 * Reads saved steps from Data/methods.xml beside the test assembly and checks that MethodFrame
 * turns each step element into its model and its summary text. Each step kind is a child element
 * of the root named after the kind, and the GenerateMethod method for that kind is found by name,
 * so a new kind needs both an element and a matching method. The other tests cover transfer
 * tables, report columns, step templates, comma lists of channels, method names taken from a
 * folder, plate well names and shaker directions, most through their Bll classes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using XCore;
using XImagingXhandler.XDAL;
using Xunit;

namespace XCoreBLL.Tests
{
    public class MethodFrameTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the frame and the loaded document are
        /// fresh every time and the edit made in the photo test does not reach other tests.
        /// </summary>
        private readonly MethodFrame frame = new MethodFrame();
        private readonly XmlElement steps;

        public MethodFrameTests()
        {
            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(AppContext.BaseDirectory, "Data", "methods.xml"));
            steps = document.DocumentElement;
        }

        [Theory]
        [InlineData("Aspirate", "参数：{台面位置:P1}{臂:左臂}{吸头:200uL}{孔位:A1,B1}{体积:50}{液体参数：水}")]
        [InlineData("Dispense", "参数：{台面位置:P2}{臂:左臂}{吸头:200uL}{孔位:C1}{体积:40}{液体参数：水}")]
        [InlineData("LoadTips", "参数：{台面位置:P3}{臂:左臂}{吸头:200uL}{孔位:A1}")]
        [InlineData("UnLoadTips", "参数：{台面位置:P4}{臂:左臂}{吸头:200uL}{孔位:A1}")]
        [InlineData("SetChannel", "参数：{臂:左臂}{通道:1,2,3}")]
        [InlineData("Loop", "参数：{循环变量:i}{初始值:1}{终止值:8}{增值:1}")]
        [InlineData("TransferFile", "参数：{文件路径:t.csv}{源板列:源板}{源孔列:源孔}{目标板列:目标板}{目标孔列:目标孔}{体积列:体积}{液体参数:水}{枪头参数:1}")]
        [InlineData("GripTransport", "参数：{臂:抓手}{从台面位置:P1}{移动到台面位置:P5}{抓手抓位置:长边}")]
        [InlineData("Mixing", "参数：{台面位置:P2}{臂:左臂}{吸头:200uL}{孔位:C1}{液体参数：水}")]
        [InlineData("PauseMove", "参数：{台面位置:P2}{臂:左臂}{吸头:200uL}{暂停时长:5}{提示消息：加样}")]
        [InlineData("Shaker", "振荡参数：{转速:300}{方向:顺时针}{时长:60}加热参数：{温度:37}{时长：30}")]
        [InlineData("Home", "复位：{Method_Home}设备回到初始化为零的位置")]
        [InlineData("Remark", "备注：{说明}")]
        [InlineData("TakePhoto", "拍照参数：{参数模式：手动配置}{菌名：E1}{菌间隙：2mm}{挑选方式：自动}")]
        [InlineData("Choice", "参数：{台面位置:P6}{臂:左臂}{挑菌头:挑针}{菌落:E1}")]
        [InlineData("Coating", "参数：{台面位置:P6}{臂:左臂}{菌落:E1}{涂布方式:螺旋}")]
        [InlineData("CoatingFile", "参数：{文件路径:c.csv}{源板列:源板}{源孔列:源孔}{目标板列:目标板}{目标孔列:目标孔}{菌名:E1}")]
        [InlineData("CoatingReport", "参数：{文件路径:r}{文件名：report}{文件后缀：csv}")]
        public void ASavedStepIsReadIntoItsModelAndSummarised(string kind, string summary)
        {
            // For kind Loop this calls GenerateMethodLoop with the first child element named Loop;
            // the result must derive from MethodBase or the cast throws.
            MethodBase step = (MethodBase)typeof(MethodFrame).GetMethod("GenerateMethod" + kind).Invoke(frame, new object[] { steps[kind] });
            Assert.Equal(steps[kind]["name"].InnerText, step.name);
            // The dynamic cast defers overload choice to run time, so the
            // UpdateMethodListItemContent overload for the step's concrete type builds the
            // summary.
            Assert.Equal(summary, frame.UpdateMethodListItemContent((dynamic)step));
        }

        [Fact]
        public void APhotoStepWhoseModeIsNotANumberIsRefused()
        {
            // A mode that is not a number must fail with FormatException, so the mode is parsed as
            // a number rather than kept as text.
            steps["TakePhoto"]["ismanualconfig"].InnerText = "manual";
            Assert.Throws<FormatException>(() => frame.GenerateMethodTakePhoto(steps["TakePhoto"]));
        }

        [Fact]
        public void ATransferTableHasANamedColumnForEachListAndOffersThemAsHeaders()
        {
            DataTable table = frame.GenerateTransferFileDataTable(steps["TransferFile"]);
            Assert.Equal(3, table.Rows.Count);
            Assert.Equal("20", table.Rows[1]["体积"]);
            List<TransferFileHeader> headers = new TransferFileBll().GetTransferFileHeaders(table);
            // The header list begins with the placeholder 请选择 and then names the table's columns
            // in order.
            Assert.Equal(new[] { "请选择", "源板", "体积" }, headers.Select(x => x.header_name));
        }

        [Fact]
        public void ReportColumnsPairTheThreeLists()
        {
            List<ReportColumn> columns = frame.GenerateMethodCoatingReport(steps["CoatingReport"]).reportColumns;
            Assert.Equal(new[] { "1", "2", "3" }, columns.Select(x => x.reportcolumn_id));
            Assert.Equal("菌名", columns[1].reportcolumn_name);
            Assert.Equal("area", columns[2].reportcolumn_sname);
        }

        [Fact]
        public void TemplatesAndChannelListsConvertBothWays()
        {
            List<string> templates = frame.GenerateStringOfMethod();
            // Index 6 is the channel template, with the arm and channel values left empty.
            Assert.Equal(23, templates.Count);
            Assert.Equal("参数：{臂:}{通道:}", templates[6]);
            Assert.Equal("1,2,3", frame.TransferToStringFromArray(new[] { "1", "2", "3" }));
            Assert.Equal(new[] { "1", "2", "3" }, frame.TransferToArrayFromString("1,2,3"));
            Assert.Equal("", frame.TransferToStringFromArray(new string[0]));
        }

        [Fact]
        public void SavedMethodNamesAreTheFileNamesOfTheFolder()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(folder, "稀释.xml"), "");
            File.WriteAllText(Path.Combine(folder, "plate.xml"), "");
            // Names are the file names without the .xml extension; the folder is deleted before
            // the assertions so a failed assertion leaves nothing behind, and the names are sorted
            // ordinally because directory order is not fixed.
            List<string> names = new MethodListBll().GenerateMethodNamesByBaseMethodPath(folder);
            Directory.Delete(folder, true);
            Assert.Equal(new[] { "plate", "稀释" }, names.OrderBy(x => x, StringComparer.Ordinal));
        }

        [Fact]
        public void APlateLayoutNamesRowsAndWells()
        {
            // 8 rows by 12 columns gives 96 well names from A1 to H12; row 27 (index 26) is named
            // AA, so row letters go on in two letters after Z.
            Well well = new WellBll().GenerateWellInformation(8, 12);
            Assert.Equal(new object[] { "A", "B", "C", "D", "E", "F", "G", "H" }, well.rowName.ToArray());
            Assert.Equal(new object[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 }, well.columnName.ToArray());
            Assert.Equal(96, well.WellName.Count);
            Assert.Equal("A1", well.WellName[0]);
            Assert.Equal("H12", well.WellName[95]);
            Assert.Equal("AA", new WellBll().GenerateWellInformation(27, 1).rowName[26]);
        }

        [Fact]
        public void TheShakerTurnsBothWays()
        {
            Assert.Equal(new[] { "顺时针", "逆时针" }, new ShakerBll().GenerateShakerDirection().Select(x => x.shakerdirection_name));
        }
    }
}
