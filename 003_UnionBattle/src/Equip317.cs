/*
 * Draws an equipment icon from the CommonCard_B template with three cells (background by type and
 * grade, item image, grade frame) and a row of five grade stars parented to it. SetOrgInfo creates
 * the Goblin and the stars once. UpdateCtrl then sets the textures and star colors from equipInfo.
 * The HeadAct and LongPressAction setters share one button on the Goblin, and Init(int) turns an
 * unknown equipment id into a null info.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Equip317 : MonoBehaviour
{
	protected GoblinButton headBtn;
	
	private Goblin m_EquipGoblin;

	private GB_Goblin_Info gb_Info;

	protected OneEquipInfo equipInfo;

	private Goblin[] stars = new Goblin[5];

	private string FramePath
	{
		get { return "CommonBg/card_kuang_"; }
	}

	private GB_Goblin_Info Gb_Info
	{
		get
		{
			if(gb_Info == null)
				gb_Info = new GB_Goblin_Info(gbd_comm.CommonCard_B);
			return gb_Info;
		}
	}

	public GoblinButton HeadBtn()
	{
		return headBtn;
	}

	/// <summary>
	/// Builds the Goblin on first access, just as EquipGoblin does.
	/// </summary>
	public Goblin MEquipGoblin
	{
		get
		{
			if(m_EquipGoblin == null)
				SetOrgInfo();
			return m_EquipGoblin;
		}
	}
	
	public Action HeadAct
	{
		set
		{
			SetOrgInfo();
			if(headBtn == null)
				headBtn = GoblinButton.Create(m_EquipGoblin, null);
			// Replaces any earlier tap callback; whichever setter runs first creates the shared
			// button.
			headBtn.buttonCallBack = value;
		}
	}

    public Action LongPressAction
    {
        set
        {
            SetOrgInfo();
            if (headBtn == null)
                headBtn = GoblinButton.Create(m_EquipGoblin, null);
            headBtn.LongPressCallback = value;
        }
    }

	public Goblin EquipGoblin
	{
		get
		{
			SetOrgInfo();
			return m_EquipGoblin;
		}
	}
	
	public OneEquipInfo EquipInfo
	{
		get { return equipInfo; }
	}

	int StarNum
	{
		get
		{
			if(equipInfo != null)
				return equipInfo.Grade;
			else
				return 0;
		}
	}

	public void Init(int orgID)
	{
		try
		{
			Init(GameInfoHelp.GetOneEquipInfo(GameDataMng.GameInfo.Equip[orgID]));
		}
		catch (System.Collections.Generic.KeyNotFoundException)
		{
			Init(null);
		}
	}

	public void Init(OneEquipInfo equipInfo)
	{
		this.equipInfo = equipInfo;
		UpdateCtrl();
	}
	
	private void UpdateCtrl()
	{
		SetOrgInfo();
		
		// A null equipInfo, including from an unknown orgID in Init(int), only hides the stars.
		if(equipInfo == null)
		{
			CreatStar(null);
			return;
		}
		MyDebug.Assert(equipInfo != null, "Assert error!");
		string frameImage = FramePath + SelectFrame(equipInfo.Grade);
		// The background is chosen by Type and by grade capped at 4, e.g. Type 2 grade 5 gives
		// EquipBG/type_2_4; the frame index is capped at 6.
		m_EquipGoblin.SetCellTexture(string.Format("EquipBG/type_{0}_{1}", equipInfo.Type, SelectBGLevel(equipInfo.Grade)), 0, 0, 0.5f);
		m_EquipGoblin.SetCellTexture("Equips/" + equipInfo.Image, 1, 0, 0.5f);
		m_EquipGoblin.SetCellTexture(frameImage, 2, 0, 0.5f);
		CreatStar(null);
	}
	
	public void SetImage(string imageName)
	{
		m_EquipGoblin.SetCellTexture("Equips/" + imageName, 1, 0, 0.5f);
	}

	public static int SelectFrame(int grade)
	{
		return Math.Min(grade, 6);
	}

	public static int SelectBGLevel(int grade)
	{
		// Grades 0 to 3 pass through unchanged; anything higher maps to 4.
		if (grade >= 4)
			return 4;
		else
			return grade;
	}
	
	protected void SetOrgInfo()
	{
		if(m_EquipGoblin != null)
			return;
		
		m_EquipGoblin = Goblin.Create(transform, "card", new Vector3(0, 0, -0.5f), Gb_Info);
		// No fade-in for the icon.
		m_EquipGoblin.SetFadeInTime(0);
		CreatStar(m_EquipGoblin.transform);
	}
	
	public void SetGray()
	{
		m_EquipGoblin.SetGray();

		// Touches all five stars, hidden ones included.
		for(int i = 0; i < stars.Length; i++)
		{
			stars[i].SetGray();
		}
	}
	
	public void SetCommon()
	{
		m_EquipGoblin.SetCommon();
		
		// This also removes the gray from the single star shown for a grade-0 item.
		for(int i = 0; i < stars.Length; i++)
		{
			stars[i].SetCommon();
		}
	}
	
	/// <summary>
	/// Creates the stars only when given a parent, which SetOrgInfo does once; every call recolors
	/// them.
	/// </summary>
	private void CreatStar(Transform parent = null)
	{
		//---创建
		if(parent != null)
		{
			float offsetX = -29.65064f;
			for(int i = 0; i < stars.Length; ++i)
			{
				// Stars start at x = -29.65 and step 5.5, so the fifth sits at -7.65.
				Vector3 pos = new Vector3(offsetX, -29.25814f, -0.5f);
				stars[i] = Goblin.CreateSimple(parent, pos, "comm/star3");
				offsetX += 5.5f;
			}
		}

		//---颜色设定
		if(equipInfo == null)
		{
			for(int i = 0; i < stars.Length; ++i)
			{
				stars[i].SetCellColor(Color.clear);
			}
		}
		else
		{
			for(int i = 0; i < stars.Length; ++i)
			{
				// Grade 0 or less shows one gray star; otherwise the first Grade stars are lit in
				// normal color, e.g. grade 3 lights three of five.
				if (StarNum <= 0)
				{
					if(i == 0)
					{
						stars[i].SetCellColor(Color.white);
						stars[i].SetGray();
					}
					else
					{
						stars[i].SetCellColor(Color.clear);
					}
				}
				else if(i < StarNum)
				{
					stars[i].SetCellColor(Color.white);
					stars[i].SetCommon();
				}
				else
				{
					stars[i].SetCellColor(Color.clear);
				}
			}
		}
	}
}
