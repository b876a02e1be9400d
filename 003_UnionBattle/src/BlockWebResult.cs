/*
 * Counts live instances in a shared static counter, incremented on Awake and decremented on
 * destroy.
 */
using UnityEngine;

public class BlockWebResult : MonoBehaviour
{
    public static int BlockWebResultCnt = 0;

    void Awake()
    {
        BlockWebResultCnt++;
    }

    public virtual void OnDestroy()
    {
        MyDebug.Assert(BlockWebResultCnt > 0, string.Empty);
        BlockWebResultCnt--;
    }
}
