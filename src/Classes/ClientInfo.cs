namespace BrivaTor
{
    /// <summary>
    /// 当前用户信息
    /// </summary>
    public class UserInfo
    {
        public string UserID;
        public string UserName;
        public string AreaName;
        public string DeptName;
        public string UserTel;
    }

    /// <summary>
    /// 系统信息（公司、城市、城区）
    /// </summary>
    public class SysInfo
    {
        public string Company;
        public string CompanyNo;
        public string CityName;
        public string DistrictName;
        public string MoblilePass;
    }

    /// <summary>
    /// 权限信息
    /// </summary>
    public class RuleInfo
    {
    }

    /// <summary>
    /// 客户端共用的当前信息
    /// </summary>
    public static class ClientInfoObject
    {
        public static readonly UserInfo CurrentUserInfo = new UserInfo();
        public static readonly RuleInfo CurrentRuleInfo = new RuleInfo();
        public static readonly SysInfo CurrentSysInfo = new SysInfo();
    }
}
