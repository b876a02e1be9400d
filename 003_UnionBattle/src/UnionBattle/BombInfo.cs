using UnityEngine;
using UnionBattle;

namespace UnionBattle
{
    public class BombInfo
    {
        /// <summary>
        /// 工会id
        /// </summary>
        public int UnionId;

        /// <summary>
        /// 玩家姓名
        /// </summary>
        public string UserName;

        /// <summary>
        /// 破坏值
        /// </summary>
        public int DestroyPoint;

        /// <summary>
        /// 当前生命剩余破坏时间
        /// </summary>
        public int Time;

        /// <summary>
        /// Formats Time through the shared time formatter.
        /// </summary>
        public string GetTimeStr()
        {
            return ChangeTimeForm.SetTimeInfo(Time);
        }
    }
}
