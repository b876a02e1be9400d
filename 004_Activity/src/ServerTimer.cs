/*
 * Holds a time in whole seconds that keeps advancing with elapsed UTC time after each assignment.
 */
using System;

/// <summary>
/// 服务器时间，保持了精度，不会延迟固定的时间
/// </summary>
public class ServerTimer
{
    private int totalSeconds;
    private DateTime dateTime = DateTime.UtcNow;

    public int TotalSeconds
    {
        // Elapsed time is truncated to whole seconds. For example, a value set to 100 and read 2.9
        // s later returns 102.
        get { return this.totalSeconds + (int)(DateTime.UtcNow - dateTime).TotalSeconds; }
        set
        {
            this.totalSeconds = value;
            this.dateTime = DateTime.UtcNow;
        }
    }


}
