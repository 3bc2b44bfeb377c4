namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// Member company details as supplied by the server, with no logic of their own. Several code
    /// fields are strings holding two-digit values such as "00" and "01", so they must be compared
    /// as text and not as numbers. RelateSpecMemFlag documents the same "00"/"01" style of values
    /// but is typed as an int, so its values arrive as 0 and 1. MinMargin and RiskThreshold are
    /// doubles, unlike the decimal amounts used on orders, so comparing or combining them with
    /// order values needs a conversion. OutMoneyThreshold, RiskThresholdInfo and SignedComMem are
    /// arrays that may be null when the server omits them.
    /// </summary>
    public class Member
    {

        /// <summary>
        /// 登记地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 工商营业执照
        /// </summary>
        public string BusinessLicense { get; set; }

        /// <summary>
        /// 经营性质
        /// </summary>
        public string BusinessNature { get; set; }

        /// <summary>
        /// 经营范围
        /// </summary>
        public string BusinessRange { get; set; }
        /// <summary>
        /// 使用佣金分成制度ID
        /// </summary>
        public int ChargeDividId { get; set; }
        /// <summary>
        /// 使用佣金分成制度
        /// </summary>
        public string ChargeDividName { get; set; }

        /// <summary>
        /// 会员二级连接订单可见权
        /// 0-不能下搜集下级连接订单，1-能下搜集下级连接订单
        /// </summary>
        public int ComMemOrderRight { get; set; }

        /// <summary>
        /// 主要联系人姓名
        /// </summary>
        public string ContactName { get; set; }

        /// <summary>
        /// 电子信箱
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 所属交易所
        /// </summary>
        public int ExchId { get; set; }

        /// <summary>
        /// 传真区号
        /// </summary>
        public string Fax { get; set; }

        /// <summary>
        /// 分配佣金的最大层次
        /// 取值如下：
        /// 00-表示不分成
        /// 01-表示分一级
        /// 02-表示分二到上级
        /// 03-表示分三到上级
        /// </summary>
        public string HighestAreaCode { get; set; }

        /// <summary>
        /// 法人姓名
        /// </summary>
        public string LegalName { get; set; }

        /// <summary>
        /// 法人联系区号
        /// </summary>
        public string LegalPhone { get; set; }

        /// <summary>
        /// 会员市场权限代码 
        /// 取值如下：
        /// 00-表示不分成
        /// 01-表示分一级
        /// 02-表示二级
        /// 03-表示二级
        /// </summary>
        public string MarketRight { get; set; }

        /// <summary>
        /// 最大子会员级数
        /// </summary>
        public int MaxSubLevels { get; set; }

        /// <summary>
        /// 会员所在区域代码
        /// </summary>
        public string MemberAreaCode { get; set; }

        /// <summary>
        /// 会员编码
        /// </summary>
        public string MemberCode { get; set; }

        /// <summary>
        /// 会员ID
        /// </summary>
        public int MemberID { get; set; }

        /// <summary>
        /// 会员名称
        /// </summary>
        public string MemberName { get; set; }

        /// <summary>
        /// 会员密码 
        /// </summary>
        public string MemberPWD { get; set; }

        /// <summary>
        /// 会员类型 
        /// </summary>
        public int MemberType { get; set; }

        /// <summary>
        /// 最低保证金要求
        /// 下单时不足，撤单
        /// </summary>
        public double MinMargin { get; set; }

        /// <summary>
        /// 组织机构代码
        /// </summary>
        public string OrganizationCode { get; set; }

        /// <summary>
        /// 出金门限说明
        /// </summary>
        public ArrayOutMoneyThreshold[] OutMoneyThreshold { get; set; }

        /// <summary>
        /// 会员座机号码
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 签约会员编码
        /// </summary>
        public string RelateSpecMem { get; set; }

        /// <summary>
        /// 相关签约会员权限代码
        /// 取值如下：
        /// 00-表示操作指定会员
        /// 01-表示操作非指定会员
        /// </summary>
        public int RelateSpecMemFlag { get; set; }
        /// <summary>
        /// 风险度门限
        /// </summary>
        public double RiskThreshold { get; set; }

        /// <summary>
        /// 风险度门限描述说明
        /// </summary>
        public ArrayRiskThreshold[] RiskThresholdInfo { get; set; }

        /// <summary>
        /// 会员所属分类
        /// </summary>
        public string[] SignedComMem { get; set; }

        /// <summary>
        /// 税务登记证
        /// </summary>
        public string TaxRegisterNO { get; set; }
    }
}
