/*
 * Converts the steps of a method sequence between XML elements, model objects and one-line display
 * strings. The GenerateMethod* methods each read one step's element through fixed child paths into
 * a new model from XImagingXhandler.XDAL. The UpdateMethodListItemContent overload for that model
 * type renders it as a brace-delimited parameter line, mostly in the layout of the templates from
 * GenerateStringOfMethod. Two helpers turn parallel lists of child elements into a DataTable or a
 * list of report columns, and two more join and split comma-separated text. The class has no
 * fields, so its methods can be called in any order and each result depends only on the arguments.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using XImagingXhandler.XDAL;

namespace XCore
{
    /// <summary>
    /// Stateless: one instance can serve any number of steps, and the same instance can parse one
    /// step while rendering another.
    /// </summary>
    public class MethodFrame
    {
        public MethodFrame()
        { }

        /// <summary>
        /// 吸液方法配置
        /// </summary>
        /// <returns></returns>
        public JObject AspirateMethodConfig()
        {
            return null;
        }

        /// <summary>
        /// 排液方法配置
        /// </summary>
        /// <returns></returns>
        public JObject DispenseMethodConfig()
        {
            return null;
        }

        /// <summary>
        /// 混液方法配置
        /// </summary>
        /// <returns></returns>
        public JObject MixMethodConfig()
        {
            return null;
        }

        /// <summary>
        /// 装载枪头方法配置
        /// </summary>
        /// <returns></returns>
        public JObject LoadTipsMethodConfig()
        {
            return null;
        }

        /// <summary>
        /// 卸载枪头方法配置
        /// </summary>
        /// <returns></returns>
        public JObject UnloadMethodConfig()
        {
            return null;
        }

        /// <summary>
        /// 文件批量转移方法配置
        /// </summary>
        /// <returns></returns>
        public JObject FileMoveMethodConfig()
        {
            return null;
        }

        /// <summary>
        /// 通道设置方法配置
        /// </summary>
        /// <returns></returns>
        public JObject SetChannelMethodConfig()
        {
            return null;
        }

        /// <summary>
        /// 复位方法配置
        /// </summary>
        /// <returns></returns>
        public JObject HomeMethodConfig()
        {
            return null;
        }

        /// <summary>
        /// 抓取方法配置
        /// </summary>
        /// <returns></returns>
        public JObject GrabMethodConfig()
        {
            return null;
        }

        /// <summary>
        /// 组合方法配置
        /// </summary>
        /// <returns></returns>
        public JObject CombineMethodConfig()
        {
            return null;
        }

        /// <summary>
        /// 暂停方法配置
        /// </summary>
        /// <returns></returns>
        public JObject PauseMethodConfig()
        {
            return null;
        }

        /// <summary>
        /// 备注方法配置
        /// </summary>
        /// <returns></returns>
        public JObject RemarkMethodConfig()
        {
            return null;
        }

        /// <summary>
        /// Builds the catalogue of placeholder texts for every step kind, with empty braces where
        /// values will go. A new list is created on each call, so a caller may change the returned
        /// list without affecting later calls.
        /// </summary>
        public List<string> GenerateStringOfMethod()
        {
            // The list is positional: the order of the Add calls is the only key. Inserting or
            // removing an entry shifts the index of every later one.
            List<string> methodParameters = new List<string>();
            // The first two entries mark the start and end of a method sequence rather than
            // describing parameters.
            methodParameters.Add("方法序列的起点");
            methodParameters.Add("方法序列的结束点");
            // These two identical templates share the field layout that the MethodAspirate and
            // MethodDispense overloads of UpdateMethodListItemContent produce when they fill in
            // position, arm, tip, wells, volume and liquid.
            methodParameters.Add("参数：{台面位置:}{臂:}{吸头:}{孔位:}{体积:}{液体参数：}");
            methodParameters.Add("参数：{台面位置:}{臂:}{吸头:}{孔位:}{体积:}{液体参数：}");
            // The layout that the MethodLoadTips and MethodUnloadTips overloads fill: the aspirate
            // layout without volume and liquid.
            methodParameters.Add("参数：{台面位置:}{臂:}{吸头:}{孔位:}");
            methodParameters.Add("参数：{台面位置:}{臂:}");
            // The arm and channel layout, filled by the MethodSetChannel overload.
            methodParameters.Add("参数：{臂:}{通道:}");
            // Loop and combine steps are represented by start and end markers, so nested steps sit
            // between a pair of entries.
            methodParameters.Add("循环方法序列的起点");
            methodParameters.Add("循环方法序列的结束点");
            methodParameters.Add("组合方法序列的起点");
            methodParameters.Add("组合方法序列的结束点");
            // The file-transfer layout. Its eight fields match, in order, the string built by the
            // MethodTransferFile overload.
            methodParameters.Add("参数：{文件路径:}{源板列:}{源孔列:}{目标板列:}{目标孔列:}{体积列:}{液体参数:}{枪头参数:}");
            methodParameters.Add("参数：{臂:}{从台面位置:}{移动到台面位置:}{抓手抓位置:}");
            methodParameters.Add("参数：{台面位置:}{臂:}{吸头:}{孔位:}{液体参数：}");
            methodParameters.Add("参数：{台面位置:}{臂:}{吸头:}{暂停时长:}{提示消息：}");
            // The shaker entry has two labelled groups, shaking and heating, in the same form that
            // the MethodShaker overload emits.
            methodParameters.Add("振荡参数：{转速:}{方向:}{时长:}加热参数：{温度:}{时长：}");
            // From here on the entries are short descriptions rather than brace templates. Their
            // filled counterparts, such as the home or photo lines, use a different wording.
            methodParameters.Add("复位：设备回到初始化为零的位置");
            methodParameters.Add("备注：对工作方法流程和内容的解释说明等");
            methodParameters.Add("拍照：设置拍照控制的参数");
            methodParameters.Add("挑选：设置挑选控制的参数");
            methodParameters.Add("涂布：设置涂布控制的参数");
            methodParameters.Add("涂布文件：设置涂布文件数据");
            methodParameters.Add("涂布报告：设置涂布报告数据列");


            return methodParameters;
        }

        //更新方法list
        public string UpdateMethodListItemContent(MethodAspirate methodAspirate)
        {
            // Uses the display (Text) halves of the text/value pairs plus the raw well and volume
            // strings. The result keeps the template's mixed colons, including the full-width
            // colon after the liquid label. Example: position "P1", arm "A", tip "T", wells
            // "A1,A2", volume "50", liquid "Water" gives
            // 参数：{台面位置:P1}{臂:A}{吸头:T}{孔位:A1,A2}{体积:50}{液体参数：Water}.
            return "参数：{台面位置:" + methodAspirate.positionText + "}" + "{臂:" + methodAspirate.armText + "}" + "{吸头:" + methodAspirate.labwaretipText + "}" + "{孔位:" + methodAspirate.wellarray + "}" + "{体积:" + methodAspirate.wellvolume + "}" + "{液体参数：" + methodAspirate.liquididText + "}";
        }

        //从Xml节点中获取模型
        public MethodAspirate GenerateMethodAspirate(XmlNode xmlNodeAspirate)
        {
            // Every GenerateMethod* method follows the same pattern: it creates a fresh model and
            // copies the InnerText of named child elements into string fields. SelectSingleNode
            // returns null when a child is absent, and reading InnerText from it then throws a
            // NullReferenceException. Every listed child element must therefore exist, even if
            // empty.
            MethodAspirate methodAspirate = new MethodAspirate();
            methodAspirate.isrun = xmlNodeAspirate.SelectSingleNode("isrun").InnerText;
            methodAspirate.status = xmlNodeAspirate.SelectSingleNode("status").InnerText;
            methodAspirate.name = xmlNodeAspirate.SelectSingleNode("name").InnerText;
            methodAspirate.label = xmlNodeAspirate.SelectSingleNode("label").InnerText;
            // Paths such as "labware/text" and "labware/value" read a nested pair. The text half
            // is what the display overloads show. The value half is stored alongside it and is not
            // used anywhere in this class.
            methodAspirate.labwareText = xmlNodeAspirate.SelectSingleNode("labware/text").InnerText;
            methodAspirate.labwareValue = xmlNodeAspirate.SelectSingleNode("labware/value").InnerText;
            methodAspirate.positionText = xmlNodeAspirate.SelectSingleNode("position/text").InnerText;
            methodAspirate.positionValue = xmlNodeAspirate.SelectSingleNode("position/value").InnerText;
            methodAspirate.armText = xmlNodeAspirate.SelectSingleNode("arm/text").InnerText;
            methodAspirate.armValue = xmlNodeAspirate.SelectSingleNode("arm/value").InnerText;
            methodAspirate.labwaretipText = xmlNodeAspirate.SelectSingleNode("labwaretip/text").InnerText;
            methodAspirate.labwaretipValue = xmlNodeAspirate.SelectSingleNode("labwaretip/value").InnerText;
            methodAspirate.wellarray = xmlNodeAspirate.SelectSingleNode("wellarray").InnerText;
            // The mix volume and mix count are read into the model but are left out of the
            // aspirate display line.
            methodAspirate.mixvolume = xmlNodeAspirate.SelectSingleNode("mixvolume").InnerText;
            methodAspirate.mixcount = xmlNodeAspirate.SelectSingleNode("mixcount").InnerText;
            // The well volume is kept as the raw string from the XML. No numeric parsing happens
            // here, so any text is accepted.
            methodAspirate.wellvolume = xmlNodeAspirate.SelectSingleNode("wellvolume").InnerText;
            methodAspirate.liquididText = xmlNodeAspirate.SelectSingleNode("liquidid/text").InnerText;
            methodAspirate.liquididValue = xmlNodeAspirate.SelectSingleNode("liquidid/value").InnerText;
            return methodAspirate;
        }

        //更新方法list
        public string UpdateMethodListItemContent(MethodDispense methodDispense)
        {
            // Produces exactly the same layout as the aspirate overload, so the two kinds of step
            // cannot be told apart from this line alone.
            return "参数：{台面位置:" + methodDispense.positionText + "}" + "{臂:" + methodDispense.armText + "}" + "{吸头:" + methodDispense.labwaretipText + "}" + "{孔位:" + methodDispense.wellarray + "}" + "{体积:" + methodDispense.wellvolume + "}" + "{液体参数：" + methodDispense.liquididText + "}";
        }

        //从Xml节点中获取模型
        public MethodDispense GenerateMethodDispense(XmlNode xmlNode)
        {
            MethodDispense methodDispense = new MethodDispense();
            methodDispense.isrun = xmlNode.SelectSingleNode("isrun").InnerText;
            methodDispense.status = xmlNode.SelectSingleNode("status").InnerText;
            methodDispense.name = xmlNode.SelectSingleNode("name").InnerText;
            methodDispense.label = xmlNode.SelectSingleNode("label").InnerText;
            methodDispense.labwareText = xmlNode.SelectSingleNode("labware/text").InnerText;
            methodDispense.labwareValue = xmlNode.SelectSingleNode("labware/value").InnerText;
            methodDispense.positionText = xmlNode.SelectSingleNode("position/text").InnerText;
            methodDispense.positionValue = xmlNode.SelectSingleNode("position/value").InnerText;
            methodDispense.armText = xmlNode.SelectSingleNode("arm/text").InnerText;
            methodDispense.armValue = xmlNode.SelectSingleNode("arm/value").InnerText;
            methodDispense.labwaretipText = xmlNode.SelectSingleNode("labwaretip/text").InnerText;
            methodDispense.labwaretipValue = xmlNode.SelectSingleNode("labwaretip/value").InnerText;
            methodDispense.wellarray = xmlNode.SelectSingleNode("wellarray").InnerText;
            methodDispense.mixvolume = xmlNode.SelectSingleNode("mixvolume").InnerText;
            methodDispense.mixcount = xmlNode.SelectSingleNode("mixcount").InnerText;
            methodDispense.wellvolume = xmlNode.SelectSingleNode("wellvolume").InnerText;
            // Only the dispense parser requires an isNull child. A dispense element written
            // without one fails here even if all the other children are present.
            methodDispense.isNull = xmlNode.SelectSingleNode("isNull").InnerText;
            methodDispense.liquididText = xmlNode.SelectSingleNode("liquidid/text").InnerText;
            methodDispense.liquididValue = xmlNode.SelectSingleNode("liquidid/value").InnerText;
            return methodDispense;
        }

        //更新方法list
        public string UpdateMethodListItemContent(MethodLoadTips methodLoadTips)
        {
            // Stops after the wells field. LoadTips and UnloadTips render identically, matching
            // the shorter tip template.
            return "参数：{台面位置:" + methodLoadTips.positionText + "}" + "{臂:" + methodLoadTips.armText + "}" + "{吸头:" + methodLoadTips.labwaretipText + "}" + "{孔位:" + methodLoadTips.wellarray + "}";
        }

        //从Xml节点中获取模型
        public MethodLoadTips GenerateMethodLoadTips(XmlNode xmlNode)
        {
            // Reads the common header (isrun, status, name, label) and the labware, position, arm,
            // tip and well fields. It reads no volume, mix or liquid children, so those need not
            // be present.
            MethodLoadTips methodLoadTips = new MethodLoadTips();
            methodLoadTips.isrun = xmlNode.SelectSingleNode("isrun").InnerText;
            methodLoadTips.status = xmlNode.SelectSingleNode("status").InnerText;
            methodLoadTips.name = xmlNode.SelectSingleNode("name").InnerText;
            methodLoadTips.label = xmlNode.SelectSingleNode("label").InnerText;
            methodLoadTips.labwareText = xmlNode.SelectSingleNode("labware/text").InnerText;
            methodLoadTips.labwareValue = xmlNode.SelectSingleNode("labware/value").InnerText;
            methodLoadTips.positionText = xmlNode.SelectSingleNode("position/text").InnerText;
            methodLoadTips.positionValue = xmlNode.SelectSingleNode("position/value").InnerText;
            methodLoadTips.armText = xmlNode.SelectSingleNode("arm/text").InnerText;
            methodLoadTips.armValue = xmlNode.SelectSingleNode("arm/value").InnerText;
            methodLoadTips.labwaretipText = xmlNode.SelectSingleNode("labwaretip/text").InnerText;
            methodLoadTips.labwaretipValue = xmlNode.SelectSingleNode("labwaretip/value").InnerText;
            methodLoadTips.wellarray = xmlNode.SelectSingleNode("wellarray").InnerText;

            return methodLoadTips;
        }

        //更新方法list
        public string UpdateMethodListItemContent(MethodUnloadTips methodUnloadTips)
        {
            // The same four-field line as LoadTips, built from the unload model.
            return "参数：{台面位置:" + methodUnloadTips.positionText + "}" + "{臂:" + methodUnloadTips.armText + "}" + "{吸头:" + methodUnloadTips.labwaretipText + "}" + "{孔位:" + methodUnloadTips.wellarray + "}";
        }

        //从Xml节点中获取模型
        public MethodUnloadTips GenerateMethodUnLoadTips(XmlNode xmlNode)
        {
            // Parses the same children, in the same order, as GenerateMethodLoadTips. It differs
            // only in the model type it fills.
            MethodUnloadTips methodUnloadTips = new MethodUnloadTips();
            methodUnloadTips.isrun = xmlNode.SelectSingleNode("isrun").InnerText;
            methodUnloadTips.status = xmlNode.SelectSingleNode("status").InnerText;
            methodUnloadTips.name = xmlNode.SelectSingleNode("name").InnerText;
            methodUnloadTips.label = xmlNode.SelectSingleNode("label").InnerText;
            methodUnloadTips.labwareText = xmlNode.SelectSingleNode("labware/text").InnerText;
            methodUnloadTips.labwareValue = xmlNode.SelectSingleNode("labware/value").InnerText;
            methodUnloadTips.positionText = xmlNode.SelectSingleNode("position/text").InnerText;
            methodUnloadTips.positionValue = xmlNode.SelectSingleNode("position/value").InnerText;
            methodUnloadTips.armText = xmlNode.SelectSingleNode("arm/text").InnerText;
            methodUnloadTips.armValue = xmlNode.SelectSingleNode("arm/value").InnerText;
            methodUnloadTips.labwaretipText = xmlNode.SelectSingleNode("labwaretip/text").InnerText;
            methodUnloadTips.labwaretipValue = xmlNode.SelectSingleNode("labwaretip/value").InnerText;
            methodUnloadTips.wellarray = xmlNode.SelectSingleNode("wellarray").InnerText;

            return methodUnloadTips;
        }

        //更新方法list
        public string UpdateMethodListItemContent(MethodSetChannel methodSetChannel)
        {
            // Shows only the arm and the channel text. The tip pair that the parser reads does not
            // appear here.
            return "参数：{臂:" + methodSetChannel.armText + "}" + "{通道:" + methodSetChannel.ChannelText + "}";
        }

        //从Xml节点中获取模型
        public MethodSetChannel GenerateMethodSetChannel(XmlNode xmlNode)
        {
            MethodSetChannel methodSetChannel = new MethodSetChannel();
            methodSetChannel.isrun = xmlNode.SelectSingleNode("isrun").InnerText;
            methodSetChannel.status = xmlNode.SelectSingleNode("status").InnerText;
            methodSetChannel.name = xmlNode.SelectSingleNode("name").InnerText;
            methodSetChannel.label = xmlNode.SelectSingleNode("label").InnerText;
            methodSetChannel.armText = xmlNode.SelectSingleNode("arm/text").InnerText;
            methodSetChannel.armValue = xmlNode.SelectSingleNode("arm/value").InnerText;
            methodSetChannel.labwaretipText = xmlNode.SelectSingleNode("labwaretip/text").InnerText;
            methodSetChannel.labwaretipValue = xmlNode.SelectSingleNode("labwaretip/value").InnerText;
            // The XML child is named ChannelArray while the model field is ChannelText. The string
            // is copied as is; any comma-separated channel list stays unsplit (see
            // TransferToArrayFromString).
            methodSetChannel.ChannelText = xmlNode.SelectSingleNode("ChannelArray").InnerText;
            return methodSetChannel;
        }

        //更新方法list
        public string UpdateMethodListItemContent(MethodLoop methodLoop)
        {
            // Has no template in GenerateStringOfMethod, which lists only loop start and end
            // markers. The line labels variablesValue as the initial value and variableeValue as
            // the end value.
            return "参数：{循环变量:" + methodLoop.variableName + "}" + "{初始值:" + methodLoop.variablesValue + "}" + "{终止值:" + methodLoop.variableeValue + "}" + "{增值:" + methodLoop.incrementValue + "}";
        }

        //从Xml节点中获取模型
        public MethodLoop GenerateMethodLoop(XmlNode xmlNode)
        {
            MethodLoop methodLoop = new MethodLoop();
            methodLoop.isrun = xmlNode.SelectSingleNode("isrun").InnerText;
            methodLoop.status = xmlNode.SelectSingleNode("status").InnerText;
            methodLoop.name = xmlNode.SelectSingleNode("name").InnerText;
            methodLoop.label = xmlNode.SelectSingleNode("label").InnerText;
            methodLoop.variableName = xmlNode.SelectSingleNode("variableName").InnerText;
            methodLoop.variablesValue = xmlNode.SelectSingleNode("variablesValue").InnerText;
            methodLoop.variableeValue = xmlNode.SelectSingleNode("variableeValue").InnerText;
            methodLoop.incrementValue = xmlNode.SelectSingleNode("incrementValue").InnerText;
            // The content child is required and stored, but the display line does not show it.
            methodLoop.content = xmlNode.SelectSingleNode("content").InnerText;
            return methodLoop;
        }

        //更新方法list
        public string UpdateMethodListItemContent(MethodTransferFile methodTransferFile)
        {
            // Every field here is a raw string from the model. changeToTipValue is the value half
            // of its setting and appears in the last brace group, labelled as tip parameters.
            return "参数：{文件路径:" + methodTransferFile.filePath + "}" + "{源板列:" + methodTransferFile.sourceLabware + "}" + "{源孔列:" + methodTransferFile.sourceWell + "}" + "{目标板列:" + methodTransferFile.destinationLabware + "}" + "{目标孔列:" + methodTransferFile.destinationWell + "}" + "{体积列:" + methodTransferFile.destVolume + "}" + "{液体参数:" + methodTransferFile.liquididText + "}" + "{枪头参数:" + methodTransferFile.changeToTipValue + "}";
        }

        //从Xml节点中获取模型
        public MethodTransferFile GenerateMethodTransferFile(XmlNode xmlNode)
        {
            MethodTransferFile methodTransferFile = new MethodTransferFile();
            methodTransferFile.isrun = xmlNode.SelectSingleNode("isrun").InnerText;
            methodTransferFile.status = xmlNode.SelectSingleNode("status").InnerText;
            methodTransferFile.name = xmlNode.SelectSingleNode("name").InnerText;
            methodTransferFile.label = xmlNode.SelectSingleNode("label").InnerText;
            methodTransferFile.filePath = xmlNode.SelectSingleNode("filePath").InnerText;
            // The table is built before any of the later children are read. A malformed
            // variableName block therefore throws before the source, destination or volume fields
            // are touched.
            methodTransferFile.transferDataTable = GenerateTransferFileDataTable(xmlNode);
            methodTransferFile.sourceLabware = xmlNode.SelectSingleNode("sourceLabware").InnerText;
            methodTransferFile.sourceWell = xmlNode.SelectSingleNode("sourceWell").InnerText;
            methodTransferFile.destinationLabware = xmlNode.SelectSingleNode("destinationLabware").InnerText;
            methodTransferFile.destinationWell = xmlNode.SelectSingleNode("destinationWell").InnerText;
            methodTransferFile.destVolume = xmlNode.SelectSingleNode("destVolume").InnerText;
            methodTransferFile.aspirateMixCount = xmlNode.SelectSingleNode("aspirateMixCount").InnerText;
            methodTransferFile.aspirateMixVolume = xmlNode.SelectSingleNode("aspirateMixVolume").InnerText;
            methodTransferFile.dispenseMixCount = xmlNode.SelectSingleNode("dispenseMixCount").InnerText;
            methodTransferFile.dispenseMixVolume = xmlNode.SelectSingleNode("dispenseMixVolume").InnerText;
            methodTransferFile.jump0Volume = xmlNode.SelectSingleNode("jump0Volume").InnerText;
            methodTransferFile.liquididText = xmlNode.SelectSingleNode("liquidid/text").InnerText;
            methodTransferFile.liquididValue = xmlNode.SelectSingleNode("liquidid/value").InnerText;
            methodTransferFile.armText = xmlNode.SelectSingleNode("arm/text").InnerText;
            methodTransferFile.armValue = xmlNode.SelectSingleNode("arm/value").InnerText;
            methodTransferFile.labwaretipText = xmlNode.SelectSingleNode("labwaretip/text").InnerText;
            methodTransferFile.labwaretipValue = xmlNode.SelectSingleNode("labwaretip/value").InnerText;
            // This parser reads a ChannelText child, whereas GenerateMethodSetChannel reads
            // ChannelArray. The same model-side name is backed by different XML element names.
            methodTransferFile.ChannelText = xmlNode.SelectSingleNode("ChannelText").InnerText;
            // XPath is case-sensitive. direction/Text and direction/Value need capitalised child
            // names, unlike the lower-case text/value pairs used elsewhere.
            methodTransferFile.directionText = xmlNode.SelectSingleNode("direction/Text").InnerText;
            methodTransferFile.directionValue = xmlNode.SelectSingleNode("direction/Value").InnerText;
            methodTransferFile.changeToTipValue = xmlNode.SelectSingleNode("changeToTipValue").InnerText;
            methodTransferFile.transferModelValue = xmlNode.SelectSingleNode("transferModelValue").InnerText;
            return methodTransferFile;
        }

        //生成转移方法中的数据集
        public DataTable GenerateTransferFileDataTable(XmlNode xmlNode)
        {
            // Only direct variableName children of the given node are selected. Each becomes one
            // column, and their child elements supply the column's cells in document order.
            XmlNodeList variableNameNodes = xmlNode.SelectNodes("variableName");
            DataTable transferFileTable = new DataTable();
            // A column is added for each variableName node found; its name comes from the node's
            // name attribute.
            foreach (XmlNode singleNode in variableNameNodes)
            {
                DataColumn dataColumn = new DataColumn();
                // The name attribute must exist on each variableName node, otherwise
                // Attributes["name"] is null and .Value throws. DataColumnCollection.Add throws
                // DuplicateNameException if two nodes share a name.
                dataColumn.ColumnName = singleNode.Attributes["name"].Value;
                transferFileTable.Columns.Add(dataColumn);
            }
            // The row count comes only from the first variableName node, so at least one such node
            // is required. Example: nodes "Source" and "Volume", each with three children, give
            // two columns and three rows.
            for (int i = 0; i < variableNameNodes[0].ChildNodes.Count; i++)
            {
                DataRow dataRow = transferFileTable.NewRow();
                for (int j = 0; j < variableNameNodes.Count; j++)
                {
                    // Cell j of row i is the i-th child of the j-th node. This relies on columns
                    // having been added in the same order as variableNameNodes. Any node with
                    // fewer children than the first makes ChildNodes[i] null and throws.
                    dataRow[j] = variableNameNodes[j].ChildNodes[i].InnerText;
                }
                // A row is attached only after all of its cells are filled. A failure part-way
                // through leaves no half-filled row in the table, and the exception propagates to
                // the caller.
                transferFileTable.Rows.Add(dataRow);
            }
            return transferFileTable;
        }

        //更新方法list
        public string UpdateMethodListItemContent(MethodGripTransport methodGripTransport)
        {
            // The fields are the arm, the source and destination lattice positions, and the
            // gripper position, all taken from their Text halves.
            return "参数：{臂:" + methodGripTransport.armText + "}" + "{从台面位置:" + methodGripTransport.sourceLatticeText + "}" + "{移动到台面位置:" + methodGripTransport.destinationLatticeText + "}" + "{抓手抓位置:" + methodGripTransport.gripModelText + "}";
        }

        //从Xml节点中获取模型
        public MethodGripTransport GenerateMethodGripTransport(XmlNode xmlNode)
        {
            MethodGripTransport methodGripTransport = new MethodGripTransport();
            methodGripTransport.isrun = xmlNode.SelectSingleNode("isrun").InnerText;
            methodGripTransport.status = xmlNode.SelectSingleNode("status").InnerText;
            methodGripTransport.name = xmlNode.SelectSingleNode("name").InnerText;
            methodGripTransport.label = xmlNode.SelectSingleNode("label").InnerText;
            methodGripTransport.armText = xmlNode.SelectSingleNode("arm/text").InnerText;
            methodGripTransport.armValue = xmlNode.SelectSingleNode("arm/value").InnerText;
            // Lattice positions are read as text/value pairs like the other selectors. Only the
            // text halves feed the display line.
            methodGripTransport.sourceLatticeText = xmlNode.SelectSingleNode("sourceLattice/text").InnerText;
            methodGripTransport.sourceLatticeValue = xmlNode.SelectSingleNode("sourceLattice/value").InnerText;
            methodGripTransport.destinationLatticeText = xmlNode.SelectSingleNode("destinationLattice/text").InnerText;
            methodGripTransport.destinationLatticeValue = xmlNode.SelectSingleNode("destinationLattice/value").InnerText;
            methodGripTransport.gripModelText = xmlNode.SelectSingleNode("gripModel/text").InnerText;
            methodGripTransport.gripModelValue = xmlNode.SelectSingleNode("gripModel/value").InnerText;
            return methodGripTransport;
        }

        //更新方法list
        public string UpdateMethodListItemContent(MethodMixing methodMixing)
        {
            // The mix line omits volume even though the model carries mix volume and count,
            // matching the template without a volume field.
            return "参数：{台面位置:" + methodMixing.positionText + "}" + "{臂:" + methodMixing.armText + "}" + "{吸头:" + methodMixing.labwaretipText + "}" + "{孔位:" + methodMixing.wellarray + "}" + "{液体参数：" + methodMixing.liquididText + "}";
        }

        //从Xml节点中获取模型
        public MethodMixing GenerateMethodMixing(XmlNode xmlNodeMixing)
        {
            MethodMixing methodMixing = new MethodMixing();
            methodMixing.isrun = xmlNodeMixing.SelectSingleNode("isrun").InnerText;
            methodMixing.status = xmlNodeMixing.SelectSingleNode("status").InnerText;
            methodMixing.name = xmlNodeMixing.SelectSingleNode("name").InnerText;
            methodMixing.label = xmlNodeMixing.SelectSingleNode("label").InnerText;
            methodMixing.labwareText = xmlNodeMixing.SelectSingleNode("labware/text").InnerText;
            methodMixing.labwareValue = xmlNodeMixing.SelectSingleNode("labware/value").InnerText;
            methodMixing.positionText = xmlNodeMixing.SelectSingleNode("position/text").InnerText;
            methodMixing.positionValue = xmlNodeMixing.SelectSingleNode("position/value").InnerText;
            methodMixing.armText = xmlNodeMixing.SelectSingleNode("arm/text").InnerText;
            methodMixing.armValue = xmlNodeMixing.SelectSingleNode("arm/value").InnerText;
            methodMixing.labwaretipText = xmlNodeMixing.SelectSingleNode("labwaretip/text").InnerText;
            methodMixing.labwaretipValue = xmlNodeMixing.SelectSingleNode("labwaretip/value").InnerText;
            methodMixing.wellarray = xmlNodeMixing.SelectSingleNode("wellarray").InnerText;
            // mixvolume and mixcount are required children that are stored but not displayed.
            methodMixing.mixvolume = xmlNodeMixing.SelectSingleNode("mixvolume").InnerText;
            methodMixing.mixcount = xmlNodeMixing.SelectSingleNode("mixcount").InnerText;
            methodMixing.liquididText = xmlNodeMixing.SelectSingleNode("liquidid/text").InnerText;
            methodMixing.liquididValue = xmlNodeMixing.SelectSingleNode("liquidid/value").InnerText;

            return methodMixing;
        }

        //更新方法list
        public string UpdateMethodListItemContent(MethodPauseMove methodPauseMove)
        {
            // The pause line shows the pause duration and prompt message as raw strings. The
            // labware pair is read by the parser but left out of this line.
            return "参数：{台面位置:" + methodPauseMove.positionText + "}" + "{臂:" + methodPauseMove.armText + "}" + "{吸头:" + methodPauseMove.labwaretipText + "}" + "{暂停时长:" + methodPauseMove.pauseTime + "}" + "{提示消息：" + methodPauseMove.pauseTipInfo + "}";
        }

        //从Xml节点中获取模型
        public MethodPauseMove GenerateMethodPauseMove(XmlNode xmlNode)
        {
            MethodPauseMove methodPauseMove = new MethodPauseMove();
            methodPauseMove.isrun = xmlNode.SelectSingleNode("isrun").InnerText;
            methodPauseMove.status = xmlNode.SelectSingleNode("status").InnerText;
            methodPauseMove.name = xmlNode.SelectSingleNode("name").InnerText;
            methodPauseMove.label = xmlNode.SelectSingleNode("label").InnerText;
            methodPauseMove.labwareText = xmlNode.SelectSingleNode("labware/text").InnerText;
            methodPauseMove.labwareValue = xmlNode.SelectSingleNode("labware/value").InnerText;
            methodPauseMove.positionText = xmlNode.SelectSingleNode("position/text").InnerText;
            methodPauseMove.positionValue = xmlNode.SelectSingleNode("position/value").InnerText;
            methodPauseMove.armText = xmlNode.SelectSingleNode("arm/text").InnerText;
            methodPauseMove.armValue = xmlNode.SelectSingleNode("arm/value").InnerText;
            methodPauseMove.labwaretipText = xmlNode.SelectSingleNode("labwaretip/text").InnerText;
            methodPauseMove.labwaretipValue = xmlNode.SelectSingleNode("labwaretip/value").InnerText;
            // pauseTime stays a string, so no unit or range is enforced at this point.
            methodPauseMove.pauseTime = xmlNode.SelectSingleNode("pauseTime").InnerText;
            methodPauseMove.pauseTipInfo = xmlNode.SelectSingleNode("pauseTipInfo").InnerText;


            return methodPauseMove;
        }

        //更新方法list
        public string UpdateMethodListItemContent(MethodShaker methodShaker)
        {
            // The line has two labelled groups, shaking and heating. The on/off switches
            // turnOnShaker and turnOnWarm are not shown, so a disabled heater still displays its
            // temperature and time.
            return "振荡参数：{转速:" + methodShaker.shakerSpeed + "}" + "{方向:" + methodShaker.shakerDirectionText + "}" + "{时长:" + methodShaker.shakerTime + "}" + "加热参数：{温度:" + methodShaker.warmTemperature + "}" + "{时长：" + methodShaker.warmTime + "}";
        }

        //从Xml节点中获取模型
        public MethodShaker GenerateMethodShaker(XmlNode xmlNode)
        {
            MethodShaker methodShaker = new MethodShaker();
            methodShaker.isrun = xmlNode.SelectSingleNode("isrun").InnerText;
            methodShaker.status = xmlNode.SelectSingleNode("status").InnerText;
            methodShaker.name = xmlNode.SelectSingleNode("name").InnerText;
            methodShaker.label = xmlNode.SelectSingleNode("label").InnerText;
            methodShaker.turnOnShaker = xmlNode.SelectSingleNode("turnOnShaker").InnerText;
            methodShaker.shakerSpeed = xmlNode.SelectSingleNode("shakerSpeed").InnerText;
            // Unlike the nested text/value pairs elsewhere, the shaker direction is stored as two
            // sibling elements, shakerDirectionText and shakerDirectionValue.
            methodShaker.shakerDirectionText = xmlNode.SelectSingleNode("shakerDirectionText").InnerText;
            methodShaker.shakerDirectionValue = xmlNode.SelectSingleNode("shakerDirectionValue").InnerText;
            methodShaker.shakerTime = xmlNode.SelectSingleNode("shakerTime").InnerText;
            methodShaker.turnOnWarm = xmlNode.SelectSingleNode("turnOnWarm").InnerText;
            methodShaker.warmTemperature = xmlNode.SelectSingleNode("warmTemperature").InnerText;
            methodShaker.warmTime = xmlNode.SelectSingleNode("warmTime").InnerText;

            return methodShaker;
        }

        //更新方法list
        public string UpdateMethodListItemContent(MethodHome methodHome)
        {
            // Inserts the step name in braces between the fixed prefix and description. Example:
            // name "Home1" gives 复位：{Home1}设备回到初始化为零的位置.
            return "复位：" + "{" + methodHome.name + "}" + "设备回到初始化为零的位置";
        }

        //从Xml节点中获取模型
        public MethodHome GenerateMethodHome(XmlNode xmlNode)
        {
            MethodHome methodHome = new MethodHome();
            methodHome.isrun = xmlNode.SelectSingleNode("isrun").InnerText;
            methodHome.status = xmlNode.SelectSingleNode("status").InnerText;
            methodHome.name = xmlNode.SelectSingleNode("name").InnerText;
            methodHome.label = xmlNode.SelectSingleNode("label").InnerText;
            return methodHome;
        }

        //更新方法list
        public string UpdateMethodListItemContent(MethodRemark methodRemark)
        {
            // Only the remark text is shown, wrapped in braces after the remark prefix.
            return "备注：" + "{" + methodRemark.remark + "}";
        }

        //从Xml节点中获取模型
        public MethodRemark GenerateMethodRemark(XmlNode xmlNode)
        {
            MethodRemark methodRemark = new MethodRemark();
            methodRemark.isrun = xmlNode.SelectSingleNode("isrun").InnerText;
            methodRemark.status = xmlNode.SelectSingleNode("status").InnerText;
            methodRemark.name = xmlNode.SelectSingleNode("name").InnerText;
            methodRemark.label = xmlNode.SelectSingleNode("label").InnerText;
            methodRemark.remark = xmlNode.SelectSingleNode("remark").InnerText;
            return methodRemark;
        }

        /// <summary>
        /// 更新拍照方法内容
        /// </summary>
        /// <param name="methodTakePhoto"></param>
        /// <returns></returns>
        public string UpdateMethodListItemContent(MethodTakePhoto methodTakePhoto)
        {
            // Both flags are compared with 1 only: 1 maps to the manual wording and any other
            // value to the automatic one. Example: ismanualconfig 0 and choicemode 1 give
            // automatic configuration and manual picking. "mm" is appended to the gap value as
            // given.
            return "拍照参数：{参数模式：" + (methodTakePhoto.ismanualconfig == 1 ? "手动配置" : "自动配置") + "}{菌名：" + methodTakePhoto.bacteriaids + "}{菌间隙：" + methodTakePhoto.gapvalue + "mm}" + "{挑选方式：" + (methodTakePhoto.choicemode == 1 ? "手工" : "自动") + "}";
        }

        /// <summary>
        /// 从Xml节点中获取拍照模型
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <returns></returns>
        public MethodTakePhoto GenerateMethodTakePhoto(XmlNode xmlNode)
        {
            MethodTakePhoto methodTakePhoto = new MethodTakePhoto();
            methodTakePhoto.isrun = xmlNode.SelectSingleNode("isrun").InnerText;
            methodTakePhoto.status = xmlNode.SelectSingleNode("status").InnerText;
            methodTakePhoto.name = xmlNode.SelectSingleNode("name").InnerText;
            methodTakePhoto.label = xmlNode.SelectSingleNode("label").InnerText;
            // Convert.ToInt32 throws FormatException when the text is empty or not an integer, so
            // ismanualconfig and choicemode must hold whole numbers.
            methodTakePhoto.ismanualconfig = Convert.ToInt32(xmlNode.SelectSingleNode("ismanualconfig").InnerText);
            methodTakePhoto.bacteriaids = xmlNode.SelectSingleNode("bacteriaids").InnerText;
            // paramfilepath is the one optional child in this class. When it is absent the field
            // becomes an empty string instead of throwing. SelectSingleNode is evaluated twice
            // when the child is present.
            methodTakePhoto.paramfilepath = xmlNode.SelectSingleNode("paramfilepath") == null ? "" : xmlNode.SelectSingleNode("paramfilepath").InnerText;
            methodTakePhoto.gapvalue = xmlNode.SelectSingleNode("gapvalue").InnerText;
            methodTakePhoto.choicemode = Convert.ToInt32(xmlNode.SelectSingleNode("choicemode").InnerText);
            return methodTakePhoto;
        }

        //更新方法list
        public string UpdateMethodListItemContent(MethodChoice methodChoice)
        {
            // The tip field is labelled here as a picking head, and the colony text comes from the
            // bacteria pair.
            return "参数：{台面位置:" + methodChoice.positionText + "}" + "{臂:" + methodChoice.armText + "}"
                + "{挑菌头:" + methodChoice.labwaretipText + "}"
                + "{菌落:" + methodChoice.bacteriaText + "}";
        }

        //从Xml节点中获取模型
        public MethodChoice GenerateMethodChoice(XmlNode xmlNodeChoice)
        {
            MethodChoice methodChoice = new MethodChoice();
            methodChoice.isrun = xmlNodeChoice.SelectSingleNode("isrun").InnerText;
            methodChoice.status = xmlNodeChoice.SelectSingleNode("status").InnerText;
            methodChoice.name = xmlNodeChoice.SelectSingleNode("name").InnerText;
            methodChoice.label = xmlNodeChoice.SelectSingleNode("label").InnerText;
            methodChoice.labwareText = xmlNodeChoice.SelectSingleNode("labware/text").InnerText;
            methodChoice.labwareValue = xmlNodeChoice.SelectSingleNode("labware/value").InnerText;
            methodChoice.positionText = xmlNodeChoice.SelectSingleNode("position/text").InnerText;
            methodChoice.positionValue = xmlNodeChoice.SelectSingleNode("position/value").InnerText;
            methodChoice.armText = xmlNodeChoice.SelectSingleNode("arm/text").InnerText;
            methodChoice.armValue = xmlNodeChoice.SelectSingleNode("arm/value").InnerText;
            methodChoice.labwaretipText = xmlNodeChoice.SelectSingleNode("labwaretip/text").InnerText;
            methodChoice.labwaretipValue = xmlNodeChoice.SelectSingleNode("labwaretip/value").InnerText;
            // bacteria is another text/value pair. Only bacteriaText reaches the display line.
            methodChoice.bacteriaText = xmlNodeChoice.SelectSingleNode("bacteria/text").InnerText;
            methodChoice.bacteriaValue = xmlNodeChoice.SelectSingleNode("bacteria/value").InnerText;
            return methodChoice;
        }

        //更新方法list
        public string UpdateMethodListItemContent(MethodCoating methodCoating)
        {
            // Shows the colony before the coating mode, the reverse of the order in which the
            // parser reads them.
            return "参数：{台面位置:" + methodCoating.positionText + "}" + "{臂:" + methodCoating.armText + "}" + "{菌落:" + methodCoating.bacteriaText + "}" + "{涂布方式:" + methodCoating.coatingmodeText + "}";
        }

        //从Xml节点中获取模型
        public MethodCoating GenerateMethodCoating(XmlNode xmlNodeCoating)
        {
            MethodCoating methodCoating = new MethodCoating();
            methodCoating.isrun = xmlNodeCoating.SelectSingleNode("isrun").InnerText;
            methodCoating.status = xmlNodeCoating.SelectSingleNode("status").InnerText;
            methodCoating.name = xmlNodeCoating.SelectSingleNode("name").InnerText;
            methodCoating.label = xmlNodeCoating.SelectSingleNode("label").InnerText;
            methodCoating.labwareText = xmlNodeCoating.SelectSingleNode("labware/text").InnerText;
            methodCoating.labwareValue = xmlNodeCoating.SelectSingleNode("labware/value").InnerText;
            methodCoating.positionText = xmlNodeCoating.SelectSingleNode("position/text").InnerText;
            methodCoating.positionValue = xmlNodeCoating.SelectSingleNode("position/value").InnerText;
            methodCoating.armText = xmlNodeCoating.SelectSingleNode("arm/text").InnerText;
            methodCoating.armValue = xmlNodeCoating.SelectSingleNode("arm/value").InnerText;
            // The coating mode is a text/value pair; its text half becomes the last field of the
            // display line.
            methodCoating.coatingmodeText = xmlNodeCoating.SelectSingleNode("coatingmode/text").InnerText;
            methodCoating.coatingmodeValue = xmlNodeCoating.SelectSingleNode("coatingmode/value").InnerText;
            methodCoating.bacteriaText = xmlNodeCoating.SelectSingleNode("bacteria/text").InnerText;
            methodCoating.bacteriaValue = xmlNodeCoating.SelectSingleNode("bacteria/value").InnerText;
            return methodCoating;
        }

        //更新方法list
        public string UpdateMethodListItemContent(MethodCoatingFile methodCoatingFile)
        {
            // The same source/destination layout as the transfer-file line, minus volume, liquid
            // and tip fields, with the bacteria name appended.
            return "参数：{文件路径:" + methodCoatingFile.filePath
                + "}{源板列:" + methodCoatingFile.sourceLabware
                + "}{源孔列:" + methodCoatingFile.sourceWell
                + "}{目标板列:" + methodCoatingFile.destinationLabware
                + "}{目标孔列:" + methodCoatingFile.destinationWell + "}" + "{菌名:" + methodCoatingFile.bacteriaText + "}";
        }

        //从Xml节点中获取模型
        public MethodCoatingFile GenerateMethodCoatingFile(XmlNode xmlNode)
        {
            MethodCoatingFile methodCoatingFile = new MethodCoatingFile();
            methodCoatingFile.isrun = xmlNode.SelectSingleNode("isrun").InnerText;
            methodCoatingFile.status = xmlNode.SelectSingleNode("status").InnerText;
            methodCoatingFile.name = xmlNode.SelectSingleNode("name").InnerText;
            methodCoatingFile.label = xmlNode.SelectSingleNode("label").InnerText;
            methodCoatingFile.filePath = xmlNode.SelectSingleNode("filePath").InnerText;
            // Reuses the transfer-file table builder, so a coating-file element must carry the
            // same variableName column layout, with at least one node.
            methodCoatingFile.transferDataTable = GenerateTransferFileDataTable(xmlNode);
            methodCoatingFile.sourceLabware = xmlNode.SelectSingleNode("sourceLabware").InnerText;
            methodCoatingFile.sourceWell = xmlNode.SelectSingleNode("sourceWell").InnerText;
            methodCoatingFile.destinationLabware = xmlNode.SelectSingleNode("destinationLabware").InnerText;
            methodCoatingFile.destinationWell = xmlNode.SelectSingleNode("destinationWell").InnerText;
            methodCoatingFile.bacteriaText = xmlNode.SelectSingleNode("bacteria/text").InnerText;
            methodCoatingFile.bacteriaValue = xmlNode.SelectSingleNode("bacteria/value").InnerText;
            return methodCoatingFile;
        }

        //更新方法list
        public string UpdateMethodListItemContent(MethodCoatingReport methodCoatingReport)
        {
            // Shows the path, file name and suffix. The report column list is not included in the
            // line.
            return "参数：{文件路径:" + methodCoatingReport.filePath + "}{文件名：" + methodCoatingReport.fileName + "}{文件后缀：" + methodCoatingReport.filePostfix + "}";
        }

        //从Xml节点中获取模型
        public MethodCoatingReport GenerateMethodCoatingReport(XmlNode xmlNode)
        {
            MethodCoatingReport methodCoatingReport = new MethodCoatingReport();
            methodCoatingReport.isrun = xmlNode.SelectSingleNode("isrun").InnerText;
            methodCoatingReport.status = xmlNode.SelectSingleNode("status").InnerText;
            methodCoatingReport.name = xmlNode.SelectSingleNode("name").InnerText;
            methodCoatingReport.label = xmlNode.SelectSingleNode("label").InnerText;
            methodCoatingReport.filePath = xmlNode.SelectSingleNode("filePath").InnerText;
            // The column list is built before filePostfix and fileName are read, so a bad ListName
            // block throws first.
            methodCoatingReport.reportColumns = GenerateReportColumnList(xmlNode);
            methodCoatingReport.filePostfix = xmlNode.SelectSingleNode("filePostfix").InnerText;
            methodCoatingReport.fileName = xmlNode.SelectSingleNode("fileName").InnerText;
            return methodCoatingReport;
        }

        /// <summary>
        /// 生成ReportColumn列表
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <returns></returns>
        private List<ReportColumn> GenerateReportColumnList(XmlNode xmlNode)
        {
            List<ReportColumn> reportColumnList = new List<ReportColumn>();
            XmlNodeList listNameNodes = xmlNode.SelectNodes("ListName");
            // Expects at least three direct ListName children, used by position as id, name and
            // short-name lists; any beyond the third are ignored. The item count comes from the
            // first list. Example: three lists of two children each give two ReportColumn entries.
            for (int i = 0; i < listNameNodes[0].ChildNodes.Count; i++)
            {
                ReportColumn reportcolumn = new ReportColumn();
                // Entry i takes the i-th child of each of the three lists. The second and third
                // lists need at least as many children as the first, or ChildNodes[i] is null and
                // reading InnerText throws.
                reportcolumn.reportcolumn_id = listNameNodes[0].ChildNodes[i].InnerText;
                reportcolumn.reportcolumn_name = listNameNodes[1].ChildNodes[i].InnerText;
                reportcolumn.reportcolumn_sname = listNameNodes[2].ChildNodes[i].InnerText;
                reportColumnList.Add(reportcolumn);
            }
            return reportColumnList;
        }

        /// <summary>
        /// 将数组转化为字符串
        /// </summary>
        /// <param name="arrayString"></param>
        /// <returns></returns>
        public string TransferToStringFromArray(string[] arrayString)
        {
            // Joins the items with commas by appending each item plus a comma, then dropping the
            // last character. Example: ["1","2","3"] builds "1,2,3," and returns "1,2,3". A null
            // array throws when foreach starts.
            string content = string.Empty;
            foreach (string arrayItem in arrayString)
            {
                content = content + arrayItem + ",";
            }

            // Guards the trim for an empty array, which leaves content empty and returns "". An
            // array holding one empty string builds "," and also returns "".
            if (content.Length > 0)
                content = content.Substring(0, content.Length - 1);

            return content;
        }

        /// <summary>
        /// 将字符串转换为数组
        /// </summary>
        /// <param name="ChannelString"></param>
        /// <returns></returns>
        public string[] TransferToArrayFromString(string ChannelString)
        {
            // Splits on every comma, keeping empty entries. "1,2,3" gives three items, while ""
            // gives one empty item rather than an empty array. An empty array therefore does not
            // round-trip through TransferToStringFromArray and back, and items containing commas
            // split apart.
            return ChannelString.Split(',');
        }
    }
}
