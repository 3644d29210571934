using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Zalmezo.Connector.Service;

namespace Zalmezo.Connector.Example
{
    /// <summary>
    /// Does the calling program's part: creates the class registered as ProgId
    /// "ZalmezoConnectorClient", logs in, then calls the IZalmezoConnector method named by the first
    /// argument with the rest (a path to an existing file passes that file's text).
    /// Usage: ZalmezoExample.exe ZALMEZO_SendInvoice fatura.json PK_ETIKETI false
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            Type type = typeof(IZalmezoConnector).Assembly.GetTypes().Single(t => t.GetCustomAttribute<ProgIdAttribute>()?.Value == "ZalmezoConnectorClient");
            IZalmezoConnector client = (IZalmezoConnector)Activator.CreateInstance(type);

            Console.WriteLine("ZALMEZO_Login: " + client.ZALMEZO_Login());
            if (args.Length == 0) return 0;

            MethodInfo method = typeof(IZalmezoConnector).GetMethod(args[0]);
            if (method == null || method.GetParameters().Count(p => !p.IsOptional) > args.Length - 1)
            {
                Console.Error.WriteLine("Kullanım: ZalmezoExample.exe <IZalmezoConnector metodu> [argümanlar]");
                return 1;
            }
            object[] values = method.GetParameters().Select((p, i) => i + 1 < args.Length ? Argument(args[i + 1], p.ParameterType) : p.DefaultValue).ToArray();
            Console.WriteLine(args[0] + ": " + method.Invoke(client, values));
            return 0;
        }

        private static object Argument(string text, Type type) =>
            type == typeof(bool) ? bool.Parse(text) : File.Exists(text) ? File.ReadAllText(text) : (object)text;
    }
}
