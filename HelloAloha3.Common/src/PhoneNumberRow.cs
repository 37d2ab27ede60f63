/*
 * Data classes for rows of the phone book and of the incoming-call history, mapped to columns by
 * DataTableMappingColumnAttribute for DataTableConverter. Every column is read as a string except
 * incoming_order and marked in the history row, which are ints.
 */
namespace HelloAloha3.Common
{
    /// <summary>
    /// 電話帳テーブル(phone_numbers)の行
    /// </summary>
    public class PhoneNumberRow
    {
        [DataTableMappingColumn("phone_number", typeof(string))]
        public string PhoneNumber { get; set; }

        [DataTableMappingColumn("owner_name", typeof(string))]
        public string OwnerName { get; set; }

        [DataTableMappingColumn("memo1", typeof(string))]
        public string Memo1 { get; set; }

        [DataTableMappingColumn("memo2", typeof(string))]
        public string Memo2 { get; set; }

        [DataTableMappingColumn("memo3", typeof(string))]
        public string Memo3 { get; set; }

        [DataTableMappingColumn("memo4", typeof(string))]
        public string Memo4 { get; set; }

        [DataTableMappingColumn("memo5", typeof(string))]
        public string Memo5 { get; set; }

        [DataTableMappingColumn("exec_cmd", typeof(string))]
        public string ExecCmd { get; set; }

        /// <summary>
        /// The date is held as text; FormMain writes it in the form yyyy/MM/dd HH:mm:ss.
        /// </summary>
        [DataTableMappingColumn("last_incoming_date", typeof(string))]
        public string LastIncomingDate { get; set; }

        /// <summary>
        /// On each call from a registered number FormMain moves the old last incoming date here
        /// before writing the new one.
        /// </summary>
        [DataTableMappingColumn("prev_incoming_date", typeof(string))]
        public string PrevIncomingDate { get; set; }
    }

    /// <summary>
    /// 着信履歴テーブル(incoming_numbers)の行と、電話帳の名前
    /// </summary>
    public class IncomingNumberRow
    {
        /// <summary>
        /// A NULL in this int column becomes TableConsts.IntNullValue instead of leaving a null
        /// that an int cannot hold.
        /// </summary>
        [DataTableMappingColumn("incoming_order", typeof(int), NullValue = TableConsts.IntNullValue)]
        public int IncomingOrder { get; set; }

        [DataTableMappingColumn("incoming_date", typeof(string))]
        public string IncomingDate { get; set; }

        [DataTableMappingColumn("phone_number", typeof(string))]
        public string PhoneNumber { get; set; }

        [DataTableMappingColumn("marked", typeof(int), NullValue = TableConsts.IntNullValue)]
        public int Marked { get; set; }

        /// <summary>
        /// The owner name is not a column of the history table itself; it comes from the phone book
        /// for the same number.
        /// </summary>
        [DataTableMappingColumn("owner_name", typeof(string))]
        public string OwnerName { get; set; }
    }
}
