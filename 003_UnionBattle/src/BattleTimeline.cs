/*
 * Defines the per-round hit data plus a frame-stepped timeline that drives battle playback. The
 * timeline maps integer IDs to transforms and keeps three queues: delayed commands, per-frame
 * motions and actions. Each Update runs them in that order. Objects are addressed by ID
 * everywhere, and an unknown ID is logged and ignored.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One target of a round. BattlePage matches DID against card IDs on both sides and subtracts Harm
/// from that card's HP.
/// </summary>
public class DefenderCardInfo
{
    public int DID;
    public int Harm;
    public int Hp;
    public int Crit;
    public int Refl;
    public Dictionary<int, int> SID = new Dictionary<int, int>();
    public int CSID;
    public Dictionary<int, int> NCSID = new Dictionary<int, int>();
    public Dictionary<int, int> RSID = new Dictionary<int, int>();
    public int MoveID;
    public int XlAID;
    public int XlDID;
}

public class BattleRoundInfo
{
    public int AID;
    public int SID;

    /// <summary>
    /// The targets hit in this round. BattlePage's trace logs AID as the round's header before
    /// listing them.
    /// </summary>
    public Dictionary<int, DefenderCardInfo> DCards = new Dictionary<int, DefenderCardInfo>();
    public int CSID;
    public Dictionary<int, int> NCSID = new Dictionary<int, int>();
    public bool DNCS;
    public string Command;
    public int RoundNow;
}

public class BattleTimeline
{
    public GameObject Parent;

    private Dictionary<int, Transform> objectList = new Dictionary<int, Transform>();
    /// <summary>
    /// Starts at 0 and goes up on every NextObjectId call, including IDs that are reserved without
    /// being registered.
    /// </summary>
    private int currentObjectId;

    private List<BattleCommand> commandList = new List<BattleCommand>();

    private List<BattleMotion> motionList = new List<BattleMotion>();
    private List<BattleAction> actionList = new List<BattleAction>();
    /// <summary>
    /// Dictionary.Add throws if the ID is already taken, for example when the explicit-ID overload
    /// registered that number earlier.
    /// </summary>
    public int RegistObject(GameObject obj)
    {
        int objId = NextObjectId();
        objectList.Add(objId, obj.transform);

        return objId;
    }

    /// <summary>
    /// Hands out IDs in sequence. If the counter is at 5, this returns 5 and the next call returns
    /// 6.
    /// </summary>
    public int NextObjectId()
    {
        int objId = currentObjectId;
        currentObjectId++;
        return objId;
    }

    public void RegistCommand(BattleCommand cmd)
    {
        cmd.Timeline = this;
        commandList.Add(cmd);
    }
    public void Update()
    {
        oneUpdate();
    }

    public GameObject getObjectById(int id)
    {
        if (!objectList.ContainsKey(id))
        {
            return null;
        }
        return objectList[id].gameObject;
    }

    /// <summary>
    /// Each Update handles commands, then motions, then actions. A command's StartFrame is
    /// decremented every frame, even after it has run. For example, StartFrame 2 goes 2→1→0 and
    /// executes on the third Update.
    /// </summary>
    void oneUpdate()
    {
        foreach (BattleCommand cmd in commandList)
        {
            if (cmd.StartFrame == 0)
            {
                // This runs while commandList is being enumerated, so Execute must not add to
                // commandList, or List throws on modification.
                cmd.Execute();
            }
            cmd.StartFrame--;
        }
        commandList.RemoveAll(BattleCommand.CanRemove);

        foreach (BattleMotion motion in motionList)
        {
            // Motions step only while frames remain. Once FrameCount equals FrameNum, CanRemove
            // drops them just after the loop.
            if (motion.FrameCount < motion.FrameNum)
            {
                motion.Execute();
            }
        }
        motionList.RemoveAll(BattleMotion.CanRemove);

        foreach (BattleAction action in actionList)
        {
            // Actions run in list order. The first one that returns true stops the rest for this
            // frame, so the ones after it wait.
            if (action.Execute())
            {
                break;
            }
        }
        actionList.RemoveAll(BattleAction.CanRemove);
    }
    /// <summary>
    /// Removes the ID before destroying the object. An unknown ID is logged as an error and nothing
    /// happens.
    /// </summary>
    public void DestroyObject(int objectId)
    {
        if (!objectList.ContainsKey(objectId))
        {
            MyDebug.LogError("no obj: " + objectId);
            return;
        }
        GameObject obj = objectList[objectId].gameObject;
        objectList.Remove(objectId);
        GameObject.Destroy(obj);
    }

    /// <summary>
    /// A duplicate ID is logged and ignored, and the object registered first is kept.
    /// </summary>
    internal void RegistObject(int objectId, GameObject obj)
    {
        if (objectList.ContainsKey(objectId))
        {
            MyDebug.LogError("duplicated obj: " + objectId);
            return;
        }
        objectList.Add(objectId, obj.transform);
    }

    /// <summary>
    /// Copies the command's target and deltas into a fresh motion with FrameCount 0, so the full
    /// delta is spread over FrameNum frames.
    /// </summary>
    public void RegistMotion(int objectId, BCUpdate cmd)
    {
        BattleMotion motion = new BattleMotion();
        motion.Timeline = this;
        motion.ObjectId = cmd.ObjectId;
        motion.FrameNum = cmd.FrameNum;
        motion.Position = cmd.Position;
        motion.Scale = cmd.Scale;
        motion.Rotation = cmd.Rotation;
        motion.Color = cmd.Color;

        motionList.Add(motion);
    }

    public void UpdatePosition(int objectId, Vector3 deltaPosition)
    {
        if (!objectList.ContainsKey(objectId))
        {
            MyDebug.Log("no obj: " + objectId);
            return;
        }
        Transform transform = objectList[objectId];
        // The delta is added rather than set, so a motion's per-frame steps add up to its total
        // offset.
        transform.localPosition += deltaPosition;
    }
    public void UpdateScale(int objectId, Vector3 deltaScale)
    {
        if (!objectList.ContainsKey(objectId))
        {
            MyDebug.Log("no obj: " + objectId);
            return;
        }
        Transform transform = objectList[objectId];
        transform.localScale += deltaScale;
    }

    public void UpdateRotation(int objectId, Vector3 deltaRotation)
    {
        if (!objectList.ContainsKey(objectId))
        {
            MyDebug.Log("no obj: " + objectId);
            return;
        }
        Transform transform = objectList[objectId];
        // Transform.Rotate with a Vector3 applies Euler angles in local space.
        transform.Rotate(deltaRotation);
    }

    public void UpdateColor(int objectId, Color deltaColor)
    {
        if (!objectList.ContainsKey(objectId))
        {
            MyDebug.Log("no obj: " + objectId);
            return;
        }
        Transform transform = objectList[objectId];
        // Reaches renderers in child objects as well. Renderer.materials returns per-renderer
        // material instances, so shared materials are not changed.
        MeshRenderer[] meshRenderers = transform.GetComponentsInChildren<MeshRenderer>();
        foreach (MeshRenderer meshRenderer in meshRenderers)
        {
            foreach (Material material in meshRenderer.materials)
            {
                Color color = material.color;
                Color newColor = color + deltaColor;
                material.color = newColor;
            }
        }
    }

    internal void RegistAction(BattleAction ba)
    {
        actionList.Add(ba);

    }

    internal void DoCardAction(int objectId, string actionName)
    {
        if (!objectList.ContainsKey(objectId))
        {
            MyDebug.LogError("no obj: " + objectId);
            return;
        }
        GameObject goCard = objectList[objectId].gameObject;
        // SendMessage calls the method with this name on every component of the card object. By
        // default, Unity logs an error if no component has that method.
        goCard.SendMessage(actionName);
    }

}
