using Zalmezo.Connector.Service.Ubltr;
using System;
using Newtonsoft.Json.Bson;
using Newtonsoft.Json.Linq;
using System.IO;
using System.ComponentModel.Design;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using SharpCompress.Readers.Tar;
using SharpCompress.Common;
using Zalmezo.Connector.Service.ZalmezoServiceInterface;

namespace Zalmezo.Connector.Service
{
    public partial class ZalmezoConnectorClient : IZalmezoConnector
    {

        public void ChannelFactory_Faulted(object sender, EventArgs e)
        {
            Tools.logError("ChannelFactory_Fauled exception EventArgs:" + e.ToJSONString());

        }
        private string xmlSerializeObject(object Object)
        {
            // The serializer is always built for REQUEST_ERRORType, whatever type Object has; any
            // other type makes Serialize throw InvalidOperationException.
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(REQUEST_ERRORType));
            var stringWriter = new System.IO.StringWriter();
            xmlSerializer.Serialize(stringWriter, Object);
            return stringWriter.ToString();
        }


        public static object[] Measure<TI, TO>(Func<TI, TO> action, TI o)
        {
            var sw = new Stopwatch();
            sw.Start();
            var r = action(o);
            sw.Stop();
            // Result order is fixed: [0] the action's return value, [1] elapsed milliseconds as
            // long, [2] the method name.
            return new object[] { r, sw.ElapsedMilliseconds, action.Method.Name };
        }
        private JToken FindByKeyFromJSONArray(JArray value, string parameter, int skip = 0)
        {
            // Children()[parameter] yields that key's value from every element; skip picks the nth
            // match, e.g. skip 1 returns the second. Returns null when no element has the key.
            return value.Children()[parameter]?.Skip(skip)?.FirstOrDefault();
        }
        /// <summary>
        /// Matches a time and its 7-digit fraction plus offset separately, e.g. "10:15:30" and
        /// ".1234567+03:00". Inside the brackets "|" is a literal character, not alternation.
        /// </summary>
        private static Regex timeZoneRegex =
            new Regex(@"(\d{2}:\d{2}:\d{2})(\.\d{7}[\+|-]\d{2}:\d{2})");



        private class taxtotalslistItemType
        {
            public string taxCode;
            public string taxName;
            public double taxRate;
            public double taxAmount;
            public double taxableAmount;
            public int calculationSequenceNumeric;
            public double percent;
            public string taxExemptionReason;
            public string taxExemptionReasonCode;


        }
    }
}
