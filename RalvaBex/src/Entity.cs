/*
 * Plain data classes: Dapper fills YzModel from a YazarkasaModel row by matching column names, and
 * each YzSatirlar is one line item parsed from that row's Satirlar JSON.
 */
using System;
using System.Collections.Generic;

namespace RalvaBex
{
    public class Entity
    {
    }
    public class YzModel
    {
        public int Id { get; set; }
        public string FisNo { get; set; }
        public decimal Iskonto { get; set; }
        public string Satirlar { get; set; }
        public DateTime Tarih { get; set; }
        public string CevapKodu { get; set; }

        /// <summary>
        /// Not a table column; DB.YazarkasaModel sets it from Satirlar after the query, and it
        /// stays null when no row is found.
        /// </summary>
        public List<YzSatirlar> SatirlarJson { get; set; }

        public int OdemeTipi { get; set; }
    }

    public class YzSatirlar
    {
        public string UrunAdi { get; set; }
        public int KdvOran { get; set; }
        public decimal Fiyat { get; set; }
        public decimal Miktar { get; set; }
        public decimal Tutar { get; set; }
        public int KisimNo { get; set; }
    }
}
