// Example: prints the wanted fields of each line of an SMTP/IIS log file.
//   SmtpLogFields /log: FILE /fields: c-ip|cs-method
using System;
using TALDAREN.Utils;

class SmtpLogFields
{
    static int Main(string[] args)
    {
        CmdLineHelper cmd = new CmdLineHelper(args, "/log:/fields:", true);
        string sLog = cmd.GetStr(cmd.FindDirective("/log:"));
        string sFields = cmd.GetStr(cmd.FindDirective("/fields:"), "date|time|c-ip");
        if (sLog == "")
        {
            Console.Error.WriteLine("usage: SmtpLogFields /log: FILE [/fields: FIELD|FIELD...]");
            return 1;
        }

        SmtpLogHelper log = new SmtpLogHelper(
            delegate(string sDefinedFields) { return true; },
            delegate(string[] sFieldsArr, int iStatus, int iFieldStatus)
            {
                Console.WriteLine(String.Join("\t", sFieldsArr));
                return true;
            });
        log.ProcessLog(sLog, sFields);
        return 0;
    }
}
