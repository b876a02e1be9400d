/// <summary>
/// What a union member's post allows; UnionMember answers each from its post's permission table.
/// </summary>
public interface UnionPermission
{
    bool CanDismiss { get; }

    bool CanPromise { get; }

    bool CanSendMessage { get; }

    bool CanUpgradeUnion { get; }

    bool CanReMission { get; }

    bool CanDeclareBattle { get; }

    bool CanAllocateAward { get; }

    bool CanAppoint { get; }

    bool CanQuit { get; }

    bool CanDissolveUnion { get; }

    bool CanDemise { get; }
}
