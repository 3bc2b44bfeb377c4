/*
 * Lists the transfer states of a finance contract; each member carries an ItemDisc key identical
 * to its own name.
 */
namespace Zalrilia.ClientTerminal.Data.Enums
{
    public enum TransferContractStatus
    {
        /// <summary>
        /// All is -1, outside the 0 to 10 range of the other members.
        /// </summary>
        [Helper.ItemDisc("All")]        All = -1,
        /// <summary>
        /// Counting from 0, Audit is 1, Transfering 4 and Pause 10.
        /// </summary>
        [Helper.ItemDisc("FinanceContract_TransferStatus_NoApply")]
        FinanceContract_TransferStatus_NoApply= 0,// 未申请
        [Helper.ItemDisc("FinanceContract_TransferStatus_Audit")]
        FinanceContract_TransferStatus_Audit,//审核中
        [Helper.ItemDisc("FinanceContract_TransferStatus_Audit_OK")]
        FinanceContract_TransferStatus_Audit_OK,　//审核通过
        [Helper.ItemDisc("FinanceContract_TransferStatus_Audit_Reject")]
        FinanceContract_TransferStatus_Audit_Reject,//　审核驳回
        [Helper.ItemDisc("FinanceContract_TransferStatus_Transfering")]
        FinanceContract_TransferStatus_Transfering,//转让中
        /// <summary>
        /// Three members and their keys are spelled TransferStatuss, so a search for
        /// TransferStatus_ misses Transfered, Cancel and Overdue.
        /// </summary>
        [Helper.ItemDisc("FinanceContract_TransferStatuss_Transfered")]
        FinanceContract_TransferStatuss_Transfered, //已转让
        [Helper.ItemDisc("FinanceContract_TransferStatuss_Cancel")]
        FinanceContract_TransferStatuss_Cancel,  //　已撤销
        [Helper.ItemDisc("FinanceContract_TransferStatuss_Overdue")]
        FinanceContract_TransferStatuss_Overdue,// 已超期
        [Helper.ItemDisc("FinanceContract_TransferStatus_Broken")]
        FinanceContract_TransferStatus_Broken,//已毁约
        [Helper.ItemDisc("FinanceContract_TransferStatus_GetBack")]
        FinanceContract_TransferStatus_GetBack, //　已要回
        [Helper.ItemDisc("FinanceContract_TransferStatus_Pause")]
        FinanceContract_TransferStatus_Pause　//待结算(已要回)
    }
}
