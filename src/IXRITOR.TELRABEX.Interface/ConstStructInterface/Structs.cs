/*
 * Declares parameter records for report and data queries, plus a few single-field records. None
 * has methods or constructors, so callers fill the fields directly, and any field left unset keeps
 * its default: 0, a null string or array, or DateTime.MinValue. These are structs, so they copy by
 * value, but every int[] field is a reference that all copies share. Many layouts repeat:
 * sReport_Param25, 32, 36, 37, 38 and 45 hold the same AccID, time range, AccStat and AccItem
 * fields, and sReport_Param40, 41 and 46 share sysType, sysCode and a range.
 */
using System;

namespace IXRITOR.TELRABEX.Interface.ConstStructInterface
{
    //---表具数据查询（曲线）---
    public struct sGetMeterDataRecord
    {
        public int hdID;
        public int hdPort;
        /// <summary>
        /// Both times default to DateTime.MinValue, and no code here sets or checks the range, so
        /// callers must fill startTime and endTime themselves.
        /// </summary>
        public DateTime startTime;
        public DateTime endTime;
        public int cycleType;
    }

    //---账户用量明细查询---
    public struct sGetAccountDataRecords
    {
        public int acID;
        public int ascType;
        public DateTime startTime;
        public DateTime endTime;
        public int deType;
    }

    //---账户部门用量合计查询---
    public struct sGetAccountDataRecord
    {
        public int acID;
        public int ascType;
        public DateTime startTime;
        public DateTime endTime;
    }

    //---账户分属性用量查询---
    public struct sGetAccountItemDataRecord
    {
        public int acID;
        public int ascType;
        public DateTime startTime;
        public DateTime endTime;
        public string acItem;
    }

    //---第五张报表---
    public struct sReport_Param5
    {
        public int sysType;
        /// <summary>
        /// Copying the struct copies only this array reference, so both copies see changes to its
        /// elements; a default instance holds null here.
        /// </summary>
        public int[] sysCode;
        public int acsType;
        public DateTime startTime;
        public DateTime endTime;
    }

    //---第六张报表---
    public struct sReport_Param6
    {
        public int sysType;
        public int[] sysCode;
        public int acsType;
        public DateTime startTime;
        public DateTime endTime;
        public int deType;
    }

    //---财务报表---
    public struct sFinanceQuery
    {
        public int userID;
        public int nPayType;
        public DateTime startTime;
        public DateTime endTime;
    }

    //---核算综合用量统计表---
    public struct sReport_Param24
    {
        public int AccID;
        public DateTime startTime;
        public DateTime endTime;
        public int isChild;
        public int AccStat;
        /// <summary>
        /// sReport_Param24 differs from sReport_Param25 only by its extra isChild field.
        /// </summary>
        public int[] AccItem;
    }

    //---对象分类用量明细统计表---
    public struct sReport_Param25
    {
        public int AccID;
        public DateTime startTime;
        public DateTime endTime;
        public int AccStat;
        public int[] AccItem;
    }

    //---表具开户结算单---
    public struct sReport_Param32
    {
        public int AccID;
        public DateTime startTime;
        public DateTime endTime;
        public int AccStat;
        public int[] AccItem;
    }

    //---账户缴费次数明细统计表---
    public struct sReport_Param34
    {
        public int AccID;
        public DateTime startTime;
        public DateTime endTime;
        /// <summary>
        /// sReport_Param34 adds OpType to the shared AccID, range, AccStat and AccItem layout, and
        /// sReport_Param35 adds both RType and OpType.
        /// </summary>
        public int OpType;
        public int AccStat;
        public int[] AccItem;
    }

    //---账户缴费明细统计表---
    public struct sReport_Param35
    {
        public int AccID;
        public DateTime startTime;
        public DateTime endTime;
        public int RType;
        public int OpType;
        public int AccStat;
        public int[] AccItem;
    }

    //---账户销户单-不指定表---
    public struct sReport_Param36
    {
        public int AccID;
        public DateTime startTime;
        public DateTime endTime;
        public int AccStat;
        public int[] AccItem;
    }

    //---账户销户单-指定表---
    public struct sReport_Param37
    {
        public int AccID;
        public DateTime startTime;
        public DateTime endTime;
        public int AccStat;
        public int[] AccItem;
    }

    //---核算日用量明细统计表--按账户归类---
    public struct sReport_Param38
    {
        public int AccID;
        public DateTime startTime;
        public DateTime endTime;
        public int AccStat;
        public int[] AccItem;
    }

    //---核算日用量明细统计表--按设备归类---
    public struct sReport_Param39
    {
        /// <summary>
        /// This is the only sReport_Param struct without a time range; it carries an alarm type and
        /// a double threshold instead.
        /// </summary>
        public int AccID;
        public int AlarmType;
        public double AlarmValue;
        public int[] AccItem;
    }

    //---当天数据收集用量统计表---
    public struct sReport_Param40
    {
        public int sysType;
        public int[] sysCode;
        public DateTime startTime;
        public DateTime endTime;
    }

    //---当月数据收集用量统计表---
    public struct sReport_Param41
    {
        public int sysType;
        public int[] sysCode;
        public DateTime startTime;
        public DateTime endTime;
    }

    //---交易原始记录统计表--按人分组---
    public struct sReport_Param43
    {
        public int userID;
        public DateTime startTime;
        public DateTime endTime;
    }

    //---交易原始记录统计表--按类别---
    public struct sReport_Param45
    {
        public int AccID;
        public DateTime startTime;
        public DateTime endTime;
        public int AccStat;
        public int[] AccItem;
    }

    //---交易原始记录统计表--按人分组---
    public struct sReport_Param46
    {
        /// <summary>
        /// This struct shares its heading with sReport_Param43 but takes sysType, sysCode and a
        /// time range, as sReport_Param40 and 41 do, rather than a userID.
        /// </summary>
        public int sysType;
        public int[] sysCode;
        public DateTime startTime;
        public DateTime endTime;
    }

    //---各个设备的用量统计汇总表---
    public struct sMeterGroupTotal
    {
        public int meterGroupID;
        /// <summary>
        /// Unlike the other query structs, these two meter structs name their range startDate and
        /// endDate rather than startTime and endTime.
        /// </summary>
        public DateTime startDate;
        public DateTime endDate;
        public string FilterValue;
        public string MeterItem;
    }

    //---各个设备的用量统计明细表---
    public struct sMeterDetail
    {
        public int hdid;
        public int hdport;
        public DateTime startDate;
        public DateTime endDate;
    }

    //---账户余额查询表---
    public struct sAccMoneyTotal
    {
        /// <summary>
        /// Like sReport_Param39, this struct holds a double AlarmValue, here together with a time
        /// range, QType and the shared account fields.
        /// </summary>
        public int AccID;
        public int QType;
        public double AlarmValue;
        public DateTime startTime;
        public DateTime endTime;
        public int AccStat;
        public int[] AccItem;
    }

    //---使用单位---
    public struct sAuthority
    {
        /// <summary>
        /// The three single-string records below each hold null until their field is set.
        /// </summary>
        public string CompanyName;
    }

    //---当前用户---
    public struct sUserInfo
    {
        public string UserName;
    }

    //---账户---
    public struct sAccount
    {
        public string ACTelNum;
    }

    //---子系统---
    public struct sSubServerInfo
    {
    }
}
