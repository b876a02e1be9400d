/*
 * A card-style icon for a piece of equipment. SetEquipD creates the Goblin on first use, looks up
 * the ID in CardAllInfo, and fills the cells: head image, arm icon, and a grade frame on cells 1
 * to 5. cardType picks full or reduced scale, and WantBlack darkens the icon.
 */
using UnityEngine;

public class Equip : MyPanelBase
{
	public Goblin m_CardGoblin;
	public bool selectIcon;
	public int EquipdOrgID;
	public Goblin[] stars = new Goblin[7];
	/// <summary>
	/// The array is sized from GameInfo.ComNMax when the component is created, so the game data
	/// must already be loaded by then.
	/// </summary>
	public Goblin[] CombinationPoint = new Goblin[GameDataMng.GameInfo.ComNMax];

    public override void Start()
    {
        base.Start();
    }
	public void SetCardInfo(OneEquipInfo equipInfo, CardType cardType, bool wantStar = false, bool wantCombPoint = false)
	{
        SetEquipD(equipInfo.EquipOrgAttr.ID, cardType);
	}

	public void SetEquipD(int EquipOrgID,CardType cardType,bool WantBlack = false,int StarNum = 0 ,int CombPointNum = -1)
	{
        if(m_CardGoblin == null)
		    m_CardGoblin = Goblin.Create(transform, "card",new Vector3(0f,0f,-0.5f),gbd_comm.lv_kuang_0);

		EquipdOrgID = EquipOrgID;
		
		CardOrgAttr cardOrgAttr = GameDataMng.GameInfo.CardAllInfo[EquipOrgID];
		// Cell 7 carries a black overlay that is half transparent when WantBlack is set and fully
		// clear otherwise.
		m_CardGoblin.SetCellColor(new Color(0f,0f,0f,WantBlack ? 0.5f : 0f),7,0);
		// cardType 0 keeps full size; any other value shrinks the icon to about 0.616.
		transform.localScale = (int)cardType == 0 ? Vector3.one : Vector3.one * 0.61627907f;
		m_CardGoblin.SetCellTexture("CardHead/" + cardOrgAttr.Image, 0, 0, 0.5f);
		m_CardGoblin.SetCellTexture("comm/ico_" + GameDataMng.GameInfo.CardArm[cardOrgAttr.ArmsID].Image, 6, 0, 0.5f);
		string path = "comm/kuang_";
		// Frames stop at grade 5, so grade 7 uses "comm/kuang_5".
		if(cardOrgAttr.Grade <= 5)
		{
			path = path + cardOrgAttr.Grade;
		}else
		{
			path = path + 5;
		}

        m_CardGoblin.SetCellTexture(path, 1, 0, 0.5f);
        m_CardGoblin.SetCellTexture(path, 2, 0, 0.5f);
        m_CardGoblin.SetCellTexture(path, 3, 0, 0.5f);
        m_CardGoblin.SetCellTexture(path, 4, 0, 0.5f);
        m_CardGoblin.SetCellTexture(path, 5, 0, 0.5f);
	}
}
