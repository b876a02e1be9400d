
namespace Activity
{
    /// <summary>
    /// IDs of the activities (NoticeInfo, UserInfoUtils.IsActivityOpen) that are named in code:
    /// the PVP double-reward time (Config.ZhanyiPVPTime), next to the elite boss time, 17.
    /// </summary>
    public enum ActivityType
    {
        AT_PVPTIME = 18,
    }
}
