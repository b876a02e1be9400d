/*
 * Builds one city entry on a map panel: a name label, a city image under a transparent button, an
 * occupancy label and, for cities still open to attack, a looping button animation.
 * SetBtnCityPartInfo forwards to SetCityPartInfo with the default layout. Occupancy and level read
 * from GameDataMng decide what a tap does: nothing, a level tip, or the supplied fight action.
 */
using System;
using UnityEngine;
public class CityPartItemControll : MyPanelBase
{
    public ImageButton cityPary;
    public enum CityPartType
    {
        cheng = 1,
        cunluo,
        yingzhai,
    }
    /// <summary>
    /// Kept from the city info so LevelNotEnough, which takes no arguments, can put the required
    /// level in its tip.
    /// </summary>
    private int needLevel;
    private OneAreaCityInfo oneAreaCityInfo;

    public override void Start()
    {
        base.Start();

    }

    public void SetBtnCityPartInfo(OneAreaCityInfo _oneAreaCityInfo, Action cityFigthAction)
    {
        SetCityPartInfo(_oneAreaCityInfo,cityFigthAction);

    }
    /// <summary>
    /// is_setXJ only swaps positions, the font size and the animation; the button outcome depends
    /// on occupancy, level and whether cityFigthAction is null.
    /// </summary>
    public void SetCityPartInfo(OneAreaCityInfo _oneAreaCityInfo, Action cityFigthAction, bool is_setXJ = false)
    {
        oneAreaCityInfo = _oneAreaCityInfo;
        needLevel = _oneAreaCityInfo.NeedLevel;

        Vector3 pos = is_setXJ ? new Vector3(-18.12870f, 9.5972f, -10f) : new Vector3(-17.41834f, 13f, -10f);
        FontSize fsize = (FontSize)((is_setXJ ? 3 : 0));

        SpriteText cityPartName = ComUICtrl.CreatText(base.gameObject, pos, "cityPart", _oneAreaCityInfo.Name, Color.white,fsize,SpriteText.Anchor_Pos.Lower_Center,SpriteText.Alignment_Type.Center, 23f, -1f, true);


        // A city missing from the player's list has no occupation yet.
        {
            int userOccupancy = GameDataMng.UserInfo.citys.ContainsKey(_oneAreaCityInfo.ID) ? GameDataMng.UserInfo.citys[_oneAreaCityInfo.ID].PentAll : 0;
            // The label is capped at the map total. With PentAll 12 and Occupancy 10 it reads 10
            // against 10, while the raw 12 still drives the branch below.
            int currentUserOccupancy = userOccupancy;
            if (userOccupancy > GameDataMng.GameInfo.AreaCityInfo[_oneAreaCityInfo.ID].Occupancy)
            {
                currentUserOccupancy = GameDataMng.GameInfo.AreaCityInfo[_oneAreaCityInfo.ID].Occupancy;
            }

            var pos_x = is_setXJ ? -46.746f : -17.8f;
            ComUICtrl.CreateAsyncTextureSprite(base.gameObject, new Vector3(pos_x, 2.4f, -2), "CityFightUIInfo/" + oneAreaCityInfo.Image);
            // The button has the same image and sits at z -5 against the sprite's -2. Clearing its
            // colour to transparent leaves the sprite visible while the button carries the click.
            cityPary = ComUICtrl.CreateImageButton(base.gameObject, new Vector3(pos_x, 2.4f, -5), "CityFightUIInfo/" + oneAreaCityInfo.Image, cityFigthAction);
            cityPary.setColor(new Color(0, 0, 0, 0));
            // A fully occupied city is disabled before the level is checked, so a low-level player
            // sees no tip for it.
            if (userOccupancy >= GameDataMng.GameInfo.AreaCityInfo[_oneAreaCityInfo.ID].Occupancy)//用户总占有大于等于地图总占有
            {
                cityPary.controlIsEnabled = false;
            }
            else if (GameDataMng.UserInfo.Level < needLevel)
            {
                cityPary.ButtonCallBack = LevelNotEnough;
            }
            else
            {
                cityPary.ButtonCallBack = cityFigthAction;
                if (!is_setXJ) 
                {
                    // The animation also receives cityFigthAction and exists only in the default
                    // layout.
                    ComUICtrl.CreateTexturesAnimation(base.gameObject, new Vector3(-23.2249f, -5.723862f, -6), "TextureAnimations/Btn_Animation/act", 15, 6, true, string.Empty, cityFigthAction);
                }
                
                
            }

            //战力度
            pos = is_setXJ ? new Vector3(-0.7104f,  9.5972f, -10f) : new Vector3(-10.94697f, -10.16476f, -10f);
            SpriteText occupancyNumber = ComUICtrl.CreatText(base.gameObject, pos, "zhanlidu", string.Empty, Color.white, fsize, SpriteText.Anchor_Pos.Lower_Center, SpriteText.Alignment_Type.Center, 23f, -1f, true);
            occupancyNumber.Text = string.Format(MLString.ZHAN, currentUserOccupancy.ToString(), GameDataMng.GameInfo.AreaCityInfo[_oneAreaCityInfo.ID].Occupancy);
        }

        // This runs after the branch, so a null action disables the button even where the level
        // check set the tip callback.
        if (cityFigthAction == null)
        {
            cityPary.controlIsEnabled = false;
        }
    }

    private void LevelNotEnough()
    {
        CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(string.Format(MLString.LEVEL_NOT_ENOUGH, needLevel.ToString()), 2.5f);
    }
}
