/*
 * Returns, as text, the first IPv4 address that DNS lists for the local host name.
 */
using System;
using System.Net;

namespace RalvaBex
{
    public class Fonk
    {
        public static string LocalIp()
        {
            try
            {
                // Stays empty when the host has only non-IPv4 addresses.
                string ip = "";
                var host = Dns.GetHostEntry(Dns.GetHostName());
                foreach (IPAddress adres in host.AddressList)
                {
                    if (adres.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        ip = adres.ToString();
                        break;
                    }
                }
                return ip;
            }
            catch (Exception)
            {
                // A failed lookup yields this text instead of an exception, so callers always get
                // a string.
                return "ip error";
            }
        }
    }
}
