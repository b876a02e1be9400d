
using UnityEngine;

/// <summary>
/// 一个动画信息. 动画可能由多帧组成,但是可以用该类来描述这个动画是什么东西,以及如何执行之
/// 有开始时间以及帧数,外加Rotation,Scale, Position等信息
/// </summary>
public class BattleAnimation
{
    /// <summary>
    /// 动画的资源名
    /// </summary>
    public string ResourceName;
    /// <summary>
    /// 开始时间
    /// </summary>
    public int StartFrame;

    /// <summary>
    /// 帧数
    /// </summary>
    public int FrameNum;

    /// <summary>
    /// 动画执行速度.1为正常
    /// </summary>
    public int Speed;

    /// <summary>
    /// 是否能循环
    /// </summary>
    public int CanLoop;
    /// <summary>
    /// 位置
    /// </summary>
    public Vector3 Position;
    /// <summary>
    /// 缩放
    /// </summary>
    public Vector3 Scale;

    /// <summary>
    /// 旋转
    /// </summary>
    public Vector3 Rotation;

    /// <summary>
    /// 颜色
    /// </summary>
    public Color Color;

    /// <summary>
    /// Extra instruction text carried along with the animation; this class only stores and copies
    /// it.
    /// </summary>
    public string Command;

    public BattleAnimation()
    {

    }

	/// <summary>
	/// Copy constructor; every field is copied, and the Vector3 and Color fields are structs, so
	/// changing the copy's position or color leaves the source unchanged.
	/// </summary>
	public BattleAnimation(BattleAnimation ba)
	{
        ResourceName = ba.ResourceName;
        StartFrame = ba.StartFrame;
        FrameNum = ba.FrameNum;
        Speed = ba.Speed;
        CanLoop = ba.CanLoop;
        Position = ba.Position;
        Scale = ba.Scale;
        Rotation = ba.Rotation;
        Color = ba.Color;
        Command = ba.Command;
	}

}
