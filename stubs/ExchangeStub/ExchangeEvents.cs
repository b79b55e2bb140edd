// STAND-IN: a plain replacement for the interop types of Exchange's SMTP event sinks
// (Microsoft.Exchange.Transport.EventInterop / EventWrappers), which only the mail
// server ships. It holds just the members that the sink TALDAREN.Sinks.IPCo calls.
using System;

namespace Microsoft.Exchange.Transport.EventInterop
{
    /// <summary>
    /// A sink that the SMTP service calls for each inbound command
    /// </summary>
    public interface ISmtpInCommandSink
    {
        void OnSmtpInCommand(object server, object session, MailMsg message, ISmtpInCommandContext context);
    }

    public interface IEventIsCacheable
    {
        void IsCacheable();
    }

    /// <summary>
    /// The command's context; the service passes a COM object
    /// </summary>
    public interface ISmtpInCommandContext
    {
    }

    /// <summary>
    /// The message of the session, carrying the connecting address
    /// </summary>
    public class MailMsg
    {
        public string m_sConnectionIP;

        public MailMsg(string sConnectionIP)
        {
            m_sConnectionIP = sConnectionIP;
        }
    }

    public class ProtocolEventConstants
    {
        public const int EXPE_S_CONSUMED    = 0x00000002;
        public const int EXPE_DROP_SESSION  = 0x00010000;
    }
}

namespace Microsoft.Exchange.Transport.EventWrappers
{
    using Microsoft.Exchange.Transport.EventInterop;

    public class Message
    {
        private MailMsg m_MailMsg;

        public Message(MailMsg message)
        {
            m_MailMsg = message;
        }

        public string ConnectionIPAddress
        {
            get { return m_MailMsg.m_sConnectionIP; }
        }
    }

    /// <summary>
    /// The command's answer: the response line, its SMTP status code and the command status
    /// </summary>
    public class SmtpInCommandContext
    {
        public string Response;
        public uint SmtpStatusCode;
        public uint CommandStatus;

        public SmtpInCommandContext(ISmtpInCommandContext context)
        {
        }
    }
}
