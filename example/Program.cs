// Reads a saved method file and prints, for each step, its number, name and summary line, and
// what the step's check reports. Usage: dotnet run --project example -- <method.xml> [database file]
using System;
using System.Xml;
using XCore;
using XImagingXhandler.XDAL;

if (args.Length < 1)
{
    Console.WriteLine("usage: dotnet run --project example -- <method.xml> [database file]");
    // The non-zero exit code tells the shell that no file was given.
    return 1;
}
SqliteHelper.ConnectionString = "Data Source=" + (args.Length > 1 ? args[1] : "xhandler.db");
// The test for this call shows that with 1 it returns the seeded row.
SoftwareInformation software = new SoftwareInformationBll().GetSoftwareInformationData(1);
Console.WriteLine(software.software_name + " " + software.software_version);

MethodFrame frame = new MethodFrame();
MethodListBll methodList = new MethodListBll();
XmlDocument document = new XmlDocument();
document.Load(args[0]);
// "*" selects only the child elements of the root, in document order, so text and comment nodes
// are never visited.
foreach (XmlNode node in document.DocumentElement.SelectNodes("*"))
{
    // Each step element must have a name child. getNumByMethodName returns -1 for a name it does
    // not know, and -1 falls through to the default branch.
    string name = node.SelectSingleNode("name").InnerText;
    int number = methodList.getNumByMethodName(name);
    MethodBase step;
    MethodPropertyInfo check = null;
    switch (number)
    {
        case 2: step = frame.GenerateMethodAspirate(node); break;
        case 3: step = frame.GenerateMethodDispense(node); break;
        case 4: step = frame.GenerateMethodRemark(node); break;
        case 5: step = frame.GenerateMethodTransferFile(node); check = new TransferFileBll().CheckProperty((MethodTransferFile)step); break;
        case 6: step = frame.GenerateMethodGripTransport(node); break;
        case 7: step = frame.GenerateMethodHome(node); break;
        case 8: step = frame.GenerateMethodMixing(node); break;
        case 9: step = frame.GenerateMethodSetChannel(node); check = new SetChannelBll().CheckProperty((MethodSetChannel)step); break;
        case 10: step = frame.GenerateMethodLoadTips(node); check = new LoadTipsBll().CheckProperty((MethodLoadTips)step); break;
        case 11: step = frame.GenerateMethodUnLoadTips(node); check = new UnloadTipsBll().CheckProperty((MethodUnloadTips)step); break;
        case 13: step = frame.GenerateMethodLoop(node); check = new LoopBll().CheckProperty((MethodLoop)step); break;
        case 14: step = frame.GenerateMethodPauseMove(node); break;
        case 15: step = frame.GenerateMethodShaker(node); break;
        case 19: step = frame.GenerateMethodTakePhoto(node); check = new TakePhotoBll().CheckProperty((MethodTakePhoto)step); break;
        case 20: step = frame.GenerateMethodChoice(node); break;
        case 21: step = frame.GenerateMethodCoating(node); break;
        case 22: step = frame.GenerateMethodCoatingFile(node); break;
        case 23: step = frame.GenerateMethodCoatingReport(node); break;
        // Unknown names (-1) and any number not listed above are reported, and continue moves on
        // to the next element.
        default:
            Console.WriteLine(number + " " + name + " (step kind not known here, skipped)");
            continue;
    }
    // The dynamic cast makes overload resolution happen at run time on the step's actual class, so
    // the overload for MethodAspirate, MethodLoop and so on is picked instead of one for
    // MethodBase.
    Console.WriteLine(number + " " + name + " " + frame.UpdateMethodListItemContent((dynamic)step));
    // A check line is printed only when the check named a property. The tips text and the name are
    // joined with no separator.
    if (check != null && check.property_name_info != null)
    {
        Console.WriteLine("    " + check.property_tips_info + check.property_name_info);
    }
}
return 0;
