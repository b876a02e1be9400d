/*
 * Holds the plain battle data for one card. BattleCard reads HP as the maximum for its health
 * clamps, CID to find catalogue data, Image to override the head texture and ComN for the card
 * face.
 */
using System.Collections.Generic;

public class BattleCardInfo
{
    public int UseStatus;
    public int Site;
    public int ID;
    public int CID;
    public int Level;
    public Dictionary<int,int > Equip=new Dictionary<int,int >();
    public int Skill1;
    public int SkillLevel1;
    public int Attack;
    public int Defense;
    public int HP;
    /// <summary>
    /// Computed on every read from the catalogue entry for CID; a missing CID gives arm 1 instead
    /// of throwing.
    /// </summary>
    public int Arms { get {
        try {
            var cardOrgAttr = GameDataMng.GameInfo.CardAllInfo[CID];
            return cardOrgAttr.ArmsID;
        }
        catch (KeyNotFoundException ) {
            return 1;
        }
    } }
    public string Image;
    public int ComN;
    public string Name;
}
