/*
 * Builds the game's recurring UI pieces under a given parent: texts, buttons, backgrounds, scroll
 * lists, dialogs, reward icons and VIP badges, along with a few colour, number and layout helpers.
 * Most creators make a GameObject, attach a component, then set parent, local position, rotation
 * and scale. Many higher-level pieces are put together from lower ones, and CreatText and
 * CreateImageButton sit underneath a large share of them. Texts and async textures come from two
 * static pools that every caller shares. Coordinates are local units; the _ScreenPos variants
 * divide by UIManager.ScreenPos2LocalPos first, and several creators adjust sizes and offsets by
 * GameConfig.Language.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using LitJson;
using UnityEngine;

public class ComUICtrl
{
	public const float ListItemSpaceing = 1.2f;

	// Depth steps inside a list item: images sit BTN_Z behind their parent and buttons BTN_Z in
	// front of it (placed at -BTN_Z); texts sit TEXT_Z in front.
	public const float BTN_Z = 1f;
	public const float TEXT_Z = -1f;

	/// <summary>
	/// Prefix for CreatBtn's prefab names; TextFieldPath below plays the same part for the
	/// prefab-based text field.
	/// </summary>
	public static string CommonPath = "Common/";

	public static string TextFieldPath = "LoadingTextField/";

	public static string gUnlockIcon = "comm/ico_unlock";

	public static string gLockIcon = "comm/ico_lock";

	public static readonly float[] TEXTSCALE = new float[]
	{
		1,
		1,
		1,
		1,
		1,
		1,
		0.9f,
		1,
		1,
		1,
		1,
		1.1f
	};

	/// <summary>
	/// Every CreatText call takes its text object from this pool instead of instantiating one, and
	/// the pool starts with no prebuilt objects. Both pools load their prefab in the static
	/// initialiser, so the prefab must exist under Resources before ComUICtrl is first touched.
	/// </summary>
	public static GameObjectPool TextObjectPool = new GameObjectPool(Resources.Load("Common/TextObj20") as GameObject, 0);

	/// <summary>
	/// Pool behind CreateAsyncTextureSprite, built the same way from its own prefab.
	/// </summary>
	public static GameObjectPool TextureObjectPool = new GameObjectPool(Resources.Load("Common/AsyncTectureSprite") as GameObject, 0);

	/// <summary>
	/// Maps a FontSize to the uniform scale CreatText applies to the text object: SHI 0.8, PETTY
	/// 0.9, BTN 1, TITLE 1.1. Every other value, including None, SML, MID and ENMIDTOONE, falls to
	/// the default of 1. Those sizes therefore only differ where a caller changes the scale itself.
	/// </summary>
	public static float getFontSize(FontSize fontSize)
	{
		float result;
		switch (fontSize)
		{
		case FontSize.SHI:
			result = 0.8f;
			break;
		case FontSize.PETTY:
			result = 0.9f;
			break;
		case FontSize.BTN:
			result = 1f;
			break;
		case FontSize.TITLE:
			result = 1.1f;
			break;
		default:
			result = 1f;
			break;
		}
		return result;
	}

	/// <summary>
	/// Instantiates a prefab by its full Resources path; the cast gives null if the loaded asset is
	/// not a GameObject.
	/// </summary>
	private static GameObject Creat(string objPath)
	{
		return UnityEngine.Object.Instantiate(Resources.Load(objPath)) as GameObject;
	}

	/// <summary>
	/// Instantiates a button prefab from CommonPath and gives it a label. The label is made through
	/// CreatText with Left alignment, then switched to centred, and placed at z -1 so it draws in
	/// front of the button face. The prefab must carry a UIButton, because the GetComponent result
	/// is used without a check.
	/// </summary>
	public static UIButton CreatBtn(GameObject parent, Vector3 pos, string prefabName, Action method, string debugName, string btnText)
	{
		UnityEngine.Object original = Resources.Load(ComUICtrl.CommonPath + prefabName);
		GameObject gameObject = UnityEngine.Object.Instantiate(original) as GameObject;
		gameObject.transform.parent = parent.transform;
		gameObject.name = debugName;
		gameObject.transform.localPosition = pos;
		gameObject.transform.localRotation = Quaternion.identity;
		gameObject.transform.localScale = Vector3.one;
		UIButton component = gameObject.GetComponent<UIButton>();
		SpriteText spriteText = ComUICtrl.CreatText(gameObject, new Vector3(0f, 0f, -1f), debugName + "Text", btnText, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		component.spriteText = spriteText;
		spriteText.Anchor = SpriteText.Anchor_Pos.Middle_Center;
		spriteText.alignment = SpriteText.Alignment_Type.Center;
		component.ButtonCallBack = method;
		return component;
	}

	/// <summary>
	/// Unlike CreatBtn, prefabName here is a full Resources path with no CommonPath prefix, and
	/// rotation and scale keep whatever the prefab had.
	/// </summary>
	public static UISlider CreatUiSlider(GameObject parent, Vector3 pos, string prefabName, string debugName)
	{
		UnityEngine.Object original = Resources.Load(prefabName);
		GameObject gameObject = UnityEngine.Object.Instantiate(original) as GameObject;
		gameObject.transform.parent = parent.transform;
		gameObject.name = debugName;
		gameObject.transform.localPosition = pos;
		UISlider component = gameObject.GetComponent<UISlider>();
		return component;
	}

	public static void CreatGongGao(GameObject parentObj, Vector3 pos)
	{
		ComUICtrl.CreateComponent<GongGaoMarqueeEffect>(parentObj.transform, pos);
	}

	/// <summary>
	/// Full-screen backgrounds pass 20 by 30, which CreateBg multiplies by 4 into a localScale of
	/// 80 by 120.
	/// </summary>
	public static ImageButton CreatBlackBgFullScreen(GameObject parent, Vector3 pos = default(Vector3), float colorA = 0.5f)
	{
		return ComUICtrl.CreatBlackBg(parent, pos, 20f, 30f, colorA, true);
	}

	public static void CreatBgFullScreenWithColor(GameObject parent, Vector3 pos, float colorA, Color color)
	{
		ImageButton imageButton = ComUICtrl.CreatBlackBg(parent, pos, 20f, 30f, colorA, true);
		imageButton.SetColor(color);
	}

	/// <summary>
	/// A fixed position and a shorter height (27.5, scaled to 110) leave part of the screen
	/// uncovered. CreatBlackNoBottomAndTop does the same with a height of 22.9 and a lower centre.
	/// </summary>
	public static ImageButton CreatBlackNoBottom(GameObject parent, float colorA)
	{
		return ComUICtrl.CreatBlackBg(parent, new Vector3(0f, 9.27f, 14f), 20f, 27.5f, colorA, true);
	}

	public static ImageButton CreatBlackNoBottomAndTop(GameObject parent, float colorA)
	{
		return ComUICtrl.CreatBlackBg(parent, new Vector3(0f, -5.935074f, 14f), 20f, 22.9f, colorA, true);
	}

	/// <summary>
	/// Builds a plain ImageButton from the texture at path and stretches it. scaleX and scaleY are
	/// multiplied by 4 into localScale, alpha comes from colorA on a white tint, and isCollider
	/// goes to controlIsEnabled. The press effect is turned off. The black and white variants below
	/// only choose the texture.
	/// </summary>
	public static ImageButton CreateBg(GameObject parent, string path, Vector3 pos, float scaleX = 20f, float scaleY = 30f, float colorA = 1f, bool isCollider = true)
	{
		ImageButton imageButton = ComUICtrl.CreateImageButton(parent, pos, path, null, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
		imageButton.setColor(new Color(1f, 1f, 1f, colorA));
		imageButton.transform.localScale = new Vector3(scaleX * 4f, scaleY * 4f, 1f);
		imageButton.controlIsEnabled = isCollider;
		imageButton.UseDefaultEffect = false;
		return imageButton;
	}

	public static ImageButton CreatBlackBg(GameObject parent, Vector3 pos, float scaleX = 20f, float scaleY = 30f, float colorA = 1f, bool isCollider = true)
	{
		return ComUICtrl.CreateBg(parent, "blackwhite/black", pos, scaleX, scaleY, colorA, isCollider);
	}

	public static ImageButton CreatWhiteBg(GameObject parent, Vector3 pos, float scaleX = 20f, float scaleY = 30f, float colorA = 1f, bool isCollider = true)
	{
		return ComUICtrl.CreateBg(parent, "blackwhite/white", pos, scaleX, scaleY, colorA, isCollider);
	}

	/// <summary>
	/// Makes a container holding two halves of a background. Each half is width/2 by height, scaled
	/// by UIManager.ScreenPos2LocalPos, and the halves sit at -width/4 and +width/4, both nudged
	/// 0.5 to the right. Example: width 40 puts the halves at -9.5 and 10.5.
	/// </summary>
	public static GameObject CreateFadeBg(GameObject parent, float width, float height)
	{
		GameObject gameObject = ComUICtrl.CreateObj(parent, new Vector3(0f, 0f, 0f), "fadeBgObj", false);
		Rect rect = new Rect(0f, 0f, width / 2f * UIManager.ScreenPos2LocalPos, height * UIManager.ScreenPos2LocalPos);
		Goblin goblin = Goblin.CreateSimple(gameObject.transform, gbd_comm.TextBackRight, rect, "leftTextBg", new GBE_Anchor?(GBE_Anchor.MiddleCenter));
		goblin.transform.localPosition = new Vector3(-width / 4f + 0.5f, 0f);
		Goblin goblin2 = Goblin.CreateSimple(gameObject.transform, gbd_comm.TextBackLeft, rect, "rightTextBg", new GBE_Anchor?(GBE_Anchor.MiddleCenter));
		goblin2.transform.localPosition = new Vector3(width / 4f + 0.5f, 0f);
		return gameObject;
	}

	/// <summary>
	/// Lays four 168-wide tiles of the cyan or green wall art side by side. x starts at
	/// -252/ScreenPos2LocalPos - 2.82 and grows by 168/ScreenPos2LocalPos per tile. In screen units
	/// the tile centres are therefore -252, -84, 84 and 252 before the shared -2.82 shift, covering
	/// 672 units in all. Each tile sits at z -1 inside the container.
	/// </summary>
	public static GameObject CreateWallBg(GameObject parent, Vector3 pos, bool isGreen = false, float height = 213f)
	{
		string name = "WallObj_Cyan";
		GB_Goblin_Info gb_Goblin_Info = gbd_CommonBg.WallBg_Cyan;
		if (isGreen)
		{
			name = "WallObj_Green";
			gb_Goblin_Info = gbd_CommonBg.WallBg_Green;
		}
		GameObject gameObject = ComUICtrl.CreateObj(parent, pos, name, false);
		float num = -252f / UIManager.ScreenPos2LocalPos - 2.82f;
		for (int i = 0; i < 4; i++)
		{
			Goblin goblin = Goblin.CreateSimple(gameObject.transform, gb_Goblin_Info, new Rect(0f, 0f, 168f, height), "WallBg", new GBE_Anchor?(GBE_Anchor.MiddleCenter));
			goblin.transform.localPosition = new Vector3(num, 0f, -1f);
			num += 168f / UIManager.ScreenPos2LocalPos;
		}
		return gameObject;
	}

	/// <summary>
	/// Makes a tinted button covering rect, treating rect.yMin as the top edge: the centre is (xMin
	/// + width/2, yMin - height/2) at z -0.5. The black texture is scaled by the rect size times
	/// ScreenPos2LocalPos / 8, and its alpha is set to alpha, so the default of 0 gives an
	/// invisible tap area.
	/// </summary>
	public static UIButton CreateBGButton(GameObject parent, Rect rect, Action action = null, float alpha = 0f)
	{
		ImageButton imageButton = ComUICtrl.CreateImageButton(parent, new Vector3(rect.xMin + rect.width / 2f, rect.yMin - rect.height / 2f, -0.5f), "blackwhite/black", action, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
		imageButton.transform.localScale = new Vector3(rect.width, rect.height, 1f) * UIManager.ScreenPos2LocalPos / 8f;
		imageButton.setColor(new Color(1f, 1f, 1f, alpha));
		imageButton.UseDefaultEffect = false;
		return imageButton;
	}

	/// <summary>
	/// Creates a text in which a range of letters becomes clickable. The range starts at
	/// startLetter and is suchLength long, or all of btnText when suchLength is null. Once the text
	/// is set, SpriteText exposes one width and start position per segment of that range, and each
	/// segment with positive width gets its own hidden UIButton calling method. An empty btnText is
	/// rejected with an error and null; a null btnText throws on the Equals call.
	/// </summary>
	public static SpriteText CreateButtonText(GameObject parent, Vector3 localWorldPos, Action method, string btnText, Color color, FontSize fontSize = FontSize.None, SpriteText.Anchor_Pos anchor = SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type align = SpriteText.Alignment_Type.Left, int startLetter = 0, int? suchLength = null, float textMaxLength = 100f, bool isUnderline = false, Color? lineColor = null)
	{
		if (btnText.Equals(string.Empty))
		{
			MyDebug.LogError("This method will not accept empty string");
			return null;
		}
		if (suchLength == null)
		{
			suchLength = new int?(btnText.Length);
		}
		// The text is created empty, and startLetter and suchLength are assigned before Text. The
		// segment lists are read only after Text has been set.
		SpriteText spriteText = ComUICtrl.CreatText(parent, localWorldPos, "Text", string.Empty, color, fontSize, anchor, align, textMaxLength, 0f, true);
		spriteText.startLetter = startLetter;
		spriteText.suchLength = suchLength.Value;
		spriteText.Text = btnText;
		// Segments of zero width get no button. If there are more widths than start positions, the
		// loop stops at the first width with no matching position.
		for (int i = 0; i < spriteText.SuchLettersSizeX.Count; i++)
		{
			if (spriteText.SuchLettersSizeX[i] > 0f)
			{
				if (i >= spriteText.SuchStartPos.Count)
				{
					break;
				}
				// CalculateButtonPos with Upper_Left moves from the segment's top-left corner to
				// its centre. Example: a segment 10 wide gives an offset of (5, -2.1875), half of
				// 10 and half of 4.375.
				Vector3 pos = spriteText.SuchStartPos[i] + ComUICtrl.CalculateButtonPos(spriteText.SuchLettersSizeX[i], 4.375f, SpriteText.Anchor_Pos.Upper_Left);
				UIButton freeButton = ComUICtrl.CreateComponent<UIButton>(spriteText.transform, pos);
				// The hit area is 20 per cent wider than the letters and 5.25 high, a little
				// taller than the 4.375 used for centring.
				freeButton.SetSize(spriteText.SuchLettersSizeX[i] * 1.2f, 5.25f);
				freeButton.ButtonCallBack = method;
				freeButton.spriteMesh.Hide(true);
				// The underline is a bg_Fang4 strip at the segment centre, moved down by half the
				// font size divided by 4.8 and placed one unit in front. It is tinted lineColor,
				// or yellow when none is given, and stretched in x to the segment width / 5 times
				// ScreenPos2LocalPos, with a height of 0.2.
				if (isUnderline)
				{
					Goblin goblin = Goblin.CreateSimple(spriteText.transform, pos + new Vector3(0f, -spriteText.Etfont.m_fontSize / 2 / 4.8f, -1f), "comm/bg_Fang4", null, GBE_Anchor.MiddleCenter);
					goblin.SetCellColor(lineColor ?? Color.yellow, 0, 0);
					goblin.transform.localScale = new Vector3(spriteText.SuchLettersSizeX[i] / 5f * UIManager.ScreenPos2LocalPos, 0.2f);
				}
				// Removing the MeshRenderer leaves the button able to take taps while nothing is
				// drawn for it.
				UnityEngine.Object.Destroy(freeButton.GetComponent<MeshRenderer>());
			}
		}
		return spriteText;
	}

	/// <summary>
	/// Only Upper_Left returns an offset, half of x to the right and half of y downwards. Every
	/// other anchor returns zero; in both cases the Vector2 is widened to a Vector3 with z 0.
	/// </summary>
	public static Vector3 CalculateButtonPos(float x, float y, SpriteText.Anchor_Pos anchor)
	{
		Vector3 result;
		if (anchor != SpriteText.Anchor_Pos.Upper_Left)
		{
			result = Vector2.zero;
		}
		else
		{
			result = new Vector2(x / 2f, -y / 2f);
		}
		return result;
	}

	/// <summary>
	/// Builds a text-only button: a UIButton on a new object named after btnText, sized to the
	/// text's boundary, with its MeshRenderer removed so only the label shows. The object is
	/// assembled at the scene root and only then parented and placed. Empty text is refused with
	/// null, and null text throws on Equals.
	/// </summary>
	public static UIButton CreateTextButton(GameObject parent, Vector3 localWorldPos, Action method, string btnText, [Optional, DefaultParameterValue(SpriteText.Anchor_Pos.Middle_Center)] SpriteText.Anchor_Pos anchor, [Optional, DefaultParameterValue(SpriteText.Alignment_Type.Center)] SpriteText.Alignment_Type align)
	{
		if (btnText.Equals(string.Empty))
		{
			MyDebug.LogError("This method will not accept empty string");
			return null;
		}
		GameObject gameObject = new GameObject(btnText);
		UIButton button = gameObject.AddComponent<UIButton>();
		button.width = 100f;
		SpriteText spriteText = ComUICtrl.CreatText(gameObject, new Vector3(0f, 0f, -1f), "Text", btnText, Color.white, FontSize.None, anchor, align, 100f, 0f, true);
		button.spriteText = spriteText;
		button.SetSize(spriteText.boundary.x, spriteText.boundary.y);
		UnityEngine.Object.Destroy(button.GetComponent<MeshRenderer>());
		button.ButtonCallBack = method;
		button.transform.parent = parent.transform;
		button.transform.localPosition = localWorldPos;
		button.transform.localRotation = Quaternion.identity;
		button.transform.localScale = Vector3.one;
		return button;
	}

	/// <summary>
	/// Adds one list row telling the user the list has no items. The row holds a half-transparent
	/// black strip of 20 by 10 (80 by 40 in scale) and yellow text at tipPosition. When isWantBtn
	/// is set it also gets a button at z -10 using btnName and btnCallBack. The row is created with
	/// no parent and handed to list.AddItem.
	/// </summary>
	public static void CreatListNoItemTip(string tipText, UIScrollList list, float tipPosition = 0f, bool isWantBtn = false, string btnName = " ", Action btnCallBack = null)
	{
		UIListItemContainer uiListItemContainer = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
		ComUICtrl.CreatBlackBg(uiListItemContainer.gameObject, new Vector3(0f, 0f, 0f), 20f, 10f, 0.5f, true);
		ComUICtrl.CreatText(uiListItemContainer.gameObject, new Vector3(0f, tipPosition, -1f), "tip", tipText, Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100f, 0f, true);
		if (isWantBtn)
		{
			ComUICtrl.CreateTexButton(uiListItemContainer.gameObject, new Vector3(0f, 0f, -10f), btnCallBack, btnName, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
		}
		list.AddItem(uiListItemContainer.gameObject);
	}

	public static void CreatBiaoTiText(GameObject parent, Vector3 pos, string tipText)
	{
		ComUICtrl.CreatBiaoTiBase(parent, pos, tipText);
	}

	/// <summary>
	/// Without a scrollList the heading stays a plain child of parent. With one, it gets a
	/// UIListItemContainer and is added as a list row.
	/// </summary>
	public static void CreatListBiaoTiText(GameObject parent, string tipText, UIScrollList scrollList)
	{
		GameObject gameObject = ComUICtrl.CreatBiaoTiBase(parent, Vector3.zero, tipText);
		if (scrollList != null)
		{
			gameObject.AddComponent<UIListItemContainer>();
			scrollList.AddItem(gameObject);
		}
	}

	/// <summary>
	/// The three animation creators make a panel through MyPanelBase.CreatePanel under parent and
	/// fill it with SetData, adding nothing else. CreateSpriteBackSheet differs from
	/// CreateSpriteSheet only in never looping, passing true as SetData's fourth argument, and
	/// taking a callback.
	/// </summary>
	public static TextureAnimation CreateTexturesAnimation(GameObject parent, Vector3 localWorldPos, string texturePath, int frameRate, int frameTotal, bool canLoop = true, string btnText = "", Action method = null, bool comeBack = false)
	{
		TextureAnimation textureAnimation = MyPanelBase.CreatePanel<TextureAnimation>(parent.transform, localWorldPos);
		textureAnimation.SetData(method, btnText, texturePath, frameRate, frameTotal, canLoop, comeBack);
		return textureAnimation;
	}

	public static SpriteSheet CreateSpriteSheet(GameObject parent, Vector3 localWorldPos, string texturePath, int frameTotal, bool canLoop = true, Action action = null)
	{
		SpriteSheet spriteSheet = MyPanelBase.CreatePanel<SpriteSheet>(parent.transform, localWorldPos);
		spriteSheet.SetData(texturePath, frameTotal, canLoop, false, action);
		return spriteSheet;
	}

	public static SpriteSheet CreateSpriteBackSheet(GameObject parent, Vector3 localWorldPos, string texturePath, int frameTotal, Action callback)
	{
		SpriteSheet spriteSheet = MyPanelBase.CreatePanel<SpriteSheet>(parent.transform, localWorldPos);
		spriteSheet.SetData(texturePath, frameTotal, false, true, callback);
		return spriteSheet;
	}

	/// <summary>
	/// Creates the heading background and writes tipText on it, one unit in front, prefixed by
	/// MLString.COMMON_TIP_COLOR. The text is assigned after creation rather than passed to
	/// CreatText.
	/// </summary>
	public static GameObject CreatBiaoTiBase(GameObject parent, Vector3 pos, string tipText)
	{
		GameObject gameObject = Goblin.Create(parent.transform, "CommonBg/biaoti_bg", pos, gbd_CommonBg.biaoti_bg).gameObject;
		SpriteText spriteText = ComUICtrl.CreatText(gameObject, new Vector3(0f, 0f, -1f), "tip", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		spriteText.Text = MLString.COMMON_TIP_COLOR + tipText;
		return gameObject;
	}

	public static void CreatListTiShiText(GameObject parent, string tipText, UIScrollList scrollList, float closing = 0f)
	{
		ComUICtrl.CreatTiShiTextBase(parent, new Vector3(0f, 0f, 7f), tipText, scrollList, closing);
	}

	public static void CreatTiShiText(GameObject parent, Vector3 pos, string tipText)
	{
		ComUICtrl.CreatTiShiTextBase(parent, pos, tipText, null, 0f);
	}

	/// <summary>
	/// Draws tipText left-anchored on the XiaoTiShi background. English text starts further right
	/// (-30 instead of -38.9), uses the SHI size of 0.8 and may run to 130 instead of 100 before
	/// wrapping. Other languages use the default size. closing is passed on to the text's
	/// LineClosing.
	/// </summary>
	public static void CreatTiShiTextBase(GameObject parent, Vector3 pos, string tipText, UIScrollList scrollList, float closing = 0f)
	{
		GameObject gameObject = Goblin.Create(parent.transform, "tishi", pos, gbd_CommonBg.XiaoTiShi).gameObject;
		int textMaxLength = 100;
		if (GameConfig.Language != LanguageType.EN)
		{
			ComUICtrl.CreatText(gameObject, new Vector3(-38.9f, 0f, -1f), "tip", MLString.COMMON_TIP_COLOR + tipText, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, textMaxLength, closing, true);
		}
		else
		{
			ComUICtrl.CreatText(gameObject, new Vector3(-30f, 0f, -1f), "tip", MLString.COMMON_TIP_COLOR + tipText, Color.white, FontSize.SHI, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 130f, closing, true);
		}
		if (scrollList != null)
		{
			gameObject.AddComponent<UIListItemContainer>();
			scrollList.AddItem(gameObject);
		}
	}

	/// <summary>
	/// The texture is set while the new object still sits at the scene root. ProgressValue is set
	/// last, after the bar is parented and its transform reset.
	/// </summary>
	public static ImageProgressBar CreatUIProgressBarBtn(GameObject parent, Vector3 localWorldPos, string textureName, float value, ProgressBarType progressBarType = ProgressBarType.green)
	{
		GameObject gameObject = new GameObject(textureName);
		ImageProgressBar imageProgressBar = gameObject.AddComponent<ImageProgressBar>();
		imageProgressBar.setTexture(textureName, progressBarType);
		imageProgressBar.transform.parent = parent.transform;
		imageProgressBar.transform.localPosition = localWorldPos;
		imageProgressBar.transform.localRotation = Quaternion.identity;
		imageProgressBar.transform.localScale = Vector3.one;
		imageProgressBar.ProgressValue = value;
		return imageProgressBar;
	}

	/// <summary>
	/// Instantiates a text field prefab from TextFieldPath and forces a fixed 49 by 12 size, a
	/// caret texture and a ten-character limit. TryLoadExtTex writes the texture size into width
	/// and height, which are not used afterwards.
	/// </summary>
	public static UITextField CreatUITextField(GameObject parent, Vector3 pos, string prefabName)
	{
		UnityEngine.Object original = Resources.Load(ComUICtrl.TextFieldPath + prefabName);
		GameObject gameObject = UnityEngine.Object.Instantiate(original) as GameObject;
		gameObject.transform.parent = parent.transform;
		gameObject.transform.localPosition = pos;
		gameObject.transform.localRotation = Quaternion.identity;
		gameObject.transform.localScale = Vector3.one;
		UITextField component = gameObject.GetComponent<UITextField>();
		short width = 0;
		short height = 0;
		component.width = 49f;
		component.height = 12f;
		component.caretSize = new Vector2(1f, 6f);
		component.renderer.material.mainTexture = LPK_Manager.TryLoadExtTex("comm/TextField", ref width, ref height);
		component.allowClickCaretPlacement = true;
		component.maxLength = 10;
		component.caretOffset = new Vector3(0f, -1f, -0.1f);
		return component;
	}

	/// <summary>
	/// Builds a text field in code, raising any size below 200 by 47 to that minimum. The field
	/// itself is 14 narrower than its background, and both are divided by ScreenPos2LocalPos.
	/// Example: width 441 gives a field of 427/ScreenPos2LocalPos inside a 441-wide frame. The text
	/// starts at the field's left edge, at -width/2.
	/// </summary>
	public static UITextField CreatUITextField(GameObject parent, Vector3 pos, float width = 0f, float height = 0f, GB_Goblin_Info info = null)
	{
		width = Mathf.Max(width, 200f);
		height = Mathf.Max(height, 47f);
		GameObject gameObject = ComUICtrl.CreateObj(parent, pos, "TextField", false);
		UITextField uitextField = ComUICtrl.CreateComponent<UITextField>(gameObject.transform, Vector3.back);
		short width2 = 0;
		short height2 = 0;
		uitextField.width = (width - 14f) / UIManager.ScreenPos2LocalPos;
		uitextField.height = height / UIManager.ScreenPos2LocalPos;
		uitextField.spriteText = ComUICtrl.CreatText(uitextField.gameObject, new Vector3(-uitextField.width * 0.5f, 0.1433868f, -1f), "Text", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		// Without info, the frame uses gbd_Union.InputFrame.
		if (info == null)
		{
			info = gbd_Union.InputFrame;
		}
		Goblin goblin = Goblin.CreateSimple(uitextField.transform, info, new Rect(0f, 0f, width, height), "Field_BG", new GBE_Anchor?(GBE_Anchor.MiddleCenter));
		goblin.transform.localPosition = new Vector3(0f, 0f);
		uitextField.renderer.material.mainTexture = LPK_Manager.TryLoadExtTex("comm/TextField_Caret", ref width2, ref height2);
		uitextField.renderer.material.color = Color.white;
		// An AutoSprite is added on the field's object and its renderer switched to the
		// Custom/Transparent shader. State 1 then gets a single frame covering the whole texture
		// (uv 0 to 1).
		AutoSprite autoSprite = uitextField.gameObject.AddComponent<AutoSprite>();
		autoSprite.gameObject.GetComponent<MeshRenderer>().material.shader = Shader.Find("Custom/Transparent");
		SPRITE_FRAME spriteFrame = default(SPRITE_FRAME);
		spriteFrame.uvs = new Rect(0f, 0f, 1f, 1f);
		uitextField.states[1].spriteFrames = new CSpriteFrame[]
		{
			new CSpriteFrame(spriteFrame)
		};
		uitextField.caretSize = new Vector2(1f, 6f);
		uitextField.allowClickCaretPlacement = true;
		// This variant allows 1000 characters, against 10 for the prefab variant.
		uitextField.maxLength = 1000;
		uitextField.caretOffset = new Vector3(-0.19603f, -0.45116f, -0.1f);
		return uitextField;
	}

	/// <summary>
	/// Creates an empty object under parent carrying a UIScrollList set to viewableArea,
	/// orientation and itemSpacing. CreateScrollEffectList does the same for any subclass given as
	/// TScrollList.
	/// </summary>
	public static UIScrollList CreateScrollList(GameObject parent, Vector3 pos, string name, Vector2 viewableArea, [Optional, DefaultParameterValue(true)] bool b_ListBG, [Optional, DefaultParameterValue(UIScrollList.ORIENTATION.VERTICAL)] UIScrollList.ORIENTATION orientation, float itemSpacing = 0f)
	{
		GameObject gameObject = new GameObject();
		gameObject.transform.parent = parent.transform;
		gameObject.transform.localPosition = pos;
		gameObject.transform.localRotation = Quaternion.identity;
		gameObject.transform.localScale = Vector3.one;
		gameObject.name = name;
		UIScrollList uiscrollList = gameObject.AddComponent<UIScrollList>();
		uiscrollList.viewableArea = viewableArea;
		uiscrollList.orientation = orientation;
		uiscrollList.itemSpacing = itemSpacing;
		return uiscrollList;
	}

	public static TScrollList CreateScrollEffectList<TScrollList>(GameObject parent, Vector3 pos, string name, Vector2 viewableArea, [Optional, DefaultParameterValue(true)] bool b_ListBG, [Optional, DefaultParameterValue(UIScrollList.ORIENTATION.VERTICAL)] UIScrollList.ORIENTATION orientation, float itemSpacing = 0f) where TScrollList : UIScrollList
	{
		GameObject gameObject = new GameObject();
		gameObject.transform.parent = parent.transform;
		gameObject.transform.localPosition = pos;
		gameObject.transform.localRotation = Quaternion.identity;
		gameObject.transform.localScale = Vector3.one;
		gameObject.name = name;
		TScrollList tscrollList = gameObject.AddComponent<TScrollList>();
		tscrollList.viewableArea = viewableArea;
		tscrollList.orientation = orientation;
		tscrollList.itemSpacing = itemSpacing;
		return tscrollList;
	}

	/// <summary>
	/// Only x and y are scaled by UIManager.ScreenPos2LocalPos, and z passes through unchanged. The
	/// two screenPos2WorldPos overloads divide instead, so each undoes the other.
	/// </summary>
	public static Vector3 worldPos2ScreenPos(Vector3 pos)
	{
		pos.x *= UIManager.ScreenPos2LocalPos;
		pos.y *= UIManager.ScreenPos2LocalPos;
		return pos;
	}

	public static Vector2 screenPos2WorldPos(Vector2 pos)
	{
		pos.x /= UIManager.ScreenPos2LocalPos;
		pos.y /= UIManager.ScreenPos2LocalPos;
		return pos;
	}

	public static Vector3 screenPos2WorldPos(Vector3 pos)
	{
		pos.x /= UIManager.ScreenPos2LocalPos;
		pos.y /= UIManager.ScreenPos2LocalPos;
		return pos;
	}

	/// <summary>
	/// Ranks 1, 2 and 3 each pick one of three honour textures, anchored at the top-left. Any other
	/// rank, including the default 0, creates nothing and returns null.
	/// </summary>
	public static Goblin createUnionRankMarker(GameObject parent, Vector3 pos, int unionRank = 0)
	{
		string tex = "LiaoTian/";
		switch (unionRank)
		{
		case 1:
			tex += "UnionHonour_Au";
			break;
		case 2:
			tex += "UnionHonour_Ag";
			break;
		case 3:
			tex += "UnionHonour_Cu";
			break;
		default:
			return null;
		}
		return Goblin.CreateSimple(parent.transform, pos, tex, null, GBE_Anchor.TopLeft);
	}

	/// <summary>
	/// Builds a VIP badge container. If vipLevel has no entry in VipInfoList, the new object is
	/// returned at once, before it is given a parent or position. An entry with IsShowVIP 0 yields
	/// an empty container that is parented and placed.
	/// </summary>
	public static GameObject createVipMarker(int vipLevel, Vector3 vipPos, Transform vipParent, Action act = null)
	{
		GameObject gameObject = new GameObject("VIP");
		if (!GameDataMng.GameInfo.VipInfoList.ContainsKey(vipLevel))
		{
			return gameObject;
		}
		gameObject.transform.parent = vipParent;
		gameObject.transform.localPosition = vipPos;
		gameObject.transform.localRotation = Quaternion.identity;
		gameObject.transform.localScale = Vector3.one;
		VipInfo vipInfo = GameDataMng.GameInfo.VipInfoList[vipLevel];
		// Levels under 10 get the badge, a number sprite showing the level at (4.3, 0.4), and the
		// glow animation. Levels 10 and up get the badge and glow but no number. The glow is 5
		// frames at rate 10, looping, with DelayFrame 30, and it receives act.
		if (vipInfo.IsShowVIP != 0)
		{
			if (vipLevel < 10)
			{
				Goblin goblin = Goblin.CreateSimple(gameObject.transform, Vector3.zero, "comm/vip_" + vipInfo.Class, null, GBE_Anchor.MiddleCenter);
				NumberSprite numberSprite = ComUICtrl.CreateNumSprite(gameObject, new Vector3(4.3f, 0.4f, -2f), "ImageNum/VipNum", 0, NumberSprite.Align.Left);
				numberSprite.SetNumber(vipLevel.ToString());
				TextureAnimation textureAnimation = ComUICtrl.CreateTexturesAnimation(gameObject, new Vector3(0f, 0f, -1f), "TextureAnimations/Vip/vip_guang/guang", 10, 5, true, string.Empty, act, false);
				textureAnimation.DelayFrame = 30;
			}
			else
			{
				Goblin goblin2 = Goblin.CreateSimple(gameObject.transform, Vector3.zero, "comm/vip_" + vipInfo.Class, null, GBE_Anchor.MiddleCenter);
				TextureAnimation textureAnimation2 = ComUICtrl.CreateTexturesAnimation(gameObject, new Vector3(0f, 0f, -1f), "TextureAnimations/Vip/vip_guang/guang", 10, 5, true, string.Empty, act, false);
				textureAnimation2.DelayFrame = 30;
			}
		}
		return gameObject;
	}

	/// <summary>
	/// Makes a tappable VIP icon that opens the VIP page and returns its label. Vietnamese limits
	/// the label to 24 wide and squashes it to 0.85 height, with 0.7 line spacing on both of
	/// DJText's texts. Thai lowers the label by 0.2859. The label reads "VIP n" for a positive
	/// UserInfo.Vip, otherwise MLString.KAI_QI followed by " VIP".
	/// </summary>
	public static DJText createVipMarker(GameObject parent, Vector3 pos, Vector3? scale = null)
	{
		ImageButton imageButton = ComUICtrl.CreateImageButton(parent, pos, "MainPageInfo/vip_ico", delegate
		{
			MainMenuMeths.Inst.SetBtnVipPage(false);
		}, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
		if (scale != null)
		{
			imageButton.transform.localScale = scale.Value;
		}
		int textMaxLength = 100;
		float num = 0f;
		if (GameConfig.Language == LanguageType.VN)
		{
			textMaxLength = 24;
		}
		if (GameConfig.Language == LanguageType.TH)
		{
			num = -0.2859f;
		}
		DJText djtext = ComUICtrl.CreateTextDJ(imageButton.gameObject, new Vector3(0f, num, -1f), "VipLevel", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, textMaxLength, 0f);
		if (GameConfig.Language == LanguageType.VN)
		{
			djtext.transform.localScale = new Vector3(1f, 0.85f, 1f);
			djtext.st.SetLineSpacing(0.7f);
			djtext.st1.SetLineSpacing(0.7f);
		}
		if (GameDataMng.UserInfo.Vip > 0)
		{
			djtext.Text = "VIP " + GameDataMng.UserInfo.Vip;
		}
		else
		{
			djtext.Text = MLString.KAI_QI + " VIP";
		}
		return djtext;
	}

	/// <summary>
	/// Returns true when the card has at least one candidate and its ComN is below 4. Candidates
	/// are other owned cards with the same Name and Grade, plus the IDs from GetRelatedCardID for
	/// its OrgCardID, skipping duplicates and the card itself. Related IDs count without being
	/// looked up in cards. Example: one matching card and ComN 3 gives true, while ComN 4 gives
	/// false whatever the candidates. cardID must be a key in UserInfo.cards, since it is indexed
	/// directly.
	/// </summary>
	public static bool CanCombination(int cardID)
	{
		List<int> list = new List<int>();
		List<int> relatedCardID = GameInfoHelp.GetRelatedCardID(GameDataMng.UserInfo.cards[cardID].OrgCardID);
		foreach (KeyValuePair<int, OneCardInfo> keyValuePair in GameDataMng.UserInfo.cards)
		{
			if (keyValuePair.Value.Name == GameDataMng.UserInfo.cards[cardID].Name && keyValuePair.Value.ID != cardID && keyValuePair.Value.Grade == GameDataMng.UserInfo.cards[cardID].Grade)
			{
				list.Add(keyValuePair.Key);
			}
		}
		foreach (int item in relatedCardID)
		{
			if (!list.Contains(item) && item != cardID)
			{
				list.Add(item);
			}
		}
		return list.Count > 0 && GameDataMng.UserInfo.cards[cardID].ComN < 4;
	}

	/// <summary>
	/// Takes a pooled text object, parents and places it, then scales it uniformly by
	/// getFontSize(theSize). Thai text gets line spacing 0.8 and character spacing 0.95; every
	/// other language gets line spacing 1.2. Text is assigned after all other settings. A null
	/// textInfo trips the assert and is then replaced by an empty string.
	/// </summary>
	public static SpriteText CreatText(GameObject parent, Vector3 localWorldPos, string debugName, string textInfo, Color theColor, [Optional, DefaultParameterValue(FontSize.None)] FontSize theSize, [Optional, DefaultParameterValue(SpriteText.Anchor_Pos.Middle_Center)] SpriteText.Anchor_Pos anchor, [Optional, DefaultParameterValue(SpriteText.Alignment_Type.Left)] SpriteText.Alignment_Type alignment, float textMaxLength = 100f, float closing = 0f, bool parseImageTags = true)
	{
		MyDebug.Assert(textInfo != null, "Assert error!");
		GameObject oneObject = ComUICtrl.TextObjectPool.GetOneObject();
		oneObject.name = debugName;
		oneObject.transform.parent = parent.transform;
		oneObject.transform.localPosition = localWorldPos;
		oneObject.transform.localRotation = Quaternion.identity;
		// This unit scale is replaced a few lines below by the font-size scale.
		oneObject.transform.localScale = Vector3.one;
		SpriteText component = oneObject.GetComponent<SpriteText>();
		float fontSize = ComUICtrl.getFontSize(theSize);
		component.transform.localScale = new Vector3(fontSize, fontSize, 1f);
		if (GameConfig.Language == LanguageType.TH)
		{
			component.lineSpacing = 0.8f;
			component.characterSpacing = 0.95f;
		}
		else
		{
			component.lineSpacing = 1.2f;
		}
		component.LineClosing = closing;
		component.MaxWidth = textMaxLength;
		component.Color = theColor;
		component.characterSize = 3f;
		component.Anchor = anchor;
		component.alignment = alignment;
		component.parseImageTags = parseImageTags;
		component.Text = (textInfo ?? string.Empty);
		return component;
	}

	/// <summary>
	/// White text of the default size, centred.
	/// </summary>
	public static SpriteText CreatText(GameObject parent, Vector3 localWorldPos, string debugName, string textInfo = "")
	{
		return ComUICtrl.CreatText(parent, localWorldPos, debugName, textInfo, Color.white);
	}

	public static DJText CreateTextDJ(GameObject parent, Vector3 localWorldPos, string debugName, string textInfo, Color theColor, FontSize theSize, [Optional, DefaultParameterValue(SpriteText.Anchor_Pos.Middle_Center)] SpriteText.Anchor_Pos anchor, [Optional, DefaultParameterValue(SpriteText.Alignment_Type.Left)] SpriteText.Alignment_Type alignment, int textMaxLength = 100, float closing = 0f)
	{
		return new DJText(parent, localWorldPos, debugName, textInfo, theColor, theSize, anchor, alignment, textMaxLength, closing);
	}

	/// <summary>
	/// screenPos is divided by ScreenPos2LocalPos before use; everything else goes to CreatText
	/// unchanged.
	/// </summary>
	public static SpriteText CreatText_ScreenPos(GameObject parent, Vector3 screenPos, string debugName, string textInfo, Color theColor, FontSize theSize, [Optional, DefaultParameterValue(SpriteText.Anchor_Pos.Upper_Left)] SpriteText.Anchor_Pos anchor, [Optional, DefaultParameterValue(SpriteText.Alignment_Type.Left)] SpriteText.Alignment_Type alignment, int textMaxLength = 100, float closing = 0f)
	{
		return ComUICtrl.CreatText(parent, ComUICtrl.screenPos2WorldPos(screenPos), debugName, textInfo, theColor, theSize, anchor, alignment, textMaxLength, closing, true);
	}

	/// <summary>
	/// Reuses a pooled AsyncTextureSprite. Start is invoked by hand on every reuse, and
	/// setDynamicTexture is called before the object is parented and placed. Position, rotation and
	/// scale are reset afterwards.
	/// </summary>
	public static AsyncTextureSprite CreateAsyncTextureSprite(GameObject parent, Vector3 localWorldPos, string textureName = null, Rect? srcRect = null)
	{
		GameObject oneObject = ComUICtrl.TextureObjectPool.GetOneObject();
		AsyncTextureSprite component = oneObject.GetComponent<AsyncTextureSprite>();
		component.Start();
		component.setDynamicTexture(textureName, srcRect);
		oneObject.transform.parent = parent.transform;
		oneObject.transform.localPosition = localWorldPos;
		oneObject.transform.localRotation = Quaternion.identity;
		oneObject.transform.localScale = Vector3.one;
		return component;
	}

	public static AsyncTextureSprite CreateAsyncTextureSprite_ScreenPos(GameObject parent, Vector3 localScreenPos, string textureName = null, Rect? srcRect = null)
	{
		return ComUICtrl.CreateAsyncTextureSprite(parent, ComUICtrl.screenPos2WorldPos(localScreenPos), textureName, srcRect);
	}

	public static TexButton CreateTexButton_ScreenPos(GameObject parent, Vector3 localWorldPos, Action method, string btnText, [Optional, DefaultParameterValue(SpriteText.Anchor_Pos.Middle_Center)] SpriteText.Anchor_Pos anchor, [Optional, DefaultParameterValue(SpriteText.Alignment_Type.Center)] SpriteText.Alignment_Type align, string textureName = "CommonBtnUI/tex_botton")
	{
		return ComUICtrl.CreateTexButton(parent, ComUICtrl.screenPos2WorldPos(localWorldPos), method, btnText, textureName, anchor, align, FontSize.None, 30, false, 1f, -1.5f);
	}

	/// <summary>
	/// Thin wrapper over the TexButton constructor that first trims spaces from the texture path.
	/// The defaults used across this class are button_H, a max width of 30 and closing -1.5.
	/// </summary>
	public static TexButton CreateTexButton(GameObject parent, Vector3 localWorldPos, Action method, string btnText, [Optional, DefaultParameterValue("CommonBtnUI/button_H")] string textureName, [Optional, DefaultParameterValue(SpriteText.Anchor_Pos.Middle_Center)] SpriteText.Anchor_Pos anchor, [Optional, DefaultParameterValue(SpriteText.Alignment_Type.Center)] SpriteText.Alignment_Type align, FontSize fontsize = FontSize.None, int maxwidth = 30, bool forceText = false, float btnAreaOfTexScale = 1f, float closing = -1.5f)
	{
		return new TexButton(parent, localWorldPos, method, btnText, anchor, align, textureName.Trim(), fontsize, maxwidth, forceText, btnAreaOfTexScale, closing);
	}

	/// <summary>
	/// Adds an ImageButton to a new object named after the texture. textMaxLength and
	/// BtnAreaOfTexScale are set before setTexture, and the label is set only for a non-empty
	/// btnText. The button is parented and placed last.
	/// </summary>
	public static ImageButton CreateImageButton(GameObject parent, Vector3 localWorldPos, string textureName, Action method = null, string btnText = "", SpriteText.Anchor_Pos anchor = SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type align = SpriteText.Alignment_Type.Center, int textMaxLength = 100, float btnAreaOfTexScale = 1f)
	{
		GameObject gameObject = new GameObject(textureName);
		ImageButton imageButton = gameObject.AddComponent<ImageButton>();
		imageButton.width = 100f;
		imageButton.textMaxLength = textMaxLength;
		imageButton.BtnAreaOfTexScale = btnAreaOfTexScale;
		imageButton.setTexture(textureName);
		if (!string.IsNullOrEmpty(btnText))
		{
			imageButton.setText(btnText);
		}
		imageButton.ButtonCallBack = method;
		imageButton.transform.parent = parent.transform;
		imageButton.transform.localPosition = localWorldPos;
		imageButton.transform.localRotation = Quaternion.identity;
		imageButton.transform.localScale = Vector3.one;
		return imageButton;
	}

	public static ImageButton CreateImageButton_ScreenPos(GameObject parent, Vector3 localScreenPos, string textureName, Action method, string btnText)
	{
		return ComUICtrl.CreateImageButton(parent, ComUICtrl.screenPos2WorldPos(localScreenPos), textureName, method, btnText, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
	}

	/// <summary>
	/// btnText is trimmed here, so a null btnText throws.
	/// </summary>
	public static TexStateButton CreateTexStateButton(GameObject parent, Vector3 localWorldPos, string textureName, Action method, string btnText, FontSize fontSize = FontSize.None, int maxTextWidth = 100, float closing = 0f)
	{
		return new TexStateButton(parent, localWorldPos, textureName, method, btnText.Trim(), fontSize, maxTextWidth, closing);
	}

	/// <summary>
	/// Follows the same build order as CreateImageButton. Font size, text width and the x and y
	/// button scales go in before setTexture, followed by the optional label, the callback, the
	/// parent and the transform.
	/// </summary>
	public static StateButton CreateStateButton(GameObject parent, Vector3 localWorldPos, string textureName, Action method = null, string btnText = "", FontSize fontsize = FontSize.None, int maxTextWidth = 100, float btnScaleX = 1f, float btnScaleY = 1f)
	{
		GameObject gameObject = new GameObject(textureName);
		StateButton stateButton = gameObject.AddComponent<StateButton>();
		stateButton.fontSize = fontsize;
		stateButton.maxTextLength = maxTextWidth;
		stateButton.BtnScaleX = btnScaleX;
		stateButton.BtnScaleY = btnScaleY;
		stateButton.setTexture(textureName);
		if (!string.IsNullOrEmpty(btnText))
		{
			stateButton.setText(btnText);
		}
		stateButton.ButtonCallBack = method;
		stateButton.transform.parent = parent.transform;
		stateButton.transform.localPosition = localWorldPos;
		stateButton.transform.localRotation = Quaternion.identity;
		stateButton.transform.localScale = Vector3.one;
		return stateButton;
	}

	public static StateButtonFocus CreateStateButtonFocus(GameObject parent, Vector3 localWorldPos, string textureName, Action method, string btnText)
	{
		GameObject gameObject = new GameObject(textureName);
		StateButtonFocus stateButtonFocus = gameObject.AddComponent<StateButtonFocus>();
		stateButtonFocus.setTexture(textureName);
		if (!string.IsNullOrEmpty(btnText))
		{
			stateButtonFocus.setText(btnText);
		}
		stateButtonFocus.ButtonCallBack = method;
		stateButtonFocus.transform.parent = parent.transform;
		stateButtonFocus.transform.localPosition = localWorldPos;
		stateButtonFocus.transform.localRotation = Quaternion.identity;
		stateButtonFocus.transform.localScale = Vector3.one;
		return stateButtonFocus;
	}

	/// <summary>
	/// init runs after the component is added to an object that already has its parent and
	/// transform; distance and align go straight to it.
	/// </summary>
	public static NumberSprite CreateNumSprite(GameObject parent, Vector3 localWorldPos, string texPath, int distance, NumberSprite.Align align = NumberSprite.Align.Left)
	{
		GameObject gameObject = new GameObject("NumberSprite");
		gameObject.transform.parent = parent.transform;
		gameObject.transform.localPosition = localWorldPos;
		gameObject.transform.localRotation = Quaternion.identity;
		gameObject.transform.localScale = Vector3.one;
		NumberSprite numberSprite = gameObject.AddComponent<NumberSprite>();
		numberSprite.init(texPath, distance, align);
		return numberSprite;
	}

	/// <summary>
	/// Covers the area of the shouyeBg texture with an invisible (all-zero colour) image button
	/// that calls method, and shows blinking text on it. The button is scaled in y by bgScaleY and
	/// the text by (2 - bgScaleY) times scale.y. Example: bgScaleY 0.5 with scale.y 1 gives the
	/// text 1.5, for an overall height of 0.75 on screen. With bgScaleY 1 the text keeps its own
	/// scale.
	/// </summary>
	public static ImageButton CreateBlinkBase(GameObject parent, Action method, float bgPosY, float bgScaleY, string Text, Vector3 scale, float DepthZ = -100f, float TextPosY = -79.25f)
	{
		ImageButton imageButton = ComUICtrl.CreateImageButton(parent, new Vector3(0f, bgPosY, DepthZ), "ShouYe/shouyeBg", method, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
		imageButton.transform.localScale = new Vector3(1f, bgScaleY, 1f);
		imageButton.setColor(new Vector4(0f, 0f, 0f, 0f));
		SpriteText spriteText = ComUICtrl.CreatText(imageButton.gameObject, new Vector3(0f, TextPosY, -1f), "BlinkText", Text, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100f, 0f, true);
		spriteText.transform.localScale = new Vector3(scale.x, (2f - bgScaleY) * scale.y, 1f);
		spriteText.gameObject.AddComponent<BlinkSprite>();
		return imageButton;
	}

	/// <summary>
	/// Same as the overload above, but on LoadingUIBG and with no extra text scale.
	/// </summary>
	public static ImageButton CreateBlinkBase(GameObject parent, Action method, float bgPosY, float bgScaleY, string Text, float DepthZ = -100f, float TextPosY = -79.25f)
	{
		ImageButton imageButton = ComUICtrl.CreateImageButton(parent, new Vector3(0f, bgPosY, DepthZ), "CommonBg/LoadingUIBG", method, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
		imageButton.transform.localScale = new Vector3(1f, bgScaleY, 1f);
		imageButton.setColor(new Vector4(0f, 0f, 0f, 0f));
		SpriteText spriteText = ComUICtrl.CreatText(imageButton.gameObject, new Vector3(0f, TextPosY, -1f), "BlinkText", Text, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100f, 0f, true);
		spriteText.transform.localScale = new Vector3(1f, 2f - bgScaleY, 1f);
		spriteText.gameObject.AddComponent<BlinkSprite>();
		return imageButton;
	}

	/// <summary>
	/// Default tap-to-continue layer over the whole area, using MLString.DIAN_JI_PING_MU_JI_XU as
	/// its blinking text.
	/// </summary>
	public static ImageButton CreateBlink(GameObject parent, Action method, float TextPosY = -79.25f, float DepthZ = -100f)
	{
		return ComUICtrl.CreateBlinkBase(parent, method, 0f, 1f, MLString.DIAN_JI_PING_MU_JI_XU, new Vector3(1f, 1f, 1f), DepthZ, TextPosY);
	}

	/// <summary>
	/// Creates a bare UIButton at the origin, moves it under parent and runs Start at once. It then
	/// removes the MeshRenderer with DestroyImmediate, so the renderer is gone before this method
	/// returns.
	/// </summary>
	public static UIButton CreateEmptyButton(GameObject parent, Vector3 localWorldPos, string debugName, Action method = null)
	{
		UIButton uibutton = UIButton.Create(debugName, Vector3.zero);
		uibutton.transform.parent = parent.transform;
		uibutton.transform.localPosition = localWorldPos;
		uibutton.transform.localRotation = Quaternion.identity;
		uibutton.transform.localScale = Vector3.one;
		uibutton.ButtonCallBack = method;
		uibutton.Start();
		UnityEngine.Object.DestroyImmediate(uibutton.GetComponent<MeshRenderer>());
		return uibutton;
	}

	/// <summary>
	/// Creates an object named after T with the given parent, local position, identity rotation and
	/// unit scale, then adds T to it. A null parent leaves the object at the scene root.
	/// </summary>
	public static T CreateComponent<T>(Transform parent = null, Vector3 localWorldPos = default(Vector3)) where T : Component
	{
		GameObject gameObject = new GameObject
		{
			name = typeof(T).Name,
			transform = 
			{
				parent = parent,
				localPosition = localWorldPos,
				localRotation = Quaternion.identity,
				localScale = Vector3.one
			}
		};
		return gameObject.AddComponent<T>();
	}

	/// <summary>
	/// Builds a modal message box under parent, layered from back to front starting at z: the dim
	/// tap catcher at z, the box art at z-1, buttons and text panel at z-2, and title and message
	/// at z-3. Every button destroys the whole dialog and then runs its callback.
	/// </summary>
	public static GameObject CreateDialog(GameObject parent, string message, string txtOK = null, Action actionOK = null, string txtCancel = null, Action actionCancel = null, float z = -501f, bool clickToDestroy = false, string title = "", bool closeBtn = false)
	{
		GameObject go = new GameObject("Dialog");
		go.transform.parent = parent.transform;
		if (txtCancel == null)
		{
			txtCancel = MLString.QU_XIAO;
		}
		float num = 640f / UIManager.ScreenPos2LocalPos;
		float num2 = 960f / UIManager.ScreenPos2LocalPos;
		// The tap catcher spans 640 by 960 screen units at alpha 0.7 and closes the dialog only
		// when clickToDestroy is set. For this rect CreateBGButton would centre it at (0,
		// -960/ScreenPos2LocalPos), so the next line moves it back to the origin.
		UIButton uibutton = ComUICtrl.CreateBGButton(go, new Rect(-num / 2f, -num2 / 2f, num, num2), delegate
		{
			if (clickToDestroy)
			{
				UnityEngine.Object.Destroy(go);
			}
		}, 0.7f);
		uibutton.transform.localPosition = new Vector3(0f, 0f, z);
		float num3 = -17.4f;
		// With no OK text or no OK action, a single centred button labelled MLString.QUE_DING is
		// shown, and it still runs actionOK when one is set. Otherwise OK and cancel buttons sit
		// at x -25 and +25, with txtCancel falling back to MLString.QU_XIAO.
		if (string.IsNullOrEmpty(txtOK) || actionOK == null)
		{
			ComUICtrl.CreateTexButton(go, new Vector3(0f, num3, z - 2f), delegate
			{
				UnityEngine.Object.Destroy(go);
				if (actionOK != null)
				{
					actionOK();
				}
			}, MLString.QUE_DING, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
		}
		else
		{
			ComUICtrl.CreateTexButton(go, new Vector3(-25f, num3, z - 2f), delegate
			{
				UnityEngine.Object.Destroy(go);
				if (actionOK != null)
				{
					actionOK();
				}
			}, txtOK, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
			ComUICtrl.CreateTexButton(go, new Vector3(25f, num3, z - 2f), delegate
			{
				UnityEngine.Object.Destroy(go);
				if (actionCancel != null)
				{
					actionCancel();
				}
			}, txtCancel, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
		}
		if (string.IsNullOrEmpty(title))
		{
			title = MLString.Tip;
		}
		ComUICtrl.CreatText(go, new Vector3(0f, 25.19f, z - 3f), "tipText", title, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 99f, 0f, true);
		// The message layout defaults to a top at y 14.7, line spacing 1, width 99 and left edge
		// -49.8641. English moves it to y 16.49897 with spacing 0.9. Thai picks the spacing by
		// comparing message with three known strings (0.8, 0.88, 0.66, else 0.6) and widens the
		// text to 104, starting from -52.2857.
		float posY = 14.7f;
		float num4 = 1f;
		float textMaxLength = 99f;
		float num5 = -49.8641f;
		if (GameConfig.Language == LanguageType.EN)
		{
			posY = 16.49897f;
			num4 = 0.9f;
		}
		else if (GameConfig.Language == LanguageType.TH)
		{
			if (message == MLString.FB_BindFirst)
			{
				num4 = 0.8f;
			}
			else if (message == MLString.FB_NewAccount_Alert)
			{
				num4 = 0.88f;
			}
			else if (message == MLString.GT_ZhuCe)
			{
				num4 = 0.66f;
			}
			else
			{
				num4 = 0.6f;
			}
			textMaxLength = 104f;
			num5 = -52.2857f;
		}
		SpriteText spriteText = ComUICtrl.CreatText(go, new Vector3(num5, posY, z - 3f), "contentText", message, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, textMaxLength, 0f, true);
		spriteText.SetLineSpacing(num4);
		Goblin.CreateSimple(go.transform, new Vector3(0f, 0f, z - 1f), "CommonBg/MsgBoxBg", null, GBE_Anchor.MiddleCenter);
		Goblin goblin = Goblin.CreateSimple(go.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0f, 0f, 500f, 119f), "CommonBg/MsgBoxBgTextBg", new GBE_Anchor?(GBE_Anchor.MiddleCenter));
		goblin.transform.localPosition = new Vector3(0f, 4.06f, z - 2f);
		// The close button is placed at a fixed z of -504, with a tap area 1.5 times its texture.
		// It destroys the dialog without calling any action.
		if (closeBtn)
		{
			ImageButton imageButton = ComUICtrl.CreateImageButton(go, new Vector3(57.3924f, 25.879f, -504f), "ZhaoMuUI/botton_guanbi", delegate
			{
				UnityEngine.Object.Destroy(go);
			}, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1.5f);
		}
		return go;
	}

	/// <summary>
	/// Three-button version of CreateDialog with the same layering and tap catcher. The buttons sit
	/// at x -36.38955, 0 and 36.38955 with StableScale 0.8385631. Each one destroys the dialog and
	/// then calls its own callback when that is set. English gives the message closing -2 and
	/// Korean line spacing 1. There is no close button.
	/// </summary>
	public static GameObject CreateDialog_Three(GameObject parent, string message, string leftStr, Action leftCallback, string midStr, Action midCallback, string rightStr, Action rightCallback, float z = -501f, bool clickToDestroy = false, string title = "")
	{
		GameObject go = new GameObject("Dialog");
		go.transform.parent = parent.transform;
		float num = 640f / UIManager.ScreenPos2LocalPos;
		float num2 = 960f / UIManager.ScreenPos2LocalPos;
		UIButton uibutton = ComUICtrl.CreateBGButton(go, new Rect(-num / 2f, -num2 / 2f, num, num2), delegate
		{
			if (clickToDestroy)
			{
				UnityEngine.Object.Destroy(go);
			}
		}, 0.7f);
		uibutton.transform.localPosition = new Vector3(0f, 0f, z);
		float num3 = -17.4f;
		Vector3 vector = new Vector3(0.8385631f, 0.8385631f, 1f);
		ComUICtrl.CreateTexButton(go, new Vector3(-36.38955f, num3, z - 2f), delegate
		{
			UnityEngine.Object.Destroy(go);
			if (leftCallback != null)
			{
				leftCallback();
			}
		}, leftStr, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f).StableScale = vector;
		ComUICtrl.CreateTexButton(go, new Vector3(0f, num3, z - 2f), delegate
		{
			UnityEngine.Object.Destroy(go);
			if (midCallback != null)
			{
				midCallback();
			}
		}, midStr, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f).StableScale = vector;
		ComUICtrl.CreateTexButton(go, new Vector3(36.38955f, num3, z - 2f), delegate
		{
			UnityEngine.Object.Destroy(go);
			if (rightCallback != null)
			{
				rightCallback();
			}
		}, rightStr, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f).StableScale = vector;
		if (string.IsNullOrEmpty(title))
		{
			title = MLString.Tip;
		}
		ComUICtrl.CreatText(go, new Vector3(0f, 25.19f, z - 3f), "tipText", title, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 99f, 0f, true);
		float closing = 0f;
		if (GameConfig.Language == LanguageType.EN)
		{
			closing = -2f;
		}
		SpriteText spriteText = ComUICtrl.CreatText(go, new Vector3(-49f, 14.7f, z - 3f), "contentText", message, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 99f, closing, true);
		if (GameConfig.Language == LanguageType.KR)
		{
			spriteText.SetLineSpacing(1f);
		}
		Goblin.CreateSimple(go.transform, new Vector3(0f, 0f, z - 1f), "CommonBg/MsgBoxBg", null, GBE_Anchor.MiddleCenter);
		Goblin goblin = Goblin.CreateSimple(go.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0f, 0f, 500f, 119f), "CommonBg/MsgBoxBgTextBg", new GBE_Anchor?(GBE_Anchor.MiddleCenter));
		goblin.transform.localPosition = new Vector3(0f, 4.06f, z - 2f);
		return go;
	}

	/// <summary>
	/// Shows a title and a scrolling message over a half-black full-screen layer. Behind the box, a
	/// blink layer at z -400 covers the screen, with tap-to-continue text at y -45. Tapping it, or
	/// the optional txtCancel button, destroys the dialog and then calls actionCancel. The message
	/// sits in a 100 by 42 vertical list inside the box.
	/// </summary>
	public static GameObject CreateDialogTip(GameObject parent, string message, string txtCancel = null, Action actionCancel = null, string title = "")
	{
		GameObject go = new GameObject("Dialog");
		go.transform.parent = parent.transform;
		ComUICtrl.CreatBlackBgFullScreen(go.gameObject, new Vector3(0f, 0f, -350f), 0.5f);
		ComUICtrl.CreateBlinkBase(go, delegate
		{
			UnityEngine.Object.Destroy(go);
			if (actionCancel != null)
			{
				actionCancel();
			}
		}, 0f, 1f, MLString.DIAN_JI_PING_MU_JI_XU, new Vector3(1f, 1f, 1f), -400f, -45f);
		Goblin goblin = Goblin.CreateSimple(go.transform, new Vector3(0f, 0f, -460f), "CommonBg/MsgBoxBg", null, GBE_Anchor.MiddleCenter);
		// An empty or null title falls back to MLString.TipDialogTitleText.
		ComUICtrl.CreatText(goblin.gameObject, new Vector3(0f, 24.80971f, -1f), "HelpTitle", (!string.IsNullOrEmpty(title)) ? title : MLString.TipDialogTitleText, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		Goblin goblin2 = Goblin.CreateSimple(goblin.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0f, 0f, 500f, 210f), "CommonBg/MsgBoxBgTextBg", new GBE_Anchor?(GBE_Anchor.MiddleCenter));
		goblin2.transform.localPosition = new Vector3(0f, -2.730774f, -0.5f);
		UIScrollList uiscrollList = ComUICtrl.CreateScrollList(goblin.gameObject, new Vector3(0f, -2.840485f, -1f), "List", new Vector2(100f, 42f), false, UIScrollList.ORIENTATION.VERTICAL, 0f);
		UIListItemContainer uiListItemContainer = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
		ComUICtrl.CreatText(uiListItemContainer.gameObject, new Vector3(-49f, 0f, 0f), "message", message, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 99f, 0f, true);
		uiscrollList.AddItem(uiListItemContainer);
		// The button is added only when txtCancel is given, and it is placed at the box centre on
		// the box's z.
		if (txtCancel != null)
		{
			ComUICtrl.CreateTexButton(go, new Vector3(0f, 0f, -460f), delegate
			{
				UnityEngine.Object.Destroy(go);
				if (actionCancel != null)
				{
					actionCancel();
				}
			}, txtCancel, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
		}
		return go;
	}

	/// <summary>
	/// Opens the panel for the missing item type. For Energy, Order, Invite, Refresher,
	/// AppraisalRock and Gold, the panel gets the item ID and then updateAction through setData.
	/// Hammer, Island, Feather and Cambria only show a pop tip and call updateAction straight away.
	/// Any other type does nothing and never calls updateAction.
	/// </summary>
	public static void createLackTipPanel(GameObject parent, DaoJuID objType, Action updateAction)
	{
		LackTipPanel lackTipPanel = null;
		switch (objType)
		{
		case DaoJuID.Energy:
			lackTipPanel = MyPanelBase.CreatePanel<EnergyLackTip>(parent.transform, default(Vector3));
			break;
		case DaoJuID.Order:
			lackTipPanel = MyPanelBase.CreatePanel<ConquerOrderLackTip>(parent.transform, default(Vector3));
			break;
		case DaoJuID.Invite:
			lackTipPanel = MyPanelBase.CreatePanel<ArenaInviteLackTip>(parent.transform, default(Vector3));
			break;
		case DaoJuID.Refresher:
			lackTipPanel = MyPanelBase.CreatePanel<RefresherLackTip>(parent.transform, default(Vector3));
			break;
		case DaoJuID.AppraisalRock:
			lackTipPanel = MyPanelBase.CreatePanel<AppraisalRockLackTip>(parent.transform, default(Vector3));
			break;
		case DaoJuID.Hammer:
		case DaoJuID.Island:
		case DaoJuID.Feather:
		case DaoJuID.Cambria:
			// Formatting with an empty argument array only resolves brace escapes in the text; a
			// placeholder in it would make string.Format throw.
			ComUICtrl.CreatePopTip(string.Format(MLString.JIAN_DING_SHI_BU_ZU, new object[0]));
			if (updateAction != null)
			{
				updateAction();
			}
			return;
		case DaoJuID.Gold:
			lackTipPanel = MyPanelBase.CreatePanel<GoldLackTip>(parent.transform, default(Vector3));
			break;
		default:
			return;
		}
		if (null != lackTipPanel)
		{
			lackTipPanel.mItemID = (int)objType;
			lackTipPanel.setData(updateAction);
		}
	}

	/// <summary>
	/// Builds an input box with a 441 by 47 edit field on EditBox art. The OK button destroys the
	/// box and then passes the field's current text to actionOK. actionOK is called without a null
	/// check, so it must be set. The close button just destroys the box.
	/// </summary>
	public static GameObject CreateInputBox(GameObject parent, string title, string message, string txtOK, Action<string> actionOK)
	{
		GameObject go = new GameObject("InputBox");
		go.transform.parent = parent.transform;
		ComUICtrl.CreatBlackBg(go, new Vector3(0f, 0f, -400f), 20f, 30f, 0.5f, true);
		Goblin.CreateSimple(go.transform, new Vector3(0f, 13.44534f, -450f), "CommonBg/MsgBoxBg", null, GBE_Anchor.MiddleCenter);
		ComUICtrl.CreatText(go, new Vector3(0f, 38.7f, -460f), "title", title, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 90f, 0f, true);
		ComUICtrl.CreatText(go, new Vector3(0f, 25.3f, -460f), "message", message, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 90f, 0f, true);
		UITextField textField = ComUICtrl.CreatUITextField(go, new Vector3(0f, 12f, -460f), 441f, 47f, gbd_CommonBg.EditBox);
		ComUICtrl.CreateTexButton(go, new Vector3(-22.96913f, -4f, -460f), delegate
		{
			UnityEngine.Object.Destroy(go);
			actionOK(textField.Text);
		}, txtOK, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
		ComUICtrl.CreateTexButton(go, new Vector3(22.96913f, -4f, -460f), delegate
		{
			UnityEngine.Object.Destroy(go);
		}, MLString.GUAN_BI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
		return go;
	}

	/// <summary>
	/// Covers the area around a rectangular hole with up to four pieces cut from texPath, each
	/// fading in over time. pos is the centre of the full texture, srcRect its pixel size, and tl
	/// and br the hole's top-left and bottom-right corners in local units, clamped to the ranges
	/// below. The corners become pixel offsets from the texture's top-left edge: num and num2 are
	/// the hole's top and bottom rows, num3 and num4 its left and right columns.
	/// </summary>
	public static GameObject DigSizeHole(GameObject parent, string texPath, Vector3 pos, Rect srcRect, Vector2 tl, Vector2 br, bool needTop = true, bool needLeft = true, bool needRight = true, bool needBottom = true, float time = 0.5f, bool needBlack = false)
	{
		GameObject gameObject = ComUICtrl.CreateObj(parent, Vector3.zero, "Root", false);
		tl.y = Mathf.Clamp(tl.y, -100f, 100f);
		br.y = Mathf.Clamp(br.y, -100f, 100f);
		tl.x = Mathf.Clamp(tl.x, -66.67f, 66.67f);
		br.x = Mathf.Clamp(br.x, -66.7f, 66.7f);
		// y is taken as pos.y minus the corner so that rows grow downwards. Example: with srcRect
		// 640 by 960 and a converted tl offset of -200 in y, num = 480 - 200 = 280, so the top
		// strip covers the first 280 rows.
		Vector2 vector = ComUICtrl.worldPos2ScreenPos(new Vector2(tl.x - pos.x, pos.y - tl.y));
		Vector2 vector2 = ComUICtrl.worldPos2ScreenPos(new Vector2(br.x - pos.x, pos.y - br.y));
		float num = srcRect.height / 2f + vector.y;
		float num2 = srcRect.height / 2f + vector2.y;
		float num3 = srcRect.width / 2f + vector.x;
		float num4 = srcRect.width / 2f + vector2.x;
		// A strip is drawn only when its edge lies strictly inside the texture, so a hole reaching
		// past the top or bottom gets no strip on that side.
		if (needTop && num > 0f && num < srcRect.height)
		{
			Rect sizeRect = new Rect(0f, 0f, srcRect.width, num);
			// Each strip's centre is set off from the hole edge by half its pixel size times
			// 0.20833333, the factor this method applies to every pixel length when placing
			// pieces.
			Goblin goblin = Goblin.CreateSimple(gameObject.transform, new Vector3(pos.x, tl.y + num / 2f * 0.20833333f, pos.z), texPath, new Rect?(sizeRect), GBE_Anchor.MiddleCenter);
			goblin.SetFadeInTime(time);
			if (needBlack)
			{
				ComUICtrl.CreateBlack(goblin.transform, sizeRect, "Black");
			}
		}
		if (needBottom && num2 > 0f && num2 < srcRect.height)
		{
			Rect sizeRect2 = new Rect(0f, num2, srcRect.width, srcRect.height - num2);
			Goblin goblin2 = Goblin.CreateSimple(gameObject.transform, new Vector3(pos.x, br.y - (srcRect.height - num2) / 2f * 0.20833333f, pos.z), texPath, new Rect?(sizeRect2), GBE_Anchor.MiddleCenter);
			goblin2.SetFadeInTime(time);
			if (needBlack)
			{
				ComUICtrl.CreateBlack(goblin2.transform, sizeRect2, "Black");
			}
		}
		// The side strips cover only the rows between the top and bottom strips, clamped to the
		// texture, so the corners are not drawn twice. num5 is that band's height after scaling,
		// and both side strips are centred half of it below tl.y.
		num = Mathf.Max(num, 0f);
		num2 = Mathf.Min(num2, srcRect.height);
		float num5 = (num2 - num) * 0.20833333f;
		if (needLeft && num3 > 0f && num3 < srcRect.width)
		{
			Rect sizeRect3 = new Rect(0f, num, num3, num2 - num);
			Goblin goblin3 = Goblin.CreateSimple(gameObject.transform, new Vector3(tl.x - num3 / 2f * 0.20833333f, tl.y - num5 / 2f, pos.z), texPath, new Rect?(sizeRect3), GBE_Anchor.MiddleCenter);
			goblin3.SetFadeInTime(time);
			if (needBlack)
			{
				ComUICtrl.CreateBlack(goblin3.transform, sizeRect3, "Black");
			}
		}
		if (needRight && num4 > 0f && num4 < srcRect.width)
		{
			Rect sizeRect4 = new Rect(num4, num, srcRect.width - num4, num2 - num);
			Goblin goblin4 = Goblin.CreateSimple(gameObject.transform, new Vector3(br.x + (srcRect.width - num4) / 2f * 0.20833333f, tl.y - num5 / 2f, pos.z), texPath, new Rect?(sizeRect4), GBE_Anchor.MiddleCenter);
			goblin4.SetFadeInTime(time);
			if (needBlack)
			{
				ComUICtrl.CreateBlack(goblin4.transform, sizeRect4, "Black");
			}
		}
		return gameObject;
	}

	/// <summary>
	/// Lays a 40 per cent black quad of the same pixel size just in front of a strip, with no fade,
	/// so needBlack darkens the strips.
	/// </summary>
	private static void CreateBlack(Transform parent, Rect sizeRect, string name = "Black")
	{
		Goblin goblin = Goblin.CreateSimple(parent, gbd_CommonBg.singleColor, sizeRect, name, new GBE_Anchor?(GBE_Anchor.MiddleCenter));
		goblin.transform.localPosition = new Vector3(0f, 0f, -0.1f);
		goblin.SetFadeInTime(0f);
		goblin.SetCellColor(new Color(0f, 0f, 0f, 0.4f), 0, 0);
	}

	public static Vector2 XYPicToLocal(int x, int y, Rect? srcRect = null)
	{
		return ComUICtrl.XYPicToLocal(new Vector2((float)x, (float)y), srcRect);
	}

	/// <summary>
	/// Turns a pixel position (y down, origin at the top-left) into a local position relative to
	/// the image centre (y up). Without srcRect the centre is (320, 480). Example: pixel (0, 0)
	/// becomes (-320, 480) before the division by ScreenPos2LocalPos, and pixel (320, 480) becomes
	/// (0, 0).
	/// </summary>
	public static Vector2 XYPicToLocal(Vector2 picPos, Rect? srcRect = null)
	{
		Vector2 vector;
		if (srcRect != null)
		{
			vector = new Vector2(srcRect.Value.width / 2f, srcRect.Value.height / 2f);
		}
		else
		{
			vector = new Vector2(320f, 480f);
		}
		return ComUICtrl.screenPos2WorldPos(new Vector2(picPos.x - vector.x, vector.y - picPos.y));
	}

	public static void DigSizeHoleInBlack()
	{
	}

	/// <summary>
	/// The title plate sits at y 94.79836 at the given z and uses tiaotiao_bg unless another
	/// texture is given. The title text is ENMIDTOONE size, one unit in front.
	/// </summary>
	public static SpriteText CreateTitle(GameObject parent, float z, string title, string texture = "")
	{
		Goblin goblin = Goblin.CreateSimple(parent.transform, new Vector3(0f, 94.79836f, z), string.IsNullOrEmpty(texture) ? "CommonBg/tiaotiao_bg" : texture, null, GBE_Anchor.MiddleCenter);
		return ComUICtrl.CreatText(goblin.gameObject, new Vector3(0f, 0.3657532f, -1f), "Title", title, Color.white, FontSize.ENMIDTOONE, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
	}

	/// <summary>
	/// Builds a title bar with optional half-buttons on each side, each added only when its action
	/// is set. Thai moves the title down and the buttons up. The left button's texture is turned
	/// 180 degrees about y to mirror it. With ENMIDTOONE in English, both buttons move out to x -58
	/// and 58. Otherwise the left button shrinks to 0.91, and so does the right one except in Thai.
	/// </summary>
	public static SpriteText CreateTitle2(GameObject parent, float z, string title, string leftText = "", Action leftAct = null, string rightText = "", Action rightAct = null, FontSize fontSize = FontSize.TITLE)
	{
		Goblin goblin = Goblin.CreateSimple(parent.transform, new Vector3(0f, 95.15051f, z), "CommonBg/titlebg", null, GBE_Anchor.MiddleCenter);
		float y = 0.3657532f;
		float y2 = -0.3141f;
		if (GameConfig.Language == LanguageType.TH)
		{
			y = -0.3305f;
			y2 = 0.0572f;
		}
		SpriteText spriteText = ComUICtrl.CreatText(goblin.gameObject, new Vector3(0f, y, -1f), "Title", title, Color.white, fontSize, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		if (GameConfig.Language == LanguageType.EN)
		{
			spriteText.characterSpacing = 0.9f;
			spriteText.lineSpacing = 0.9f;
		}
		if (leftAct != null)
		{
			// Vietnamese narrows the left label to 18 and sets line spacing 1 on both of its
			// texts.
			int maxwidth = 30;
			if (GameConfig.Language == LanguageType.VN)
			{
				maxwidth = 18;
			}
			TexButton texButton = ComUICtrl.CreateTexButton(spriteText.gameObject, new Vector3(-50.3135f, y2), leftAct, leftText, "CommonBtnUI/half_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, maxwidth, false, 1.3f, -1.5f);
			texButton.Btn.texture.transform.Rotate(0f, 180f, 0f);
			if (GameConfig.Language == LanguageType.TH)
			{
				texButton.spriteText.transform.localPosition = new Vector3(-2.8771f, -0.4458f, -1f);
			}
			else
			{
				texButton.spriteText.transform.localPosition = new Vector3(-3.4832f, 0.52888f, -1f);
			}
			if (fontSize == FontSize.ENMIDTOONE && GameConfig.Language == LanguageType.EN)
			{
				texButton.transform.localPosition = new Vector3(-58f, 0f);
			}
			else
			{
				texButton.transform.localScale = new Vector3(0.91f, 0.91f, 1f);
			}
			if (GameConfig.Language == LanguageType.VN)
			{
				texButton.spriteText.st.SetLineSpacing(1f);
				texButton.spriteText.st1.SetLineSpacing(1f);
			}
		}
		if (rightAct != null)
		{
			TexButton texButton2 = ComUICtrl.CreateTexButton(spriteText.gameObject, new Vector3(50.3135f, y2), rightAct, rightText, "CommonBtnUI/half_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1.3f, -1.5f);
			texButton2.spriteText.transform.localPosition = new Vector3(1.91152f, 0.52888f, -1f);
			if (fontSize == FontSize.ENMIDTOONE && GameConfig.Language == LanguageType.EN)
			{
				texButton2.transform.localPosition = new Vector3(58f, 0f);
			}
			else if (GameConfig.Language == LanguageType.TH)
			{
				texButton2.spriteText.transform.localPosition = new Vector3(1.91152f, -0.4458f, -1f);
			}
			else
			{
				texButton2.transform.localScale = new Vector3(0.91f, 0.91f, 1f);
			}
		}
		return spriteText;
	}

	/// <summary>
	/// Title plate with a close button at x 61.823, added only when closeAct is given. The method
	/// returns the plate, not the text.
	/// </summary>
	public static Goblin CreateTitleWithCloseBtn(GameObject parent, Vector3 pos, string title, Action closeAct = null, FontSize fontSize = FontSize.MID)
	{
		Goblin goblin = Goblin.CreateSimple(parent.transform, pos, "CommonBg/close_titleBg", null, GBE_Anchor.MiddleCenter);
		SpriteText spriteText = ComUICtrl.CreatText(goblin.gameObject, new Vector3(0f, 0.3657532f, -1f), "Title", title, Color.white, fontSize, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		if (closeAct != null)
		{
			ImageButton imageButton = ComUICtrl.CreateImageButton(goblin.gameObject, new Vector3(61.823f, 0f, -1f), "CommonBg/close", closeAct, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
		}
		return goblin;
	}

	/// <summary>
	/// Creates a named empty object under parent at pos; its rotation and scale are not reset. With
	/// isDestroy, one active object of that name found anywhere in the scene by GameObject.Find is
	/// destroyed first. That destruction takes effect at the end of the frame, so both objects
	/// exist until then.
	/// </summary>
	public static GameObject CreateObj(GameObject parent, Vector3 pos, string name = "", bool isDestroy = false)
	{
		GameObject gameObject = null;
		if (isDestroy)
		{
			gameObject = GameObject.Find(name);
			if (gameObject != null)
			{
				UnityEngine.Object.Destroy(gameObject);
			}
		}
		gameObject = new GameObject(name);
		gameObject.transform.parent = parent.transform;
		gameObject.transform.localPosition = pos;
		return gameObject;
	}

	/// <summary>
	/// Builds a gift icon. The texPath button bobs up and down (MoveUpDown 0.5, 1, 0), and a star
	/// overlay one unit in front fades in and out. A glow one unit behind, stretched 2 by 3, spins
	/// a full -360 degrees every 10 seconds without end through iTween. The tap action is attached
	/// last, to the icon only.
	/// </summary>
	public static GameObject CreateLiBao(GameObject parent, string texPath, Vector3 pos, Action act = null)
	{
		GameObject gameObject = ComUICtrl.CreateObj(parent, pos, "LiBaoObj", false);
		ImageButton imageButton = ComUICtrl.CreateImageButton(gameObject, new Vector3(-1.873825f, 0f), texPath, null, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
		imageButton.gameObject.AddComponent<MoveUpDown>().SetData(0.5f, 1f, 0f);
		Goblin goblin = Goblin.CreateSimple(gameObject.transform, UnityEngine.Vector3.back, "TiaoZhan/libao_xing", null, GBE_Anchor.MiddleCenter);
		goblin.SetFadeInTime(0f);
		goblin.gameObject.AddComponent<FadeInAndOut>();
		Goblin goblin2 = Goblin.CreateSimple(gameObject.transform, UnityEngine.Vector3.forward, "GainCardInfo/guang", null, GBE_Anchor.MiddleCenter);
		goblin2.transform.localScale = new Vector3(2f, 3f, 1f);
		iTween.RotateAdd(goblin2.gameObject, iTween.Hash(new object[]
		{
			"z",
			-360,
			"time",
			10,
			"easeType",
			iTween.EaseType.linear,
			"loopType",
			iTween.LoopType.loop
		}));
		imageButton.ButtonCallBack = act;
		return gameObject;
	}

	/// <summary>
	/// Fills the cells of the lv_kuang_0_pur goblin info and returns it. Cells 1 to 5 get the frame
	/// texture for the card's grade, capped at 5 (grade 7 uses comm/kuang_5), and cell 0 gets the
	/// card head image.
	/// </summary>
	public static GB_Goblin_Info CardHeadPur(CardOrgAttr cardInfo)
	{
		GB_Goblin_Info lv_kuang_0_pur = gbd_comm.lv_kuang_0_pur;
		string tex = "comm/kuang_";
		if (cardInfo.Grade > 5)
		{
			tex += 5;
		}
		else
		{
			tex += cardInfo.Grade;
		}
		lv_kuang_0_pur.SetCellTexture(tex, 1);
		lv_kuang_0_pur.SetCellTexture(tex, 2);
		lv_kuang_0_pur.SetCellTexture(tex, 3);
		lv_kuang_0_pur.SetCellTexture(tex, 4);
		lv_kuang_0_pur.SetCellTexture(tex, 5);
		lv_kuang_0_pur.SetCellTexture("CardHead/" + cardInfo.Image, 0);
		return lv_kuang_0_pur;
	}

	public static void BlackOnCommon(GameObject parent)
	{
		ComUICtrl.CreatBlackBg(parent, new Vector3(0f, 5.954407f, -1f), 18.03125f, 15.375f, 0.3f, true);
	}

	/// <summary>
	/// Time until the attack count is full. It multiplies the count still missing minus one by the
	/// reply interval, shortened by the talent reduction, then adds the timer for the next one.
	/// Example: reply 600, reduction 0.1, max 10, current 7, timer 120 gives 600 × 0.9 × 2 = 1080,
	/// plus 120, so 1200. At current 10 the product is -540, and the sum of -420 is held at 0.
	/// </summary>
	public static int CalculateHuiFuTime()
	{
		int num = (int)((float)GameDataMng.GameInfo.AttackNumReply * (1f - GameInfoHelp.TalentReduceJunLingTime()) * (float)(GameDataMng.UserInfo.AttackNumMax - GameDataMng.UserInfo.AttackNum - 1)) + GameDataMng.UserInfo.AttackNumNextUpdateTimer;
		if (num < 0)
		{
			num = 0;
		}
		return num;
	}

	/// <summary>
	/// Returns where the item with this ID sits among the listed items, as a fraction from 0 to 1,
	/// and is used to scroll a list to it. Items that are off (Status 0) or gift packs are not
	/// counted, as in the shop list.
	/// </summary>
	public static float CalculateDaoJuScroll(DaoJuID daoJuID)
	{
		// Counted items are numbered in the dictionary's enumeration order. Example: five counted
		// items with the target third (index 2) give 2 / 4 = 0.5. An ID that is not found leaves
		// the index at 0 and returns 0, as do lists of zero or one counted item.
		int num = 0;
		float num2 = 0f;
		foreach (KeyValuePair<int, OneItemInfo> keyValuePair in GameDataMng.GameInfo.Item)
		{
			OneItemInfo value = keyValuePair.Value;
			if (value.Status != 0 && value.Type != ItemType.VIP_LI_BAO && value.Type != ItemType.VIP_FU_DAI)
			{
				if (value.ID == (int)daoJuID)
				{
					num2 = (float)num;
				}
				num++;
			}
		}
		if (num == 0 || num == 1)
		{
			return 0f;
		}
		return num2 / (float)(num - 1);
	}

	/// <summary>
	/// Offers three choices in a three-button dialog. The first two destroy parent and then call
	/// SetBtnCardChuShou or SetBtnMainQiangHua. The third opens AllWuJiangPage without destroying
	/// parent. All three also close the dialog itself.
	/// </summary>
	public static void CreateWuJiangYiMan(GameObject parent)
	{
		ComUICtrl.CreateDialog_Three(parent, MLString.ZHAO_MU_WU_JIANG_YI_MANG, MLString.QIAN_SAN_WU_JIANG, delegate
		{
			UnityEngine.Object.Destroy(parent);
			MainMenuMeths.Inst.SetBtnCardChuShou();
		}, MLString.XUN_LIAN_WU_JIANG, delegate
		{
			UnityEngine.Object.Destroy(parent);
			MainMenuMeths.Inst.SetBtnMainQiangHua();
		}, MLString.KuoChong_KaBao2, delegate
		{
			PagesRoot.CreatePageAtRoot<AllWuJiangPage>();
		}, -501f, false, string.Empty);
	}

	/// <summary>
	/// Swaps the shader of every material on every MeshRenderer in obj and below to myShader/Gray;
	/// SetComm swaps them back to Custom/Transparent. Renderer.materials gives per-renderer
	/// material instances, so shared materials are left alone. Inactive children are skipped by
	/// GetComponentsInChildren.
	/// </summary>
	public static void SetGray(GameObject obj)
	{
		MeshRenderer[] componentsInChildren = obj.GetComponentsInChildren<MeshRenderer>();
		foreach (MeshRenderer meshRenderer in componentsInChildren)
		{
			foreach (Material material in meshRenderer.materials)
			{
				material.shader = Shader.Find("myShader/Gray");
			}
		}
	}

	public static void SetComm(GameObject obj)
	{
		MeshRenderer[] componentsInChildren = obj.GetComponentsInChildren<MeshRenderer>();
		foreach (MeshRenderer meshRenderer in componentsInChildren)
		{
			foreach (Material material in meshRenderer.materials)
			{
				material.shader = Shader.Find("Custom/Transparent");
			}
		}
	}

	/// <summary>
	/// Levels 1 to 4 map to fixed colour tags. Any other level, including 0 and negatives, gets the
	/// fifth tag.
	/// </summary>
	public static string SwitchSkillColor(int skillLevel)
	{
		switch (skillLevel)
		{
		case 1:
			return "[#74f038]";
		case 2:
			return "[#5087e8]";
		case 3:
			return "[#6a45f7]";
		case 4:
			return "[#ffee2a]";
		}
		return "[#f58300]";
	}

	/// <summary>
	/// Builds a colour tag in the same form from three channels. Each channel is clamped to 0 to
	/// 255 and written as two upper-case hex digits. Example: (116, 240, 56) gives [#74F038], and
	/// (5, 0, 300) gives [#0500FF].
	/// </summary>
	public static string ColorTransform(int r, int g, int b)
	{
		return string.Concat(new string[]
		{
			"[#",
			ComUICtrl._16To10_Format(r),
			ComUICtrl._16To10_Format(g),
			ComUICtrl._16To10_Format(b),
			"]"
		});
	}

	/// <summary>
	/// Reads the six hex digits after the first [# and turns them into an opaque Color. The first ]
	/// must come exactly 8 characters after [#; otherwise white is returned, as it is for null or
	/// empty input. Example: [#74F038] gives 116, 240 and 56, each divided by 255. Characters that
	/// are not hex digits make int.Parse throw.
	/// </summary>
	public static Color ColorTransform(string color)
	{
		if (string.IsNullOrEmpty(color))
		{
			return Color.white;
		}
		int num = color.IndexOf("[#");
		int num2 = color.IndexOf("]");
		if (num2 - num != 8)
		{
			return Color.white;
		}
		int num3 = int.Parse(color.Substring(num + 2, 2), NumberStyles.HexNumber);
		int num4 = int.Parse(color.Substring(num + 4, 2), NumberStyles.HexNumber);
		int num5 = int.Parse(color.Substring(num + 6, 2), NumberStyles.HexNumber);
		return new Color((float)num3 / 255f, (float)num4 / 255f, (float)num5 / 255f);
	}

	/// <summary>
	/// Pads _16To10's result to two characters; clamping first keeps the result to at most two
	/// digits.
	/// </summary>
	private static string _16To10_Format(int input)
	{
		input = Mathf.Clamp(input, 0, 255);
		string text = ComUICtrl._16To10(input);
		if (text.Length == 1)
		{
			return text.Insert(0, "0");
		}
		return text;
	}

	/// <summary>
	/// Writes a non-negative number in hex, most significant digit first, by recursing on input /
	/// 16 before appending the last digit. Example: for 240, 240 % 16 = 0 and 240 / 16 = 15, so F
	/// then 0, giving F0. Zero gives 0.
	/// </summary>
	private static string _16To10(int input)
	{
		string text = string.Empty;
		int input2 = input % 16;
		input /= 16;
		if (input > 0)
		{
			text += ComUICtrl._16To10(input);
		}
		text += ComUICtrl._16To10Letter(input2);
		return text;
	}

	/// <summary>
	/// Returns digit 0 to 15 as a character. Out-of-range values are clamped, so 20 gives F and -3
	/// gives 0.
	/// </summary>
	private static string _16To10Letter(int input)
	{
		input = Mathf.Clamp(input, 0, 15);
		switch (input)
		{
		case 10:
			return "A";
		case 11:
			return "B";
		case 12:
			return "C";
		case 13:
			return "D";
		case 14:
			return "E";
		case 15:
			return "F";
		default:
			return input.ToString();
		}
	}

	/// <summary>
	/// Shortens a number with a K suffix. From 10000 up it drops the hundreds by integer division,
	/// so 12345 gives 12K. From 1000 to 9999 it keeps one decimal, so 1234 gives 1.2K. Below 1000,
	/// and for negatives, the number is printed as it is.
	/// </summary>
	public static string ModifyZhanLi(int zhanLi)
	{
		if (zhanLi / 10000 > 0)
		{
			return zhanLi / 1000 + "K";
		}
		if (zhanLi / 1000 > 0)
		{
			return (zhanLi / 1000f).ToString("#.0") + "K";
		}
		return zhanLi.ToString();
	}

	/// <summary>
	/// Adds the quantity display under a reward icon, and adds nothing when num is zero or
	/// negative. Type 0 puts str as text below. Type 1 shows x plus num as a right-aligned image
	/// number at the lower right. Type 2 puts str on a label background squashed to 0.8 in y, with
	/// the text scaled by 1.25 so it ends up at 1 (0.8 × 1.25). Other types add nothing.
	/// </summary>
	private static void SwitchFormat(GameObject parent, int type, int num, string str, FontSize fontSize)
	{
		if (num <= 0)
		{
			return;
		}
		switch (type)
		{
		case 0:
			ComUICtrl.CreatText(parent, new Vector3(0f, -13.04223f), "Number", str, Color.white, fontSize, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
			break;
		case 1:
			ComUICtrl.CreateNumSprite(parent, new Vector3(9.710551f, -8.323333f, -0.2f), "ImageNum/SignInNum", 14, NumberSprite.Align.Right).SetNumber("x" + num);
			break;
		case 2:
		{
			float x = 12f;
			if (GameConfig.Language == LanguageType.TH)
			{
				x = 6.3591f;
			}
			AsyncTextureSprite asyncTextureSprite = ComUICtrl.CreateAsyncTextureSprite(parent, new Vector3(x, -8f, -1f), "JiangLi/txtbg", null);
			asyncTextureSprite.transform.localScale = new Vector3(1f, 0.8f, 1f);
			SpriteText spriteText = ComUICtrl.CreatText(asyncTextureSprite.gameObject, Vector3.back, "descr", str, Color.white, fontSize, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
			spriteText.transform.localScale = new Vector3(1f, 1.25f, 1f);
			break;
		}
		}
	}

	/// <summary>
	/// The reward icons share one layout: a xiaofange_1 frame, the item art one unit in front and
	/// scaled down, and a quantity from SwitchFormat. For gold the count goes into
	/// MLString.HUO_DE_TONG_QIAN_1, and a count of 0 shows only the icon.
	/// </summary>
	public static GameObject CreateGold(GameObject parent, Vector3 pos, int gold = 0, FontSize fontSize = FontSize.None, int type = 0)
	{
		Goblin goblin = Goblin.CreateSimple(parent.transform, pos, "HuoDong/xiaofange_1", null, GBE_Anchor.MiddleCenter);
		Goblin goblin2 = Goblin.CreateSimple(goblin.transform, new Vector3(0f, 0f, -1f), "DaoJu/YinLiang", null, GBE_Anchor.MiddleCenter);
		goblin2.transform.localScale = new Vector3(0.6565357f, 0.6565357f, 1f);
		ComUICtrl.SwitchFormat(goblin.gameObject, type, gold, string.Format(MLString.HUO_DE_TONG_QIAN_1, gold), fontSize);
		return goblin.gameObject;
	}

	public static GameObject CreateYuanBao(GameObject parent, Vector3 pos, int yuanBao = 0, FontSize fontSize = FontSize.None, int type = 0)
	{
		Goblin goblin = Goblin.CreateSimple(parent.transform, pos, "HuoDong/xiaofange_1", null, GBE_Anchor.MiddleCenter);
		Goblin goblin2 = Goblin.CreateSimple(goblin.transform, new Vector3(0f, 0f, -1f), "DaoJu/YuanBao", null, GBE_Anchor.MiddleCenter);
		goblin2.transform.localScale = new Vector3(0.6565357f, 0.6565357f, 1f);
		ComUICtrl.SwitchFormat(goblin.gameObject, type, yuanBao, string.Format(MLString.YuanBao_Num, yuanBao), fontSize);
		return goblin.gameObject;
	}

	public static GameObject CreateWuJiang(GameObject parent, CardOrgAttr cardInfo, Vector3 pos, int showNum = 0, FontSize fontSize = FontSize.None, bool isNeedStar = true, int type = 0)
	{
		GameObject gameObject = ComUICtrl.CreateObj(parent, pos, "WuJiangObj", false);
		ComUICtrl.CreateWuJiang(gameObject, cardInfo, isNeedStar);
		ComUICtrl.SwitchFormat(gameObject, type, showNum, string.Format(MLString.HUO_DE_DAO_JU_1, cardInfo.Name, showNum), fontSize);
		return gameObject;
	}

	public static GameObject CreateHuFu(GameObject parent, CardOrgAttr cardInfo, Vector3 pos, int showNum = 0, FontSize fontSize = FontSize.None, int type = 0)
	{
		GameObject gameObject = ComUICtrl.CreateObj(parent, pos, "HuFuObj", false);
		ComUICtrl.CreateWuJiang(gameObject, cardInfo, true);
		ComUICtrl.SwitchFormat(gameObject, type, showNum, string.Format(MLString.HUO_DE_DAO_JU_1, cardInfo.Name + MLString.HU_FU, showNum), fontSize);
		return gameObject;
	}

	/// <summary>
	/// Passes a count of 1 so that SwitchFormat shows the ShenMi_JiangLi text; showEmpty false
	/// leaves only the question-mark icon.
	/// </summary>
	public static GameObject CreateEmptyReward(GameObject parent, Vector3 pos, FontSize fontSize = FontSize.None, bool showEmpty = true, int type = 0)
	{
		Goblin goblin = Goblin.CreateSimple(parent.transform, pos, "HuoDong/xiaofange_1", null, GBE_Anchor.MiddleCenter);
		Goblin goblin2 = Goblin.CreateSimple(goblin.transform, new Vector3(0f, 0f, -1f), "JiangLi/shouweizhuge/wenhao", null, GBE_Anchor.MiddleCenter);
		goblin2.transform.localScale = new Vector3(0.6791944f, 0.6791944f, 1f);
		if (showEmpty)
		{
			ComUICtrl.SwitchFormat(goblin.gameObject, type, 1, MLString.ShenMi_JiangLi, fontSize);
		}
		return goblin.gameObject;
	}

	/// <summary>
	/// Shows a card for cardInfo at 0.7353 scale. Tapping its head opens a CardInfoPage for the
	/// same OneCardInfo built here, with Enabled set to false after Init.
	/// </summary>
	private static void CreateWuJiang(GameObject parent, CardOrgAttr cardInfo, bool isNeedStar = true)
	{
		CardCommon cardCommon = ComUICtrl.CreateComponent<CardCommon>(parent.transform, Vector3.zero);
		OneCardInfo tempInfo = GameInfoHelp.getOneCardInfo(cardInfo);
		cardCommon.Init(tempInfo, isNeedStar, false);
		cardCommon.HeadAct = delegate
		{
			CardInfoPage cardInfoPage = PagesRoot.CreatePage<CardInfoPage>(false);
			cardInfoPage.Init(tempInfo, null);
			cardInfoPage.Enabled = false;
		};
		cardCommon.transform.localScale = new Vector3(0.7353f, 0.7353f, 1f);
	}

	/// <summary>
	/// Same pattern as the card version but with EquipCommon. CreateEquipScrap differs only in
	/// appending MLString.SUI_PIAN to the name in the count text.
	/// </summary>
	public static GameObject CreateEquip(GameObject parent, EquipOrgAttr equipInfo, Vector3 pos, int showNum = 0, FontSize fontSize = FontSize.None, bool isNeedStar = true, int type = 0)
	{
		GameObject gameObject = ComUICtrl.CreateObj(parent, pos, "EquipObj", false);
		EquipCommon equipCommon = ComUICtrl.CreateComponent<EquipCommon>(gameObject.transform, Vector3.zero);
		OneEquipInfo tempInfo = GameInfoHelp.GetOneEquipInfo(equipInfo);
		equipCommon.Init(tempInfo, isNeedStar, false);
		equipCommon.HeadAct = delegate
		{
			EquipInfoUI equipInfoUI = PagesRoot.CreatePage<EquipInfoUI>(false);
			equipInfoUI.Init(tempInfo, (Action<OneEquipInfo>)null);
			equipInfoUI.Enabled = false;
		};
		equipCommon.transform.localScale = new Vector3(0.7353f, 0.7353f, 1f);
		ComUICtrl.SwitchFormat(gameObject, type, showNum, string.Format(MLString.HUO_DE_DAO_JU_1, equipInfo.Name, showNum), fontSize);
		return gameObject;
	}

	public static GameObject CreateEquipScrap(GameObject parent, EquipOrgAttr equipInfo, Vector3 pos, int showNum = 0, FontSize fontSize = FontSize.None, bool isNeedStar = true, int type = 0)
	{
		GameObject gameObject = ComUICtrl.CreateObj(parent, pos, "EquipObj", false);
		EquipCommon equipCommon = ComUICtrl.CreateComponent<EquipCommon>(gameObject.transform, Vector3.zero);
		OneEquipInfo tempInfo = GameInfoHelp.GetOneEquipInfo(equipInfo);
		equipCommon.Init(tempInfo, isNeedStar, false);
		equipCommon.HeadAct = delegate
		{
			EquipInfoUI equipInfoUI = PagesRoot.CreatePage<EquipInfoUI>(false);
			equipInfoUI.Init(tempInfo, (Action<OneEquipInfo>)null);
			equipInfoUI.Enabled = false;
		};
		equipCommon.transform.localScale = new Vector3(0.7353f, 0.7353f, 1f);
		ComUICtrl.SwitchFormat(gameObject, type, showNum, string.Format(MLString.HUO_DE_DAO_JU_1, equipInfo.Name + MLString.SUI_PIAN, showNum), fontSize);
		return gameObject;
	}

	public static GameObject CreateItem(GameObject parent, OneItemInfo itemInfo, Vector3 pos, int showNum = 0, FontSize fontSize = FontSize.None, int type = 0)
	{
		Goblin goblin = Goblin.CreateSimple(parent.transform, pos, "HuoDong/xiaofange_1", null, GBE_Anchor.MiddleCenter);
		Goblin goblin2 = Goblin.CreateSimple(goblin.transform, new Vector3(0f, 0f, -1f), "DaoJu/" + itemInfo.Image, null, GBE_Anchor.MiddleCenter);
		goblin2.transform.localScale = new Vector3(0.5769898f, 0.5769898f, 1f);
		ComUICtrl.SwitchFormat(goblin.gameObject, type, showNum, string.Format(MLString.HUO_DE_DAO_JU_1, itemInfo.Name, showNum), fontSize);
		return goblin.gameObject;
	}

	public static GameObject CreateExploit(GameObject parent, Vector3 pos, int exploit = 0, FontSize fontSize = FontSize.None, int type = 0)
	{
		Goblin goblin = Goblin.CreateSimple(parent.transform, pos, "HuoDong/xiaofange_1", null, GBE_Anchor.MiddleCenter);
		Goblin goblin2 = Goblin.CreateSimple(goblin.transform, new Vector3(0f, 0f, -1f), "comm/gongxun", null, GBE_Anchor.MiddleCenter);
		goblin2.transform.localScale = new Vector3(0.5769898f, 0.5769898f, 1f);
		ComUICtrl.SwitchFormat(goblin.gameObject, type, exploit, string.Format(MLString.HUO_DE_DAO_JU_1, MLString.TALENT_UPDATE_EXPLOIT, exploit), fontSize);
		return goblin.gameObject;
	}

	/// <summary>
	/// Shifts the goblin's quad vertices in x: vertices 0 and 2 by +num, 1 and 3 by -num. num is
	/// half the first cell's height × Math.Atan(angle) × 0.20833333. Mesh.vertices returns a copy,
	/// so the array is written back for the change to apply.
	/// </summary>
	public static void SetGoblinSkewing(Goblin gb, float angle)
	{
		Mesh mesh = gb.GetComponent<MeshFilter>().mesh;
		Vector3[] vertices = mesh.vertices;
		GB_CELL_INFO gb_CELL_INFO = gb.M_GBInfo.Cells[0];
		Rect sizeRect = gb_CELL_INFO.SizeRect;
		float num = sizeRect.height / 2f * (float)Math.Atan((double)angle) * 0.20833333f;
		vertices[0].x = vertices[0].x + num;
		vertices[1].x = vertices[1].x - num;
		vertices[2].x = vertices[2].x + num;
		vertices[3].x = vertices[3].x - num;
		mesh.vertices = vertices;
	}

	/// <summary>
	/// Picks a colour tag by rank after subtracting one. Levels 4 and below get the first colour, 5
	/// to 7 the second, 8 to 10 the third, 11 to 13 the fourth and 14 up the fifth. The five RGB
	/// triples are the colours of SwitchSkillColor's tags, written in upper-case hex.
	/// </summary>
	public static string ColorMilitaryRank(int level)
	{
		level--;
		if (level <= 3)
		{
			return ComUICtrl.ColorTransform(116, 240, 56);
		}
		if (level <= 6)
		{
			return ComUICtrl.ColorTransform(80, 135, 232);
		}
		if (level <= 9)
		{
			return ComUICtrl.ColorTransform(106, 69, 247);
		}
		if (level <= 12)
		{
			return ComUICtrl.ColorTransform(255, 238, 42);
		}
		return ComUICtrl.ColorTransform(245, 131, 0);
	}

	/// <summary>
	/// Shows a Tip pop-up at y 50, with the text and a duration value of 2.5 passed to SetData.
	/// </summary>
	public static void CreatePopTip(string tip)
	{
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(tip, 2.5f);
	}

	/// <summary>
	/// Reads an int list stored as JSON text under userKey in the current user's settings. Any
	/// exception while reading or parsing returns defaultArray instead.
	/// </summary>
	public static int[] GetArray(string userKey, int[] defaultArray)
	{
		int[] result;
		try
		{
			string jsonData = UserSetting.getCurUserSetting().getAttr(userKey, string.Empty);
			result = JsonMapper.ToObject<List<int>>(jsonData).ToArray();
		}
		catch
		{
			result = defaultArray;
		}
		return result;
	}

	/// <summary>
	/// Null or empty arrays are not written, so whatever is already stored under userKey stays and
	/// GetArray keeps returning it.
	/// </summary>
	public static void SaveArray(string userKey, int[] array)
	{
		if (array == null || array.Length == 0)
		{
			return;
		}
		UserSetting.getCurUserSetting().setAttr(userKey, JsonMapper.ToJson(array), string.Empty);
	}

	/// <summary>
	/// Below VIP 11 the container stays empty. Level 11 uses name_bg01, 12 uses name_bg02, and
	/// higher levels the plain vip/name_bg path. The background sits one unit behind the container,
	/// and a fx_vip_bg particle prefab is added one unit in front.
	/// </summary>
	public static GameObject createTextBlinkBg(GameObject parent, Vector3 pos, int vipLevel = 0)
	{
		GameObject gameObject = ComUICtrl.CreateObj(parent, pos, "TextBlinkBg", false);
		if (vipLevel < 11)
		{
			return gameObject;
		}
		string tex = "vip/name_bg";
		switch (vipLevel)
		{
		case 11:
			tex += "01";
			break;
		case 12:
			tex += "02";
			break;
		}
		Goblin.CreateSimple(gameObject.transform, new Vector3(0f, 0f, 1f), tex, null, GBE_Anchor.MiddleCenter);
		GameObject gameObject2 = UnityEngine.Object.Instantiate(Resources.Load("Particles/fx_vip_bg", typeof(GameObject))) as GameObject;
		gameObject2.transform.parent = gameObject.transform;
		gameObject2.transform.localPosition = new Vector3(0f, 0f, -1f);
		return gameObject;
	}
}
