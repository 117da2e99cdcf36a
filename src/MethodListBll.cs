/*
 * Translates between step names in a method library and numeric step codes, and reads method lists
 * from the database layer and from file names in a folder. getNumByMethodName accepts either a
 * Chinese display name or an internal "Method_…" name and returns its code. getNameByMethodNum
 * maps a code back to one Chinese display name, so getNumByMethodName(getNameByMethodNum(n)) gives
 * back n for every code from 0 to 23. GenerateMethodNamesByBaseMethodPath derives names from the
 * file names on disk without reading the files.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using XImagingXhandler.XDAL;
namespace XCore
{
    public class MethodListBll
    {
        /// <summary>
        /// Each instance creates its own database accessor, and GetMethodListInfo returns that
        /// accessor's result unchanged.
        /// </summary>
        private GetOrSetMethoddb getOrSetMethoddb = new GetOrSetMethoddb();
        public ObservableCollection<Method> GetMethodListInfo()
        {
            return getOrSetMethoddb.GetMethodFromdb();
        }
        public int IsNestOverTwo(int index)
        {
            return 0;
        }
        /// <summary>
        /// 方法库方法映射为方法编号
        /// </summary>
        /// <param name="methodName"></param>
        /// <returns></returns>
        public int getNumByMethodName(string methodName)
        {
            // Matching is exact and case-sensitive, so "Start" or a name with trailing spaces
            // falls through to default. Each code accepts at least two spellings. The codes are
            // not in case order: "结束"/"Method_End" is 1 but is listed after 16.
            switch (methodName)
            {
                case "开始":
                // The internal start name is lower-case "start" and has no "Method_" prefix.
                case "start":
                    return 0;
                
                case "吸液":
                case "Method_Aspirate":
                    return 2;
                
                case "排液":
                case "Method_Dispense":
                    return 3;

                case "备注":
                case "Method_Remark":
                    return 4;

                case "文件":
                case "Method_TransferFile":
                    return 5;

                case "抓板转移":
                case "Method_GripTransport":
                    return 6;

                case "复位":
                case "Method_Home":
                    return 7;

                case "混合":
                case "Method_Mixing":
                    return 8;

                case "设置通道":
                case "Method_SetChannel":
                    return 9;

                // Both Chinese spellings map to 10, but getNameByMethodNum returns only "安装吸头". A
                // step named "安装枪头" therefore comes back under the other spelling after a round
                // trip; codes 10 and 11 behave the same way.
                case "安装枪头":
                case "安装吸头":
                case "Method_LoadTips":
                    return 10;
               
                case "卸载枪头":
                case "卸载吸头":
                case "Method_UnLoadTips":
                    return 11;

                case "组合":
                case "Method_Group":
                    return 12;

                case "开始循环":
                case "Method_Loop":
                    return 13;

                case "暂停":
                case "Method_PauseMove":
                    return 14;

                case "振荡":
                case "Method_Shaker":
                    return 15;

                case "温控":
                case "Method_Warmer":
                    return 16;

                case "结束":
                case "Method_End":
                    return 1;

                case "结束循环":
                case "Method_EndLoop":
                    return 17;

                case "结束组合":
                case "Method_EndGroup":
                    return 18;

                case "拍照":
                case "Method_TakePhoto":
                    return 19;


                case "挑选":
                case "Method_Choice":
                    return 20;


                case "涂布":
                case "Method_Coating":
                    return 21;


                case "涂布文件":
                case "Method_CoatingFile":
                    return 22;


                case "涂布报告":
                case "Method_CoatingReport":
                    return 23;
                // -1 marks an unrecognized name, and a null string also lands here because a
                // string switch sends null to default. Callers must check for -1 before using the
                // code.
                default:
                    return -1;
            }
        }
        /// <summary>
        /// 方法编号映射为方法库方法
        /// </summary>
        /// <param name="methodNum"></param>
        /// <returns></returns>
        public string getNameByMethodNum(int methodNum)
        {
            // This method returns only the Chinese display name, never the "Method_" form.
            switch (methodNum)
            {
                case 0:
                    return "开始";
               
                case 2:
                    return "吸液";
             
                case 3:
                    return "排液";
             
                case 4:
                    return "备注";
                
                case 5:
                    return "文件";
                
                case 6:
                    return "抓板转移";
        
                case 7:
                    return "复位";
             
                case 8:
                    return "混合";
                
                case 9:
                    return "设置通道";
             
                case 10:
                    return "安装吸头";
            
                case 11:
                    return "卸载吸头";
           
                case 12:
                    return "组合";
                
                case 13:
                    return "开始循环";
                
                case 14:
                    return "暂停";

                case 15:
                    return "振荡";

                case 16:
                    return "温控";
            
                case 1:
                    return "结束";

                case 17:
                    return "结束循环";
                case 18:
                    return "结束组合";
                case 19:
                    return "拍照";
                case 20:
                    return "挑选";
                case 21:
                    return "涂布";
                case 22:
                    return "涂布文件";
                case 23:
                    return "涂布报告";
                
                // Any code outside 0–23, including -1 from getNumByMethodName, yields an empty
                // string rather than null.
                default:
                    return "";
            }
        }
        public List<string> GenerateMethodNamesByBaseMethodPath(string basePath)
        {
            List<string> methodList = new List<string>();
            // GetFiles lists only the files directly inside basePath, not those in subfolders. It
            // does not guarantee any order, so the returned list follows whatever order the file
            // system reports.
            string[] filePaths = Directory.GetFiles(basePath);
            foreach (var item in filePaths)
            {
                // Takes the text after the last separator and drops the final four characters,
                // which assumes a four-character extension such as ".xml". For "/m/Mix.xml"
                // (length 10, separator at index 2) the start is 3 and the length is 10 - 2 - 5 =
                // 3, giving "Mix".
                string filename = item.Substring(item.LastIndexOf(Path.DirectorySeparatorChar) + 1, item.Length - item.LastIndexOf(Path.DirectorySeparatorChar) - 5);
                methodList.Add(filename);
            }
            return methodList;
        }
    }
}
