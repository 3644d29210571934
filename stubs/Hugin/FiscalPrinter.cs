// Stand-in for the connection library of the Hugin Tiger T300 cash register: an in-process device
// that keeps the connection, the open document with its total and payment, and the day's total.
using System;
using System.Net;

namespace Tiger
{
    public static class FiscalPrinter
    {
        static decimal total, discount, paid, dayTotal;
        static int items, zNo = 1;
        static bool open;

        public static bool IsConnected { get; private set; }
        /// <summary>Total, discount and payment type of the last closed document.</summary>
        public static decimal LastTotal { get; private set; }
        public static decimal LastDiscount { get; private set; }
        public static int LastPaymentType { get; private set; }

        static void Need(bool ok, string error)
        {
            if (!IsConnected) throw new InvalidOperationException("Not connected");
            if (!ok) throw new InvalidOperationException(error);
        }
        /// <summary>A new connect drops the old connection first.</summary>
        public static void Connect(string ip, int port, string serial)
        {
            IsConnected = false;
            // Only the address, port and serial are checked here and no connection is opened, so
            // an unreachable device still connects in this stub, unlike the real library, which
            // then fails.
            if (!IPAddress.TryParse(ip, out _) || port < 1 || port > 65535 || string.IsNullOrEmpty(serial))
                throw new InvalidOperationException("Cannot connect to " + ip + ":" + port);
            IsConnected = true;
        }
        public static void OpenReceipt()
        {
            Need(!open, "Document already open");
            open = true;
            total = discount = paid = items = 0;
        }
        /// <summary>Returns the document's new subtotal.</summary>
        public static decimal PrintItem(string name, decimal quantity, decimal price, int vatRate)
        {
            Need(open && paid == 0, "No open document for sale");
            if (string.IsNullOrEmpty(name) || quantity <= 0 || price < 0 || vatRate < 0 || vatRate > 100)
                throw new ArgumentException("Invalid item");
            items++;
            return total += Math.Round(quantity * price, 2);
        }
        public static decimal Discount(decimal amount)
        {
            Need(open && items > 0 && paid == 0, "No items to discount");
            if (amount <= 0 || amount >= total) throw new ArgumentException("Invalid discount");
            discount += amount;
            return total -= amount;
        }
        /// <summary>type 0 cash, 1 card.</summary>
        public static void Payment(int type, decimal amount)
        {
            Need(open && items > 0 && paid < total, "No amount to pay");
            if (type < 0 || type > 1 || amount <= 0) throw new ArgumentException("Invalid payment");
            LastPaymentType = type;
            paid += amount;
        }
        public static void CloseReceipt()
        {
            Need(open, "No open document");
            Need(items > 0 && paid >= total, "Payment not complete");
            open = false;
            dayTotal += total;
            LastTotal = total;
            LastDiscount = discount;
        }
        public static void VoidReceipt()
        {
            Need(open, "No open document");
            open = false;
        }
        public static string XReport()
        {
            Need(!open, "Document open");
            return "Z No: " + zNo + " Total: " + dayTotal.ToString("0.00");
        }
        public static string ZReport()
        {
            string report = XReport();
            zNo++;
            dayTotal = 0;
            return report;
        }
    }
}
