/*
 * Runs a four-slot prize wheel that always stops with the won reward turned onto slot 0. Start
 * builds four distinct reward ids: the won id, a card id 9 or 10 unless the win is already a card,
 * and random fillers. It shuffles them, draws them at the offsets in pos, and turns the reward
 * root so the highest id sits in slot 3. It then sets scrollAngle so the won slot ends on slot 0
 * after four extra full turns. Update eases the table through that angle after a short delay, and
 * LateUpdate calls EndAct 0.5 s after the spin ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

class TurnTable : MonoBehaviour
{
    const string mainPath = "Union/Mission/";

    Goblin pointer;
    Goblin table;
    public EZAnimation.EASING_TYPE type = EZAnimation.EASING_TYPE.BackInOut;
    float scrollTime = 2f;
    float delay = 0.5f;
    /// <summary>
    /// Pool of reward ids for the four slots; reward() draws 9 and 10 as cards and 1 to 8 as
    /// sprites.
    /// </summary>
    private int[] config = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
    /// <summary>
    /// Slot offsets in slot order +y, +x, -y, -x; a -90 degree turn about z moves slot i onto slot
    /// i+1, which Start and getAngle rely on.
    /// </summary>
    Vector3[] pos = new Vector3[] {
        new Vector3(0, 26, -1),
        new Vector3(26, 0, -1),
        new Vector3(0, -26, -1),
        new Vector3(-26, 0, -1)
    };
    private int rewardIndex = 0;
    public int RewardIndex
    {
        get
        {
            // Reward ids are limited to 1..10 here, so card rewards 9 and 10 are returned as the
            // won reward.
            return Mathf.Clamp(rewardIndex, 1, 10);
        }

        set
        {
            rewardIndex = value;
        }
    }

    public int RewardValue;
    public int EndArea = 1;

    public Action EndAct;
    float[] snapAngle = { 0, 90, 180, 270 };
    float snapOffset;

    EZAnimation.Interpolator interpolator;

    /// <summary>
    /// Maps a slot, wrapped into 0..3, to its snap angle plus 1440, i.e. four extra full turns.
    /// Example: index 5 wraps to 1 and gives 90 + 1440 = 1530.
    /// </summary>
    private float getAngle(int index)
    {
        index %= snapAngle.Length;

        // C# % keeps the sign, so -1 % 4 is -1; adding 4 brings it to 3.
        if (index < 0)
            index += snapAngle.Length;
        return (snapAngle[index] + 1800f - 360f);
    }


    Goblin gb_1;
    Goblin gb_2;
    Goblin gb_3;
    Goblin gb_special;

    public int SpecialID
    {
        set
        {
            gb_special.SetCellTexture(mainPath + "sp_" + value);
        }
    }

    void Awake()
    {
        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.zero, 0.5f);

        table= Goblin.CreateSimple(transform, Vector3.back, mainPath + "zhuanpan");
        pointer = Goblin.CreateSimple(transform, new Vector3(0, -241.9812f + 131.8188f, -3), mainPath + "zhizhen", anchor: GBE_Anchor.TopCenter);

        // The interpolator is fetched once here, so changing type after Awake does not change the
        // spin.
        interpolator = EZAnimation.GetInterpolator(type);
    }

    void Start()
    {
        // result holds the won id at 0 and, unless the win is 9 or 10, a card id at 1; only its
        // first four entries go on the wheel.
        int[] result = shuffler(RewardIndex);
        // This local pos holds reward ids and hides the Vector3 field of the same name, which
        // reward() still uses for placement.
        int[] pos = new int[4];

        for (int i = 0; i < 4; ++i)
        {
            pos[i] = result[i];
        }
        // Shuffles all four entries so the won id and the card land in random slots.
        pos = shuffler(pos, 0);

        

        GameObject root = ComUICtrl.CreateObj(table.gameObject, Vector3.zero, "Root");
        int max = 0;
        int maxIndex = 0;
        // Local slot index of the won reward, separate from the rewardIndex field.
        int rewardIndex = 0;
        for (int i = 0; i < 4; ++i)
        {

            // Ids are distinct, so exactly one slot holds the highest id.
            if (max < pos[i])
            {
                max = pos[i];
                maxIndex = i;
            }
            if (pos[i] == RewardIndex)
            {
                rewardIndex = i;
            }
            reward(root, pos[i], i);
        }
        // Turning the root by -90*(3-maxIndex) moves the highest id into slot 3. Example: maxIndex
        // 1 gives -180, moving slot 1 to slot 3.
        root.transform.Rotate(0, 0, -90 * (3-maxIndex));

        // Shifts the won slot by the same step count; it may pass 3 and is wrapped by getAngle.
        // Example: won at 2 with maxIndex 0 gives 5, i.e. slot 1.
        rewardIndex += 3 - maxIndex;

        // Turning the table by +90 per slot brings the won slot back onto slot 0.
        this.scrollAngle = getAngle(rewardIndex);

        isScrolling = true;
    }


    void Update()
    {
        if (isScrolling)
        {
            // delay is counted down only while scrolling and never reset, so the 0.5 s wait
            // happens once.
            if ((delay -= Time.deltaTime) > 0)
            {
                return;
            }
            autoTime += Time.deltaTime;
            if (autoTime >= scrollTime)
            {
                isScrolling = false;

                // Clamping to scrollTime makes the last interpolated value the exact end angle.
                autoTime = scrollTime;

            }
            autoAngle = interpolator(autoTime, 0, scrollAngle, scrollTime);

            // Only the change since last frame is applied, so the total turn equals autoAngle; the
            // change can be negative if the easing overshoots.
            ScrollToAngle((autoAngle - lastAngle));

            lastAngle = autoAngle;

            if (!isScrolling)
            {
                m_PreEnd = true;
            }
        }

    }
    bool m_PreEnd;
    float autoTime;
    float autoAngle;
    float lastAngle;
    float endDelay;
    public float scrollAngle;
    bool isScrolling;

    void LateUpdate()
    {
        if (m_PreEnd)
        {
            // m_PreEnd is cleared only when EndAct runs, so with a null EndAct the wait stays open
            // and a callback set later is still called once.
            endDelay += Time.deltaTime;
            if (endDelay > 0.5f)
            {
                if (EndAct != null)
                {
                    EndAct();
                    m_PreEnd = false;
                }
            }
        }
    }

    void ScrollToAngle(float angle)
    {
        table.transform.Rotate(0, 0, angle);
    }

    /// <summary>
    /// Builds a 10-entry array: the target, then a card id if the target is not a card, then every
    /// other config id once. Example: target 4 with card 10 gives {4, 10, 1, 2, 3, 5, 6, 7, 8, 9}
    /// before shuffling.
    /// </summary>
    private int[] shuffler(int target)
    {
        int[] tempConfig = new int[config.Length];

        int cnt = 0;
        tempConfig[cnt++] = target;

        bool isFirst = false;
        if (target != 9 && target != 10)
        {
            // Integer Random.Range excludes the upper bound, so this yields 9 or 10.
            tempConfig[cnt++] = UnityEngine.Random.Range(9, 11);
            isFirst = true;
        }

        for (int i = 0; i < config.Length; ++i)
        {
            if (config[i] == target)
                continue;

            if (isFirst && config[i] == tempConfig[1])
                continue;

            tempConfig[cnt++] = config[i];
        }

        // Shuffling starts after the fixed entries: after the target, and after the card when one
        // was added.
        return shuffler(tempConfig, isFirst ? 2 : 1);
    }

    /// <summary>
    /// Partial Fisher-Yates: each slot from cnt to 3 swaps with an entry picked from that slot to
    /// the end, so only the first four entries are randomized, in place.
    /// </summary>
    private int[] shuffler(int[] config, int cnt)
    {
        if (cnt > 3)
        {
            return config;
        }

        int index = UnityEngine.Random.Range(cnt, config.Length);

        int temp = config[cnt];
        config[cnt] = config[index];
        config[index] = temp;

        cnt++;
        return shuffler(config, cnt);
    }

    /// <summary>
    /// Draws reward id at slot index under parent; ids come from config or the clamped target, so
    /// each is 1..10 and result is set before the final Rotate.
    /// </summary>
    private void reward(GameObject parent, int id, int index)
    {
        GameObject result = null;
        if (id == 9)
        {
            int cardId = 0;
            // Only the won card shows RewardValue; a card slot that is not the win shows a random
            // id from Card3 for 9 or Card4 for 10.
            if (RewardIndex == id)
            {
                cardId = RewardValue;
            }
            else
            {
                var cards = GameDataMng.GameInfo.UnionConfig.Card3;
                List<int> keys = new List<int>(cards.Keys);
                cardId = cards[keys[UnityEngine.Random.Range(0, keys.Count)]];
            }
            var card = ComUICtrl.CreateComponent<CardBig>(parent.transform, pos[index]);
            card.Init(GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[cardId]), true,false,false);
            card.transform.localScale = new Vector3(0.5634874f, 0.5634874f, 1);
            result = card.gameObject;
        }
        if (id == 10)
        {
            int cardId = 0;
            if (RewardIndex == id)
            {
                cardId = RewardValue;
            }
            else
            {

                var cards = GameDataMng.GameInfo.UnionConfig.Card4;
                List<int> keys = new List<int>(cards.Keys);
                cardId = cards[keys[UnityEngine.Random.Range(0, keys.Count)]];
            }
            var card = ComUICtrl.CreateComponent<CardBig>(parent.transform, pos[index]);
            card.Init(GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[cardId]), true,false,false);
            card.transform.localScale = new Vector3(0.5634874f, 0.5634874f, 1);
            result = card.gameObject;
        }
        if (id == 1)
        {
            result = Goblin.CreateSimple(parent.transform, pos[index], mainPath + "jiangli_2").gameObject;
        }
        if (id == 2)
        {                        
            result = Goblin.CreateSimple(parent.transform, pos[index], "DaoJu/YinLiang").gameObject;
        }
        if (id == 3)
        {          
            result = Goblin.CreateSimple(parent.transform, pos[index], mainPath + "jiangli_0").gameObject;
        }
        if (id == 4)
        {            
            result = Goblin.CreateSimple(parent.transform, pos[index], "DaoJu/hufujinnang3").gameObject;
        }
        if (id == 5)
        {            
            result = Goblin.CreateSimple(parent.transform, pos[index], "DaoJu/hufujinnang4").gameObject;
        }
        if (id == 6)
        {            
            result = Goblin.CreateSimple(parent.transform, pos[index], mainPath + "item").gameObject;
        }
        if (id == 7)
        {            
            result = Goblin.CreateSimple(parent.transform, pos[index], mainPath + "sp_3").gameObject;
        }
        if (id == 8)
        {           
            result = Goblin.CreateSimple(parent.transform, pos[index], "DaoJu/bomb").gameObject;
        }

        



        // Turns each reward by -90 per slot so its local up points outward from the center, as
        // slot 0's does.
        result.transform.Rotate(0,0,-90*index);
    }

}
