/*
 * Counts down from an assigned number of seconds by measuring elapsed UTC time on each read, not
 * by decrementing per tick.
 */
using System;
using System.Linq;

/// <summary>
/// 读秒，以后不用每一个时间倒计时都加入Tick
/// 保持了精度，不会延迟固定的时间
/// </summary>
public class CountdownTimer
{
    private float seconds;
    private DateTime date = DateTime.UtcNow;

    public float Seconds
    {
        get { 
            float result = this.seconds - ((float)(DateTime.UtcNow - date).TotalSeconds);
            // Clamped so that an expired countdown reads 0, not a negative value.
            return Math.Max(result, 0f);
        }
        set
        {
            this.seconds = value;
            this.date = DateTime.UtcNow;
        }
    }
}
