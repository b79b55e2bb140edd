// STAND-IN: a plain replacement for the part of Exchange's SMTP service that calls the
// XE-Filter sink. For each IPv4 address on the command line it calls the sink as the
// service does for an inbound command, prints whether the session went on or was
// dropped, then has the sink write its connection log. With no addresses on the command
// line it runs as the service does: it reads addresses from standard input, one a line,
// until the input ends, while the sink watches the manager's signal files and writes its
// log on its timer.
using System;
using System.Runtime.InteropServices;

using Microsoft.Exchange.Transport.EventInterop;
using TALDAREN.Sinks;

class SmtpHost
{
    static IPCo m_Sink;

    static int Main(string[] args)
    {
        foreach (string sIP in args)
        {
            Connect(sIP);
        }
        if (args.Length == 0)
        {
            string sLine;
            while ((sLine = Console.ReadLine()) != null)
            {
                if (sLine.Trim().Length > 0) { Connect(sLine.Trim()); }
            }
        }
        if (m_Sink != null) { m_Sink.TimerTick(null); }
        return 0;
    }

    static void Connect(string sIP)
    {
        // like the service, the sink is created when the first command comes in
        if (m_Sink == null) { m_Sink = new IPCo(); }
        try
        {
            // not being Exchange, the host passes no COM context
            ((ISmtpInCommandSink)m_Sink).OnSmtpInCommand(null, null, new MailMsg(sIP), null);
            Console.WriteLine("{0}: session goes on", sIP);
        }
        catch (COMException e)
        {
            Console.WriteLine("{0}: session dropped ({1})", sIP, e.Message);
        }
        catch (Exception e)
        {
            Console.WriteLine("{0}: sink error ({1})", sIP, e.Message);
        }
    }
}
