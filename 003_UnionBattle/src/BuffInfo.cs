using UnityEngine;

/// <summary>
/// Buff state per field: remaining time, effect value and remaining uses.
/// </summary>
public class BuffInfo {
	//剩余时间
	public int buffLessTime ;
	//增益或损伤效果
	public int buffEffect ;
    // buff 剩余次数
    public int buffLessNum;
}
