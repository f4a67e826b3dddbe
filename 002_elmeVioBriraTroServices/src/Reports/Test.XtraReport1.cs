/*
 * A plain data holder used to fill a test report. Its constructor copies 23 values one-for-one
 * into auto-properties of the same names, dropping the "in" prefix. Twenty of them are strings and
 * three are DateTime values, and no value is checked or converted on the way in.
 */
using System;
using System.Data.SqlClient;
using elmeVio.BriraTro.Services.Implementations;
using Npgsql;


namespace elmeVio.BriraTro.Services.Reports
{
    /// <summary>
    /// Internal, so only code in this assembly can create it. Because there is no parameterless
    /// constructor, every instance starts with all 23 values supplied.
    /// </summary>
    internal class TestXtraReportData
    {

        /* testovanie reportov, data pre vyplnenie reportu
         */
        public TestXtraReportData(string inIco, string inDic, string inIcDPH, string inNazov, string inUlica,
            string inMesto, string inPSC, string inCisloUctu, DateTime inDatumVystavenia, DateTime inDatumSplatnosti, DateTime inDatumDodania, 
            string inVariabilnySymbol, string inKonstantnySymbol, string inCena_bez_dph, string inCena_s_dph, string inDph1_spolu, 
            string inDph2_spolu, string inDph1_zaklad_dane, string inDph2_zaklad_dane, string inDph1_zaklad_dane_zlava,
             string inDph2_zaklad_dane_zlava, string inDph1_zaklad_dane_produkty, string inDph2_zaklad_dane_produkty)
        {

            // Strings are stored exactly as given, including null or empty values.
            Ico = inIco;
            Dic = inDic;
            IcDPH = inIcDPH;
            Nazov = inNazov;
            Ulica = inUlica;
            Mesto = inMesto;
            PSC = inPSC;
            CisloUctu = inCisloUctu;
            // The three dates are DateTime values and cannot be null. A caller without a date must
            // still pass something, such as DateTime.MinValue.
            DatumVystavenia = inDatumVystavenia;
            DatumSplatnosti = inDatumSplatnosti;
            DatumDodania = inDatumDodania;
            VariabilnySymbol = inVariabilnySymbol;
            KonstantnySymbol = inKonstantnySymbol;
            // Amounts are kept as text with no parsing or rounding. A value like "12,50" reaches
            // the report exactly as passed in.
            Cena_bez_dph = inCena_bez_dph;
            Cena_s_dph = inCena_s_dph;
            Dph1_spolu = inDph1_spolu;
            Dph2_spolu = inDph2_spolu;
            Dph1_zaklad_dane = inDph1_zaklad_dane;
            Dph2_zaklad_dane = inDph2_zaklad_dane;
            Dph1_zaklad_dane_zlava = inDph1_zaklad_dane_zlava;
            Dph2_zaklad_dane_zlava = inDph2_zaklad_dane_zlava;
            Dph1_zaklad_dane_produkty = inDph1_zaklad_dane_produkty;
            Dph2_zaklad_dane_produkty = inDph2_zaklad_dane_produkty;
        }


        /// <summary>
        /// Every property has a public setter, so any value the constructor set can be overwritten
        /// afterwards.
        /// </summary>
        public String Ico { get; set; }
        public String Dic { get; set; }
        public String IcDPH { get; set; }
        public String Nazov { get; set; }
        public String Ulica { get; set; }
        public String Mesto { get; set; }
        public String PSC { get; set; }
        public String CisloUctu { get; set; }
        public DateTime DatumVystavenia { get; set; }
        public DateTime DatumSplatnosti { get; set; }
        public DateTime DatumDodania { get; set; }
        public String VariabilnySymbol { get; set; }
        public String KonstantnySymbol { get; set; }
        public String Cena_bez_dph { get; set; }
        public String Cena_s_dph { get; set; }
        public String Dph1_spolu { get; set; }
        public String Dph2_spolu { get; set; }
        public String Dph1_zaklad_dane { get; set; }
        public String Dph2_zaklad_dane { get; set; }
        public String Dph1_zaklad_dane_zlava { get; set; }
        public String Dph2_zaklad_dane_zlava { get; set; }
        public String Dph1_zaklad_dane_produkty { get; set; }
        public String Dph2_zaklad_dane_produkty { get; set; }

    }


}
