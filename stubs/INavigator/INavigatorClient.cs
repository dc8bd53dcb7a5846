// Stand-in for the INavigator server's client, written for this project: the real server
// cannot be had here, so every call answers from the data file INavigator.xml in the
// program's folder (a DataSet saved as XML with its inline schema), one table per call.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using IXRITOR.TELRABEX.Interface.ConstStructInterface;

namespace IXRITOR.TELRABEX.Client.CliertToINavigator
{
    public class INavigatorClient
    {
        private struct RoomQuery { public int roomID; }
        private struct AccountQuery { public int acID; }

        public ent GetTableForCurve(sGetMeterDataRecord q, ref DataTable dt) { return Answer("GetTableForCurve", q, ref dt); }
        public ent GetACDeData(sGetAccountDataRecords q, ref DataTable dt) { return Answer("GetACDeData", q, ref dt); }
        public ent GetPiceChartData(sGetAccountDataRecord q, ref DataTable dt) { return Answer("GetPiceChartData", q, ref dt); }
        public ent GetPiceChartDatas(sGetAccountItemDataRecord q, ref DataTable dt) { return Answer("GetPiceChartDatas", q, ref dt); }
        public ent GetCAItems(ref DataTable dt) { return Answer("CAItems", null, ref dt); }
        public ent GetTableReport5(sReport_Param5 q, ref DataTable dt) { return Answer("GetTableReport5", q, ref dt); }
        public ent GetTableReport6(sReport_Param6 q, ref DataTable dt) { return Answer("GetTableReport6", q, ref dt); }
        public ent GetTableDetailsForFinancialOperations(sFinanceQuery q, ref DataTable dt, int reportNum) { return Answer("GetTableDetailsForFinancialOperations_" + reportNum, q, ref dt); }
        public ent GetTableAccountSummaryMeasures(sReport_Param24 q, ref DataTable dt) { return Answer("GetTableAccountSummaryMeasures", q, ref dt); }
        public ent ShowStageAccUsedDetail(sReport_Param25 q, ref DataTable dt) { return Answer("ShowStageAccUsedDetail", q, ref dt); }
        public ent GetTableAccStrike(sReport_Param32 q, ref DataTable dt) { return Answer("GetTableAccStrike", q, ref dt); }
        public ent GetTableSummaryForHardDrvice(sMeterGroupTotal q, ref DataTable dt, int reportNum) { return Answer("GetTableSummaryForHardDrvice_" + reportNum, q, ref dt); }
        public ent GetTableDetailsForHardDrvice(sMeterDetail q, ref DataTable dt) { return Answer("GetTableDetailsForHardDrvice", q, ref dt); }
        public ent GetTableRM_HDReferenceTable(int roomID, ref DataTable dt) { return Answer("GetTableRM_HDReferenceTable", new RoomQuery { roomID = roomID }, ref dt); }
        public ent GetTableACBalancesSummary(sAccMoneyTotal q, ref DataTable dt) { return Answer("GetTableACBalancesSummary", q, ref dt); }
        public ent GetTableReport34(sReport_Param34 q, ref DataTable dt) { return Answer("GetTableReport34", q, ref dt); }
        public ent GetTableReport35(sReport_Param35 q, ref DataTable dt) { return Answer("GetTableReport35", q, ref dt); }
        public ent GetTableDelReport36(sReport_Param36 q, ref DataTable dt) { return Answer("GetTableDelReport36", q, ref dt); }
        public ent GetTableReport37(sReport_Param37 q, ref DataTable dt) { return Answer("GetTableReport37", q, ref dt); }
        public ent GetTableReport38(sReport_Param38 q, ref DataTable dt, ref string para) { return Answer("GetTableReport38", q, ref dt); }
        public ent GetTableReport39(sReport_Param39 q, ref DataTable dt) { return Answer("GetTableReport39", q, ref dt); }
        public ent GetTableReport40(sReport_Param40 q, ref DataTable dt, ref string para) { return Answer("GetTableReport40", q, ref dt); }
        public ent GetTableReport41(sReport_Param41 q, ref DataTable dt) { return Answer("GetTableReport41", q, ref dt); }
        public ent GetTableReport43(sReport_Param43 q, ref DataTable dt) { return Answer("GetTableReport43", q, ref dt); }
        public ent GetTableReport45(string reportNum, object query, ref DataTable dt, ref string para) { return Answer("GetTableReport45_" + reportNum, query, ref dt); }

        public ent GetAuthority(ref sAuthority a)
        {
            string v;
            if (FirstValue("Authority", null, "CompanyName", out v) != ent.Yes) return ent.No;
            a.CompanyName = v;
            return ent.Yes;
        }

        public ent GetUserInfo(ref sUserInfo u)
        {
            string v;
            if (FirstValue("UserInfo", null, "UserName", out v) != ent.Yes) return ent.No;
            u.UserName = v;
            return ent.Yes;
        }

        public ent GetSelAccount(int acID, ref sAccount a)
        {
            string v;
            if (FirstValue("Account", new AccountQuery { acID = acID }, "ACTelNum", out v) != ent.Yes) return ent.No;
            a.ACTelNum = v;
            return ent.Yes;
        }

        // Column `column` of the first matching row of `table`; No when there is none.
        private static ent FirstValue(string table, object query, string column, out string value)
        {
            value = null;
            DataTable t = null;
            if (Answer(table, query, ref t) != ent.Yes || t.Rows.Count == 0 || !t.Columns.Contains(column)) return ent.No;
            value = t.Rows[0][column].ToString();
            return ent.Yes;
        }

        // Answers a copy of `table` holding only the rows that match `query`:
        // - each public non-string, non-DateTime field whose name is a column of the table
        //   (case-insensitive, as DataColumnCollection.Contains is) must equal the row's value,
        //   converted to the column's type; an array field (sysCode, AccItem) must contain it.
        //   String fields are not matched: acItem ("ACITEM3"), FilterValue and MeterItem name a
        //   selector for the server, not a value a row holds. In AccItem, an item category with
        //   no item chosen holds 0 and puts no condition.
        // - startTime/endTime (startDate/endDate) bound HDSAVETIME ("yyyy-MM-dd HH:mm:ss")
        //   where the table has it: start <= t < end.Date + 1 day; rows then come sorted by it.
        // - a curve's cycle (cycleType, deType: 1 hours, 2 days, 3 months) answers one row per
        //   period, HDSAVETIME cut to it and HDUSED the sum of its rows.
        // A missing file or table, or a file that can't be read, answers No and leaves `dt` as it is.
        private static ent Answer(string table, object query, ref DataTable dt)
        {
            try
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "INavigator.xml");
                if (!File.Exists(path)) return ent.No;
                DataSet ds = new DataSet();
                ds.ReadXml(path, XmlReadMode.Auto); // the file carries its inline schema
                if (!ds.Tables.Contains(table)) return ent.No;
                DataTable src = ds.Tables[table];

                List<KeyValuePair<DataColumn, object[]>> match = new List<KeyValuePair<DataColumn, object[]>>();
                DateTime? start = null, end = null;
                int cycle = 0;
                FieldInfo[] fields = query == null ? new FieldInfo[0] : query.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
                foreach (FieldInfo f in fields)
                {
                    object v = f.GetValue(query);
                    if (v is DateTime)
                    {
                        string n = f.Name.ToLowerInvariant();
                        if (n == "starttime" || n == "startdate") start = (DateTime)v;
                        if (n == "endtime" || n == "enddate") end = (DateTime)v;
                        continue;
                    }
                    if (f.Name == "cycleType" || f.Name == "deType") cycle = (int)v;
                    if (v == null || v is string || !src.Columns.Contains(f.Name)) continue;
                    DataColumn col = src.Columns[f.Name];
                    object[] values = v is Array ? ((Array)v).Cast<object>().ToArray() : new object[] { v };
                    if (f.Name == "AccItem") values = values.Where(x => !0.Equals(x)).ToArray();
                    if (values.Length == 0) continue;
                    match.Add(new KeyValuePair<DataColumn, object[]>(col,
                        values.Select(x => Convert.ChangeType(x, col.DataType, CultureInfo.InvariantCulture)).ToArray()));
                }

                IEnumerable<DataRow> rows = src.Rows.Cast<DataRow>()
                    .Where(r => match.All(m => m.Value.Any(x => x.Equals(r[m.Key]))));
                if (src.Columns.Contains("HDSAVETIME"))
                {
                    if (start.HasValue) rows = rows.Where(r => SaveTime(r) >= start.Value);
                    if (end.HasValue) rows = rows.Where(r => SaveTime(r) < end.Value.Date.AddDays(1));
                    rows = rows.OrderBy(SaveTime);
                }

                DataTable copy = src.Clone();
                bool totals = cycle >= 1 && cycle <= 3 && src.Columns.Contains("HDSAVETIME") && src.Columns.Contains("HDUSED");
                DataRow last = null;
                foreach (DataRow r in rows)
                {
                    string period = totals ? Period(SaveTime(r), cycle) : null;
                    if (period != null && last != null && period == last["HDSAVETIME"].ToString())
                    {
                        last["HDUSED"] = Convert.ToDouble(last["HDUSED"]) + Convert.ToDouble(r["HDUSED"]);
                        continue;
                    }
                    copy.ImportRow(r);
                    last = copy.Rows[copy.Rows.Count - 1];
                    if (period != null) last["HDSAVETIME"] = period;
                }
                dt = copy;
                return ent.Yes;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("INavigator.xml: " + e.Message);
                return ent.No;
            }
        }

        // The start of t's period in a curve's cycle (1 hour, 2 day, 3 month), as HDSAVETIME holds it.
        private static string Period(DateTime t, int cycle)
        {
            t = cycle == 1 ? t.Date.AddHours(t.Hour) : cycle == 2 ? t.Date : new DateTime(t.Year, t.Month, 1);
            return t.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        private static DateTime SaveTime(DataRow r)
        {
            return DateTime.Parse(r["HDSAVETIME"].ToString(), CultureInfo.InvariantCulture);
        }
    }
}
