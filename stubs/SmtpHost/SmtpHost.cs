// STAND-IN: a plain replacement for the part of Exchange's SMTP service that calls the
// XE-Filter sink. For each IPv4 address on the command line it calls the sink as the
// service does for an inbound command, prints whether the session went on or was
// dropped, then has the sink write its connection log.
using System;
using System.Runtime.InteropServices;

using Microsoft.Exchange.Transport.EventInterop;
using TALDAREN.Sinks;

class SmtpHost
{
    static int Main(string[] args)
    {
        IPCo sink = new IPCo();
        foreach (string sIP in args)
        {
            try
            {
                // not being Exchange, the host passes no COM context
                ((ISmtpInCommandSink)sink).OnSmtpInCommand(null, null, new MailMsg(sIP), null);
                Console.WriteLine("{0}: session goes on", sIP);
            }
            catch (COMException e)
            {
                Console.WriteLine("{0}: session dropped ({1})", sIP, e.Message);
            }
        }
        sink.TimerTick(null);
        return 0;
    }
}
