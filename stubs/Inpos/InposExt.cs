// Stand-in for the Inpos cash register library: an in-process device that keeps the connection,
// the cashier, the key lock, the open sale with its lines and totals, the receipt and Z numbers.
using System;
using System.Collections.Generic;

namespace Inpos
{
    public enum InposExtError { NoError, ConnectionError, GeneralError, InvalidState }
    public enum InposExtErrorDetail { NoneDetail, NotInitialized, CashierLoggedOff, SaleInProgress, SaleNotStarted, NoSaleItems }
    public enum InposEcrState { Unknown, CashierLogoff, Idle, SaleItems }
    public enum InposEcrSaleState { NoSale, SaleItems }
    public enum InposSaleType { Normal, Invoiced, Ticket, Advance, Current, Expense }
    public enum PaymentType { Cash, CreditCard, Ticket }
    public enum Unit { Adet, Gram, Kilogram, Ton, Mililitre, Litre, Metre, Kilometre }
    public enum InvoiceType { Fatura, EFatura, EArsivFatura }
    public enum CustomerNoType { TCKN, VKN }

    public struct InposSaleReceipt { public UInt32 receiptNo; public UInt32 zNo; }
    public struct InposEcrSaleTotals { public UInt64 totalAmount; public UInt64 totalVat; public UInt64 amountToPay; public UInt32 itemCount; }
    /// <summary>unitPrice and discountAmount in hundredths, multiplier in thousandths.</summary>
    public struct InposEcrSaleItem
    {
        public string name;
        public UInt64 unitPrice;
        public UInt32 multiplier;
        public byte discountRate;
        public UInt64 discountAmount;
        public byte section;
        public Unit unit;
    }
    public struct InposEcrMultipleSaleItems
    {
        public InposEcrSaleItem[] items;
        public int count;
        public InposEcrMultipleSaleItems(int count) { items = new InposEcrSaleItem[count]; this.count = count; }
    }

    public static class InposExt
    {
        public delegate void EcrStateChangeCallback(InposEcrState state);

        /// <summary>Sale limit of one receipt in hundredths (5000.00 TL).</summary>
        const UInt64 Limit = 500000;
        /// <summary>VAT rate of each section.</summary>
        static readonly byte[] sectionVat = { 20, 1, 10, 20 };
        static bool connected, cashier, sale;
        static string device = "";
        static int lastZ = Now();
        static InposExtErrorDetail detail;
        static InposEcrSaleTotals totals;
        static InposSaleReceipt receipt;
        static List<InposEcrSaleItem> items = new List<InposEcrSaleItem>();
        static EcrStateChangeCallback callback;

        /// <summary>What the device received: the lines and payment of the last ended sale, the key lock.</summary>
        public static InposEcrSaleItem[] LastReceiptItems { get; private set; } = new InposEcrSaleItem[0];
        public static PaymentType LastPayment { get; private set; }
        public static bool KeysBlocked { get; private set; }

        static int Now() { return (int)DateTimeOffset.Now.ToUnixTimeSeconds(); }
        public static DateTime FromUnixTime(int time) { return DateTimeOffset.FromUnixTimeSeconds(time).LocalDateTime; }
        public static InposExtErrorDetail ErrorDetail() { return detail; }

        /// <summary>Every call needs the connection, then its condition ok, else InvalidState with why.</summary>
        static InposExtError Check(bool ok, InposExtErrorDetail why)
        {
            detail = !connected ? InposExtErrorDetail.NotInitialized : ok ? InposExtErrorDetail.NoneDetail : why;
            return !connected ? InposExtError.ConnectionError : ok ? InposExtError.NoError : InposExtError.InvalidState;
        }
        static InposExtError Changed(InposExtError ret)
        {
            if (callback != null) callback(State());
            return ret;
        }
        static InposEcrState State()
        {
            return !connected ? InposEcrState.Unknown : !cashier ? InposEcrState.CashierLogoff : sale ? InposEcrState.SaleItems : InposEcrState.Idle;
        }

        /// <summary>
        /// In this stub no argument is checked, no device is reached and the call never fails. The
        /// real library, which reaches the device over the network, can fail to connect.
        /// </summary>
        public static InposExtError Initialize(int deviceNo, string serialNo, string ipAddress, int port, int timeout)
        {
            connected = true;
            device = deviceNo + " " + serialNo + " " + ipAddress + ":" + port;
            return Changed(Check(true, 0));
        }
        public static InposExtError Close()
        {
            connected = false;
            return Changed(InposExtError.NoError);
        }
        public static InposExtError CloseAll() { return Close(); }
        public static InposExtError SetEcrStateCallback(EcrStateChangeCallback stateCallback)
        {
            callback = stateCallback;
            return InposExtError.NoError;
        }
        public static InposExtError EcrState(UInt32 timeout, out InposEcrState state)
        {
            state = State();
            return Check(true, 0);
        }
        public static InposExtError ActiveDevice(out string name)
        {
            name = connected ? device : "";
            return Check(true, 0);
        }
        public static InposExtError SaleLimit(UInt32 timeout, ref UInt64 salesLimit)
        {
            if (connected) salesLimit = Limit;
            return Check(true, 0);
        }
        public static InposExtError LastZDateTime(UInt32 timeout, ref int time)
        {
            if (connected) time = lastZ;
            return Check(true, 0);
        }
        public static InposExtError EcrDateTime(UInt32 timeout, ref int time)
        {
            if (connected) time = Now();
            return Check(true, 0);
        }
        public static InposExtError Login(UInt32 timeout) { return Cashier(true); }
        public static InposExtError Logout(UInt32 timeout) { return Cashier(false); }
        static InposExtError Cashier(bool loggedIn)
        {
            InposExtError ret = Check(!sale, InposExtErrorDetail.SaleInProgress);
            if (ret == InposExtError.NoError) cashier = loggedIn;
            return Changed(ret);
        }
        public static InposExtError BlockEcrKeys() { return Keys(true); }
        public static InposExtError UnblockEcrKeys() { return Keys(false); }
        static InposExtError Keys(bool blocked)
        {
            InposExtError ret = Check(true, 0);
            if (ret == InposExtError.NoError) KeysBlocked = blocked;
            return ret;
        }
        public static InposExtError XReport() { return Check(!sale, InposExtErrorDetail.SaleInProgress); }
        public static InposExtError ZReport()
        {
            InposExtError ret = Check(!sale, InposExtErrorDetail.SaleInProgress);
            if (ret == InposExtError.NoError)
            {
                lastZ = Now();
                receipt.zNo++;
                receipt.receiptNo = 0;
            }
            return ret;
        }
        public static InposExtError StartSale(UInt32 timeout)
        {
            InposExtError ret = Check(cashier && !sale, cashier ? InposExtErrorDetail.SaleInProgress : InposExtErrorDetail.CashierLoggedOff);
            if (ret == InposExtError.NoError)
            {
                sale = true;
                totals = new InposEcrSaleTotals();
                items.Clear();
                receipt.receiptNo++;
            }
            return Changed(ret);
        }
        public static InposExtError CancelSale(UInt32 timeout)
        {
            InposExtError ret = Check(sale, InposExtErrorDetail.SaleNotStarted);
            if (ret == InposExtError.NoError) sale = false;
            return Changed(ret);
        }
        public static InposExtError EndSale(PaymentType payment)
        {
            InposExtError ret = Check(sale && items.Count > 0, sale ? InposExtErrorDetail.NoSaleItems : InposExtErrorDetail.SaleNotStarted);
            if (ret == InposExtError.NoError)
            {
                sale = false;
                LastReceiptItems = items.ToArray();
                LastPayment = payment;
            }
            return Changed(ret);
        }
        public static InposExtError SaleType(UInt32 timeout, ref InposSaleType saleType)
        {
            if (connected) saleType = InposSaleType.Normal;
            return Check(true, 0);
        }
        public static InposExtError SaleState(UInt32 timeout, out InposEcrSaleState state, ref InposEcrSaleTotals saleTotals, ref InposSaleReceipt saleReceipt)
        {
            state = sale ? InposEcrSaleState.SaleItems : InposEcrSaleState.NoSale;
            if (connected)
            {
                saleTotals = totals;
                saleReceipt = receipt;
            }
            return Check(true, 0);
        }
        /// <summary>Adds the line to the open sale; amounts in hundredths, VAT included in the price.</summary>
        public static InposExtError AddSaleItem(UInt32 timeout, ref InposEcrSaleItem item, ref InposEcrSaleTotals saleTotals)
        {
            InposExtError ret = Check(sale, InposExtErrorDetail.SaleNotStarted);
            if (ret != InposExtError.NoError) return ret;
            UInt64 amount = item.unitPrice * item.multiplier / 1000;
            amount -= item.discountAmount + amount * item.discountRate / 100;
            UInt64 vat = sectionVat[item.section % sectionVat.Length];
            totals.totalAmount += amount;
            totals.totalVat += amount * vat / (100 + vat);
            totals.amountToPay = totals.totalAmount;
            totals.itemCount++;
            items.Add(item);
            saleTotals = totals;
            return ret;
        }
        public static InposExtError AddMultipleSaleItems(UInt32 timeout, ref InposEcrMultipleSaleItems saleItems, ref InposEcrSaleTotals saleTotals)
        {
            InposExtError ret = Check(sale, InposExtErrorDetail.SaleNotStarted);
            for (int i = 0; i < saleItems.count && ret == InposExtError.NoError; i++)
                ret = AddSaleItem(timeout, ref saleItems.items[i], ref saleTotals);
            return ret;
        }
    }
}
