/*
 * Fetches the oldest unanswered row from the YazarkasaModel table and runs SQL commands, both
 * through Dapper on a connection the caller supplies. Each method opens the connection when it is
 * not already open, closes it right after the work and again in finally, so it is left closed
 * whether the call succeeds or fails. Errors are never thrown to the caller: the message is passed
 * to the open frmServis form when one exists, and the method returns null or false.
 */
using Dapper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace RalvaBex
{
    public class DB
    {
        public static YzModel YazarkasaModel(SqlConnection con)
        {
            try
            {
                if (con.State != System.Data.ConnectionState.Open)
                    con.Open();

                // Only rows with no CevapKodu qualify, lowest Id first, so once a row gets a
                // CevapKodu the next call moves on to the next Id.
                string sorgu = "select top(1) * from YazarkasaModel where CevapKodu is null order by Id";

                YzModel model = con.Query<YzModel>(sorgu).FirstOrDefault();

                con.Close();

                if (model != null)
                {
                    // Satırları dönüştür
                    model.SatirlarJson = JsonConvert.DeserializeObject<List<YzSatirlar>>(model.Satirlar);
                }

                return model;
            }
            catch (Exception ex)
            {
                frmServis frm = (frmServis)Application.OpenForms["frmServis"];
                if (frm != null) frm.Durumla(ex.Message.ToString(), true);
                return null;
            }
            finally
            {
                if (con.State != System.Data.ConnectionState.Closed)
                    con.Close();
            }
        }
        public static bool Exec(SqlConnection con, string sorgu)
        {
            try
            {
                if (con.State != System.Data.ConnectionState.Open)
                    con.Open();

                int adet = con.Execute(sorgu);

                con.Close();

                // True only when at least one row was affected; a command that changes nothing
                // returns false, the same as a failure.
                return adet > 0;
            }
            catch (Exception ex)
            {
                frmServis frm = (frmServis)Application.OpenForms["frmServis"];
                if (frm != null) frm.Durumla(ex.Message.ToString(), true);
                return false;
            }
            finally
            {
                if (con.State != System.Data.ConnectionState.Closed)
                    con.Close();
            }
        }
    }
}
